using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    // Return product report data
    public sealed class ProductReportItem
    {
        public decimal Quantity = 0.0M;
        /// <summary>
        /// Values are summed per item code in the owning dictionary.
        /// </summary>
        public decimal Value = 0.0M; // Inc or ex VAT depending on report setting
        public decimal CostValue = 0.0M;
        public SliQDataInterface.ProductData Product = null;
        public bool IsDiscount = false;
            //!!! No need to keep product account because each itemcode has exactly one ProductAccountData and ReportColumnData
            // has the Account information available
    } //end ProductReportItem

    /// <summary>
    /// Sums invoice lines per item code, keeping sales and discounts in separate dictionaries
    /// sorted by code.
    /// </summary>
    public sealed class ProductReportData
    { // Used when reporting on products in product report
        private ReportDefinition mReport = null;
        private SortedDictionary<string, ProductReportItem> mDictionarySales = new SortedDictionary<string, ProductReportItem>();
        private SortedDictionary<string, ProductReportItem> mDictionaryDiscounts = new SortedDictionary<string, ProductReportItem>();
        private decimal mTotalSalesValues = 0.0M;

        public ProductReportData(CDataAccess DataAccess, ReportDefinition Report, FilterDate FDate, bool ProductOnly)
        {
            PopulateData(DataAccess, DataAccess.InvoiceDataList, Report, FDate, ProductOnly);
        } //end ProductReportData

        public ProductReportData(CDataAccess DataAccess, CInvoiceDataList DataList, ReportDefinition Report,
                                 FilterDate FDate, bool ProductOnly)
        {
            PopulateData(DataAccess, DataList, Report, FDate, ProductOnly);
        } //end ProductReportData

        /// <summary>
        /// Returns matched sales rows followed by matched discount rows and stores their summed
        /// Value in the static ProductReportColumnData.TotalSalesValue, so it also changes what any
        /// other reader of that static sees.
        /// </summary>
        public List<InterfaceReportColumnData> ReportData(CDataAccess DataAccess)
        {
            List<InterfaceReportColumnData> RCDList = new List<InterfaceReportColumnData>();
            decimal TotalSales = 0.0M;
            foreach (string Key in Sales.Keys)
            {
                ProductReportItem PReportItem;
                if (Sales.TryGetValue(Key, out PReportItem))
                {
                    ProductReportColumnData RColumnData = new ProductReportColumnData(DataAccess, PReportItem);
                    // mReport is the Report given to the constructor and may be null.
                    bool Matched = DataMatchReportFilter.Match(RColumnData, mReport);
                    if (Matched)
                    {
                        RCDList.Add(RColumnData);
                        TotalSales += PReportItem.Value;
                    } //end if Matched
                } //end if TryGetValue
            } //end foreach Key
            foreach (string Key in Discounts.Keys)
            {
                ProductReportItem PReportItem;
                if (Discounts.TryGetValue(Key, out PReportItem))
                {
                    ProductReportColumnData RColumnData = new ProductReportColumnData(DataAccess, PReportItem);
                    bool Matched = DataMatchReportFilter.Match(RColumnData, mReport);
                    if (Matched)
                    {
                        RCDList.Add(RColumnData);
                        TotalSales += PReportItem.Value;
                    } //end if Matched
                } //end if TryGetValue
            } //end foreach Key
            // NAsty, but has to be set for report manager to calculate total sales value
            ProductReportColumnData.TotalSalesValue = TotalSales;
            return RCDList;
        } //end ReportData

        public SortedDictionary<string, ProductReportItem> Sales
        {
            get
            {
                return mDictionarySales;
            }
        } //end Sales

        public SortedDictionary<string, ProductReportItem> Discounts
        {
            get
            {
                return mDictionaryDiscounts;
            }
        } //end Discounts

        /// <summary>
        /// Sum of Total over every filtered invoice, whether or not its lines pass the report
        /// filter; it can differ from the total set by ReportData.
        /// </summary>
        public decimal TotalSalesValue
        {
            get
            {
                return mTotalSalesValues;
            }
        } //end TotalSalesValue

        //-------------------------Private procedures ------------------------------------------------------------

        private void PopulateData(CDataAccess DataAccess, CInvoiceDataList DataList, ReportDefinition Report, FilterDate FDate, bool ProductOnly)
        {
            InvoiceDataFiltered InvoiceDataList = new InvoiceDataFiltered(DataAccess, DataList, FDate, Report);
            mReport = Report;
            string ProductID;
            foreach (CInvoiceData InvoiceData in InvoiceDataList)
            {
                // Added before the customer and items checks, but InvoiceDataFiltered already
                // drops invoices without them.
                mTotalSalesValues += InvoiceData.Total;
                ProductID = "";
                decimal TotalInc = 0.0M;
                decimal TotalEx = 0.0M;
                decimal Discount = 0.0M;
                decimal TotalVat = 0.0M;
                decimal Vat = 0.0M;
                ProductReportItem PReportItem = new ProductReportItem();
                if (InvoiceData.CustomerData != null)
                {
                    if (InvoiceData.Items != null)
                    {
                        System.Collections.IEnumerator InvoiceEnumerator = InvoiceData.Items.GetEnumerator();
                        while (InvoiceEnumerator.MoveNext())
                        {
                            CInvoiceItem InvoiceItem = (CInvoiceItem)InvoiceEnumerator.Current;
                            // Carriage lines are kept only when both price and quantity are
                            // non-zero; every other line is kept.
                            if (!InvoiceItem.IsCarriageInvoiceItem || ((InvoiceItem.UnitPrice != 0.0M) && (InvoiceItem.Quantity != 0.0M)))
                            { // Exclude carriage items which have a value of zero
                                ProductID = InvoiceItem.ProductID;
                                bool IsDiscount = false;
                                decimal CostValue = 0.0M;
                                ProductData ProductDat = DataAccess.ProductList.ProductWithID(ProductID);
                                // Lines with no known product collect under the empty key.
                                if (ProductDat == null)
                                {
                                    ProductID = "";
                                }
                                else
                                {
                                    ProductID = ProductDat.ItemCode;
                                    CostValue = ProductDat.CostPrice;
                                    IsDiscount = ProductDat.ItemKind == ProductData.T_ITEM_KIND.ITEM_DISCOUNT;
                                } //end else not no item ID
                                // The zero is passed as the discount, as in the customer product report.
                                InvoiceItem.Totals(InvoiceData.TaxInclusivePrices, 0.0M, out TotalInc, out TotalEx,
                                                out Discount, out Vat, out TotalVat);
                                // Subtotal lines are skipped so their amounts are not counted
                                // twice.
                                if (!InvoiceItem.IsSubTotal)
                                {
                                    // Credit-note amounts are negated so they reduce sales; a
                                    // credit line that ends up positive after negation is moved to
                                    // discounts. Example: a credit line of -5 becomes 5 and counts
                                    // as a discount.
                                    if (InvoiceData.IsCreditNote)
                                    {
                                        TotalInc = -TotalInc;
                                        CostValue = -CostValue;
                                        if (TotalInc > 0.0M)
                                        {
                                            IsDiscount = true;
                                        } //end if a positive credit means it's a discount
                                    } //end if Is creditnode
                                    else if (TotalInc < 0.0M)
                                    {
                                        IsDiscount = true;
                                    } //end if TotalInc < 0.0M
                                    // Stays null when ProductOnly rejects the line, so nothing is
                                    // added.
                                    PReportItem = null;
                                    if (IsDiscount)
                                    {
                                        if (!(ProductOnly))
                                        {
                                            if (!mDictionaryDiscounts.TryGetValue(ProductID, out PReportItem))
                                            {
                                                PReportItem = new ProductReportItem();
                                                mDictionaryDiscounts.Add(ProductID, PReportItem);
                                            } //end if not TryGetValue
                                        } //end if not ProductOnly
                                    } //end if IsDiscount
                                    else
                                    {
                                        // With ProductOnly set, lines with no known product are
                                        // dropped.
                                        if ((!(ProductOnly)) || (ProductID != ""))
                                        {
                                            if (!mDictionarySales.TryGetValue(ProductID, out PReportItem))
                                            {
                                                PReportItem = new ProductReportItem();
                                                mDictionarySales.Add(ProductID, PReportItem);
                                            } //end if not TryGetValue
                                        } //end if not ProductOnly
                                    } //end else
                                    if (PReportItem != null)
                                    {
                                        // IsDiscount and Product are overwritten by each later
                                        // line with the same key; quantity, value and cost are
                                        // summed.
                                        PReportItem.IsDiscount = IsDiscount;
                                        PReportItem.Product = ProductDat;
                                        PReportItem.Quantity += InvoiceItem.Quantity;
                                        PReportItem.Value += TotalInc;
                                        PReportItem.CostValue += CostValue * InvoiceItem.Quantity;
                                    } //end if an item to add to
                                } //end if not IsSubTotal
                            } //end if not item is zero carriage which is not zero priced
                        } //end while CurrentReportItemData
                    } //end if Items != null
                } //end if CustomerData != null we do not have a valid invoice
            } //end foreach InvoiceData
            // Clears only the temporary filtered list; the invoices themselves stay referenced by
            // the dictionaries.
            InvoiceDataList.Clear();
        } //end PopulateData
    } // end ProductReportData
} //namespace WeltaNo
