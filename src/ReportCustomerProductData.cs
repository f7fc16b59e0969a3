/*
 * Adds up one date range of invoices into totals per customer and per product, keeping ordinary
 * sales and discount-like lines in two separate nested dictionaries keyed by company name and then
 * product code. The constructor does all of the work once, and Sales, Discounts and
 * TotalSalesValue then expose the result. ReportData turns each item into a report row, keeps the
 * rows that pass the report's filters and lists sales rows before discount rows. Because the
 * dictionaries are sorted, rows come out in customer-name order and then product-code order.
 */
using System.Collections.Generic;
using System.Linq;
using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    /// <summary>
    /// One aggregated row holds all non-subtotal lines of one product for one customer that landed
    /// on the same side, sales or discount.
    /// </summary>
    public sealed class CustomerProductReportItem
    {
        public bool IsDiscount = false;

        public CCustomerData Customer;

        public ProductData Product;

        /// <summary>
        /// Sum of line quantities as stored; unlike Value, it is not sign-reversed for credit
        /// notes.
        /// </summary>
        public decimal Quantity = 0.0M;

        // Always INC VAT
        public decimal Value = 0.0M;

        public CustomerProductReportItem()
        {
        }
    }

    /// <summary>
    /// Create the data for this Report
    /// I am grouping by Customer, then Product
    /// </summary>
    public sealed class CustomerProductReportData 
    {
        /// <summary>
        /// Sum of invoice Total over every enumerated invoice, including invoices with no customer
        /// or no items, so it can differ from the sum of the item values.
        /// </summary>
        private decimal _totalSalesValue = 0.0M;

        /// <summary>
        /// The outer key is the customer's CompanyName and the inner key is the product's ItemCode,
        /// so customers that share a company name share one entry.
        /// </summary>
        private SortedDictionary<string, SortedDictionary<string,CustomerProductReportItem>> _sales =
            new SortedDictionary<string, SortedDictionary<string, CustomerProductReportItem>>();

        private SortedDictionary<string, SortedDictionary<string,CustomerProductReportItem>> _discounts =
            new SortedDictionary<string, SortedDictionary<string, CustomerProductReportItem>>();

        public CustomerProductReportData(CDataAccess DataAccess, ReportDefinition Report, FilterDate FDate)
        {
            // Only the invoices selected by the date filter and the report are enumerated below.
            InvoiceDataFiltered iData = new InvoiceDataFiltered(DataAccess, FDate, Report); // only data between the day

            // Per invoice - all lines
            // Add to the dictionary Customer Name, then Product/Serv Name, adding up total sale (quantity or value) from lines
            string ProductCode = "";

            foreach(CInvoiceData iDataOne in iData)
            {
                _totalSalesValue += iDataOne.Total; // no VAT Only

                decimal lineNetValueTotal = 0.0M;
                decimal lineNetValue = 0.0M;
                decimal lineTaxValue = 0.0M;
                decimal lineTaxValueTotal = 0.0M;
                decimal lineGrossValue = 0.0M;

                if (iDataOne.CustomerData != null)
                {
                    if (iDataOne.Items != null)
                    {
                        foreach(CInvoiceItem iItem in iDataOne.Items)
                        {
                            if (!iItem.IsUnusedCarriageInvoiceItem)
                            {
                                // A line whose product is not in the product list is keyed by an
                                // empty code, so all such lines of one customer add into a single
                                // item whose Product is null.
                                ProductCode = iItem.ProductID;
                                bool disc = false;
                                ProductData pData = DataAccess.ProductList.ProductWithID(ProductCode);
                                if (pData != null)
                                {
                                    ProductCode = pData.ItemCode;
                                    // A product of discount kind always goes to the discount side,
                                    // and the sign checks below can only move more lines onto that
                                    // side.
                                    disc = (pData.ItemKind == ProductData.T_ITEM_KIND.ITEM_DISCOUNT);
                                }
                                else
                                {
                                    ProductCode = "";
                                    disc = false;
                                }

                                // Only the gross value is used below; the net and tax outputs are
                                // filled but not read.
                                iItem.Totals(iDataOne.TaxInclusivePrices, 0.0M, out lineNetValue, out lineTaxValue, 
                                             out lineNetValueTotal, out lineTaxValueTotal, out lineGrossValue);

                                // Subtotal lines are skipped so that their amounts are not counted
                                // a second time alongside the lines they sum.
                                if (!iItem.IsSubTotal)
                                {
                                    // For example, a credit note line with gross 10 becomes -10
                                    // and stays a sale, while one with gross -5 becomes 5 and is
                                    // treated as a discount. On an ordinary invoice, a gross of -3
                                    // is a discount.
                                    if (iDataOne.IsCreditNote) // was CreditNote
                                    {
                                        // Reverse the value
                                        lineGrossValue *= (-1.0M);
                                        if (lineGrossValue > 0)
                                        {
                                            // Was Negative
                                            disc = true;
                                        }
                                    }
                                    else
                                    {
                                        if (lineGrossValue < 0)
                                        {
                                            disc = true;
                                        }
                                    }

                                    SortedDictionary<string, CustomerProductReportItem> byProduct;
                                    // Each customer's inner dictionary is created on first use on
                                    // each side, so a customer appears in Discounts only if it had
                                    // at least one discount line.
                                    if (disc)
                                    {
                                        if (!_discounts.TryGetValue(iDataOne.CustomerData.CompanyName, out byProduct))
                                        {
                                            byProduct = new SortedDictionary<string, CustomerProductReportItem>();
                                            _discounts.Add(iDataOne.CustomerData.CompanyName, byProduct);
                                        }
                                    }
                                    else if (!_sales.TryGetValue(iDataOne.CustomerData.CompanyName, out byProduct))
                                    {
                                        byProduct = new SortedDictionary<string, CustomerProductReportItem>();
                                        _sales.Add(iDataOne.CustomerData.CompanyName, byProduct);
                                    }
                                    CustomerProductReportItem final;
                                    // Existing items keep adding up; IsDiscount, Product and
                                    // Customer come from the first line that created the item.
                                    if (byProduct.TryGetValue(ProductCode, out final))
                                    {
                                        final.Quantity += iItem.Quantity;
                                        final.Value += lineGrossValue;
                                    }
                                    else
                                    {
                                        final = new CustomerProductReportItem();
                                        final.IsDiscount = disc;
                                        final.Product = pData;
                                        final.Customer = iDataOne.CustomerData;

                                        final.Quantity += iItem.Quantity;
                                        final.Value += lineGrossValue;

                                        byProduct.Add(ProductCode, final);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Empties the filtered invoice collection after every line has been aggregated, so the
            // results live only in the dictionaries and the total.
            iData.Clear();
        }

        public SortedDictionary<string, SortedDictionary<string,CustomerProductReportItem>> Sales
        {
            get
            {
                return _sales;
            }
        }

        public SortedDictionary<string, SortedDictionary<string,CustomerProductReportItem>> Discounts
        {
            get
            {
                return _discounts;
            }
        }

        /// <summary>
        /// Each row is checked against Report with DataMatchReportFilter.Match. Rows that fail are
        /// dropped from the output, but their values remain in Sales, Discounts and
        /// TotalSalesValue.
        /// </summary>
        public List<InterfaceReportColumnData> ReportData(CDataAccess DataAccess, ReportDefinition Report)
        {
            List<InterfaceReportColumnData> reportData = new List<InterfaceReportColumnData>();
            foreach(string cust in Sales.Keys)
            {
                SortedDictionary<string, CustomerProductReportItem> products;
                if (_sales.TryGetValue(cust, out products))
                {
                    foreach(string prod in products.Keys)
                    {
                        CustomerProductReportItem item;
                        if (products.TryGetValue(prod, out item))
                        {
                            InterfaceReportColumnData rData = new CustomerProductReportColumnData(DataAccess, item);

                            bool match = DataMatchReportFilter.Match(rData, Report);
                            if (match)
                            {
                                reportData.Add(rData);
                            }
                        }
                    }
                }
            }
            // Discount rows follow all sales rows, so a customer with both kinds appears in two
            // separate runs of the list.
            foreach(string disc in Discounts.Keys)
            {
                SortedDictionary<string, CustomerProductReportItem> lines;
                if (_discounts.TryGetValue(disc, out lines))
                {
                    foreach(string product in lines.Keys)
                    {
                        CustomerProductReportItem item;
                        if (lines.TryGetValue(product, out item))
                        {
                            InterfaceReportColumnData data = new CustomerProductReportColumnData(DataAccess, item);

                            bool match = DataMatchReportFilter.Match(data, Report);
                            if (match)
                            {
                                reportData.Add(new CustomerProductReportColumnData(DataAccess, item));
                            }
                        }
                    }
                }
            }
            return reportData;
        }

        public decimal TotalSalesValue
        {
            get
            {
                return _totalSalesValue;
            }
        }
	}
}
