/*
 * Flattens invoices, orders and quotes into one report row per invoice item, and answers each
 * report column by name for those rows. InvoiceItemReportData walks the non-void documents,
 * expands each one into its item rows and keeps the rows that pass the report filter.
 * InvoiceItemReportColumnData resolves a column name through a fixed chain of lookups and returns
 * the first hit: document fields first, then item helpers, product, customer and finally payment
 * data. The text form and the object form follow the same chain. SortedProductReportData builds a
 * product report for a date period and handles sorting, grouping and collapsing.
 */
using System;
using System.Collections.Generic;
using SliQReportingLibrary;
using SliQDataInterface;
using ES_LanguageExtension;
using ReportLookups;

namespace WeltaNo
{
    /// <summary>
    /// This class takes the InvoiceDataList and populates the correct data pieces into a List
    /// that holds a flat list of the data for Reports
    /// </summary>
    public sealed class InvoiceItemReportData : List<InterfaceReportColumnData>
    {
		public InvoiceItemReportData(CDataAccess DataAccess, CInvoiceDataList DataList, ReportDefinition Report)
		{
            SetupData(DataAccess, DataList, Report);
		}

        /// <summary>
        /// With a null report every item row is kept; otherwise each row must pass
        /// DataMatchReportFilter.Match. A document for which ItemsOfInvoice returns null
        /// contributes no rows.
        /// </summary>
        private void SetupData(CDataAccess DataAccess, CInvoiceDataList Data, ReportDefinition Report)
        {
            // We need to break down each Invoice into its Invoice Rows
            for(int cnt=0; cnt< Data.NumberOfInvoices; ++cnt)
            {
                CInvoiceData invItem = Data.InvoiceAtIndex(cnt);
                if (!invItem.Void)
                {
                    List<InvoiceItemData> rows = ReportHelper.ItemsOfInvoice(invItem, DataAccess);
                    if (rows != null)
                    {
                        foreach(InvoiceItemData iItem in rows)
                        {
                            // Each row holds the shared data access so its lookups can reach
                            // product and control data.
                            InvoiceItemReportColumnData nData = new InvoiceItemReportColumnData(DataAccess, iItem);
                            if (Report == null)
                            {
                                this.Add(nData);
                            }
                            else
                            {
                                bool matches = DataMatchReportFilter.Match(nData, Report);
                                if (matches)
                                {
                                    // Now Use the matches to Add to the List
                                    this.Add(nData);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public sealed class InvoiceItemReportColumnData : InterfaceReportColumnData
    {
        /// <summary>
        /// The item row this object answers for; if it is null, every lookup gives the empty or
        /// null result.
        /// </summary>
        private InvoiceItemData _data;

        private CDataAccess _dataAccess;

        public InvoiceItemReportColumnData(CDataAccess DataAccess, InvoiceItemData Data)
        {
            _dataAccess = DataAccess;
            _data = Data;
        }

        /// <summary>
        /// For example, a DK_INT total of 3.7 shows as 3, because the cast to int truncates toward
        /// zero. DK_DISCOUNT values use formatting with 0 to 5 decimal places, and any other kind
        /// is shown as money with the currency symbol in front.
        /// </summary>
        public string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value)
        {
            if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
            {
                return ((int)Value).ToString();
            }
            else if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
            {
                return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value);
            }
            return _dataAccess.ControlData.CurrencySymbol + NumericConversions.FormattedDecimalToStringInt2DP(Value);
        }

        /// <summary>
        /// A row with no invoice, no item or no customer gives an empty string for every name.
        /// </summary>
        public string VisualRepresentationOfData(string Name)
        {
            if (_data != null)
            {
                if ((_data.Invoice != null) &&
                    (_data.Item != null))
                {
                    if (_data.Invoice.CustomerData != null)
                    {
                        bool found;
                        string retValue = "";

                        // The document's type picks the first lookup: quote fields, order fields
                        // or invoice fields. Because the first lookup that reports found wins, a
                        // name known to several sources always resolves from the earliest one.
                        if (_data.Invoice.IsQuote)
                        {
                            retValue = QuoteFieldLookup.Data(Name, _data.Invoice, out found);
                        }
                        else if (_data.Invoice.IsOrder)
                        {
                            retValue = OrderLookup.Data(Name, _data.Invoice, out found);
                        }
                        else
                        {
                            retValue = InvoiceLookup.Data(Name, _data.Invoice, out found);
                        }
                        if (found)
                        {
                            return retValue;
                        }
                        // Item-level fields are tried only after the document fields.
                        retValue = ReportHelper.VisualRepresentationOfData(_dataAccess, Name, _data, out found);
                        if (found)
                        {
                            return retValue;
                        }

                        // REALLY - it is not in the CInvoiceItem with the products list?
                        if (_data.Item != null)
                        {
                            // Product fields are tried only when the item has a product, and the
                            // flag passed in tells the lookup whether that product is a discount.
                            ProductData prod = _data.Item.Product;
                            if (prod != null)
                            {
                                // The last argument is true when the item is a discount.
                                retValue = ProductFieldLookup.Data(_dataAccess, Name, prod, prod.ItemKind == ProductData.T_ITEM_KIND.ITEM_DISCOUNT, out found);
                                if (found)
                                {
                                    return retValue;
                                }
                            }
                        }
                        // Orders look up customer data through CustomerValues, while quotes and
                        // invoices use CustomerNameKeys with the data access.
                        if (_data.Invoice.IsOrder)
                        {
                            retValue = CustomerValues.Data(Name, _data.Invoice.CustomerData, out found);
                        }
                        else
                        {
                            retValue = CustomerNameKeys.Data(_dataAccess, Name, _data.Invoice.CustomerData, out found);
                        }
                        if (found)
                        {
                            return retValue;
                        }

                        // Payment fields apply only to invoices; quotes and orders fall through to
                        // the empty result.
                        if (_data.Invoice.IsQuote == false) // Quotes don't have Payments really
                        {
                            if (_data.Invoice.IsOrder == false) // Orders don't have Payment Data
                            {
                                CPayment payment = null;
                                if (_data.Invoice.Payments != null)
                                {
                                    if (_data.Invoice.Payments.Count > 0)
                                    {
                                        // The last payment in the list is taken as the most
                                        // recent; with no payments, a null payment is passed.
                                        payment = _data.Invoice.Payments[_data.Invoice.Payments.Count-1];
                                    }
                                }

                                retValue = PaymentAmountLookup.VisualRepresentationOfData(Name, _data.Invoice, payment, _dataAccess, out found);
                                if (found)
                                {
                                    return retValue;
                                }
                            }
                        }
                    }
                }
            }
            return ""; // Not found
        }

        /// <summary>
        /// Follows the same chain as VisualRepresentationOfData but returns the raw value instead
        /// of text. Null means that nothing was found or that the invoice, item or customer is
        /// missing.
        /// </summary>
        public object DataForName(string Name)
        {
            if (_data != null)
            {
                if ((_data.Invoice != null) &&
                    (_data.Item != null))
                {
                    if (_data.Invoice.CustomerData != null)
                    {
                        bool found;
                        object retValue = null;

                        if (_data.Invoice.IsQuote)
                        {
                            retValue = QuoteFieldLookup.Object(Name, _data.Invoice, out found);
                        }
                        else if (_data.Invoice.IsOrder)
                        {
                            retValue = OrderLookup.Object(Name, _data.Invoice, out found);
                        }
                        else
                        {
                            retValue = InvoiceLookup.Object(Name, _data.Invoice, out found);
                        }
                        if (found)
                        {
                            return retValue;
                        }
                        retValue = ReportHelper.DataForName(_dataAccess, Name, _data, out found);
                        if (found)
                        {
                            return retValue;
                        }
                        
                        // REALLY - it is not in the CInvoiceItem with the products list?
                        if (_data.Item != null)
                        {
                            ProductData prod = _data.Item.Product;
                            if (prod != null)
                            {
                                retValue = ProductFieldLookup.Object(_dataAccess, Name, prod, prod.ItemKind == ProductData.T_ITEM_KIND.ITEM_DISCOUNT, out found);
                                if (found)
                                {
                                    return retValue;
                                }
                            }
                        }
                        if (_data.Invoice.IsOrder)
                        {
                            retValue = CustomerValues.Object(Name, _data.Invoice.CustomerData, out found);
                        }
                        else
                        {
                            retValue = CustomerNameKeys.Object(_dataAccess, Name, _data.Invoice.CustomerData, out found);
                        }
                        if (found)
                        {
                            return retValue;
                        }
                        // For quotes and orders, found still holds false from the customer lookup,
                        // so the check below fails and null is returned.
                        if (!_data.Invoice.IsQuote && !_data.Invoice.IsOrder) // As in the visual version
                        {
                            CPayment payment = null;
                            if (_data.Invoice.Payments != null)
                            {
                                if (_data.Invoice.Payments.Count > 0)
                                {
                                    payment = _data.Invoice.Payments[_data.Invoice.Payments.Count-1];
                                }
                            }

                            retValue = PaymentAmountLookup.DataForName(Name, _data.Invoice, payment, _dataAccess, out found);
                        }
                        if (found)
                        {
                            return retValue;
                        }
                    }
                }
            }
            return null;
        }
    }
    
    public sealed class SortedProductReportData 
    {
		public SortedProductReportData()
		{
		}
        
        /// <summary>
        /// TheReport must not be null. The default year-to-date period applies unless the extra
        /// filter is on the date column and has a date criterion.
        /// </summary>
        public static ReportGroups SetupData(CDataAccess DataAccess, CInvoiceDataList DataList, ReportDefinition TheReport)
        {
            FilterDate dFilter = new FilterDate();
            dFilter.Condition = FilterDate.T_DATE_CONDITION.T_YEAR_TO_DATE; // Default

            if (TheReport.ExtraFilter != null)
            {
                if (TheReport.ExtraFilter.DataName.Equals(Language.SRD_A5_DATE))
                {
                    if (TheReport.ExtraFilter.FilterCriterion != null)
                    {
                        if (TheReport.ExtraFilter.FilterCriterion.Kind == Filter.T_FILTER_KIND.FK_DATE)
                        {
                            // A criterion that is not a FilterDate gives null here and is passed
                            // on as null.
                            dFilter = TheReport.ExtraFilter.FilterCriterion as FilterDate;
                        }
                    }
                }
            }

            // ProductReportData is built from the list, the report and the date period, and
            // ReportData then gives the rows to sort and group.
            ProductReportData rData = new ProductReportData(DataAccess, DataList, TheReport, dFilter, false);

            List<InterfaceReportColumnData> rDataList = rData.ReportData(DataAccess);

            // Sort me if required
            if (TheReport.SortingNeeded)
            {
                // Sorting happens before grouping, so ReportGroups receives rows already ordered
                // by the report's columns.
                GenericComparer<InterfaceReportColumnData> comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
                rDataList.Sort(comparer);
            }

            ReportGroups rGroups = new ReportGroups(TheReport, rDataList);
    
            // Check the CollapseGroupIndicated flag. If true we need to combine the Products into
            // One single summary
            if (TheReport.CollapseGroupIndicated)
            {
                SortedInvoiceReportData.CollapseGroups(rGroups, DataAccess);

                // Now we need to re-sort the collapsed group
                if (TheReport.SortingNeeded &&
                    rGroups.Groups.Count > 0)
                {
                    // After collapsing, only the first group is sorted again, and the comparer's
                    // second argument is false here instead of true.
                    GenericComparer<InterfaceReportColumnData> comparer2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
                    rGroups.Groups[0].GroupData.Sort(comparer2);
                }
            }
            return rGroups;
		}
   }
}
