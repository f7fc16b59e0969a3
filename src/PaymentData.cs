/*
 * Builds debtor report rows. For each non-void invoice that has customer data and whose date
 * passes the optional FilterDate, a PaymentData records the invoice total including VAT and the
 * sum of its date-matched payments. Entries are grouped in Data by customer company name and then
 * by invoice UniqueID, and an invoice is kept only while its balance is non-zero. The grouped
 * entries are then wrapped in DebtorReportColumnData, passed through the report's filter and added
 * to the list in company-name order, after which Data is cleared. PaymentData and InvoiceItemData
 * are plain holders with public fields.
 */
using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    /// <summary>
    /// Holds one invoice with its total including VAT and its summed payments; DebtorsReportData
    /// derives the outstanding amount from these two values.
    /// </summary>
    public sealed class PaymentData : Object
    {
        public decimal TotalPayments = 0.0M;
        public decimal Total = 0.0M;
        public CInvoiceData Invoice = null;
    } //end PaymentData

    public sealed class DebtorsReportData : List<InterfaceReportColumnData>
    { // Used when reporting on Debtors in debtors report
        /// <summary>
        /// Working store, sorted by company name with an inner map keyed by invoice UniqueID; it is
        /// emptied at the end of the constructor, so callers always find it empty.
        /// </summary>
        public SortedDictionary<string, Dictionary<string, PaymentData>> Data = new SortedDictionary<string, Dictionary<string, PaymentData>>();

        public DebtorsReportData(CDataAccess DataAccess, ReportDefinition Report, FilterDate FDate)
        {
            for (int i = 0; i < DataAccess.InvoiceDataList.NumberOfInvoices; i++)
            {
                CInvoiceData InvoiceData = DataAccess.InvoiceDataList.InvoiceAtIndex(i);
                if (!InvoiceData.Void)
                {
                    if (InvoiceData.CustomerData != null)
                    {
                        if ((FDate == null) || FDate.DateMatches(InvoiceData.Date))
                        {
                            Dictionary<string, PaymentData> DictItem = null;
                            // For a company already present, a repeated UniqueID is skipped, so
                            // only the first invoice with that ID counts.
                            if (Data.TryGetValue(InvoiceData.CustomerData.CompanyName, out DictItem))
                            {
                                if (!(DictItem.ContainsKey(InvoiceData.UniqueID)))
                                {
                                    PaymentData PaymentDataItem = new PaymentData();
                                    SetInvoiceData(PaymentDataItem, InvoiceData, Report, FDate);
                                    // Outstanding test: an invoice stays when Total -
                                    // TotalPayments is non-zero, so 100 with 60 paid leaves 40 and
                                    // stays, while 100 fully paid is dropped. A credit note uses
                                    // Total + TotalPayments instead, so values of 30 and -30 would
                                    // drop it.
                                    if (InvoiceData.Kind == CInvoiceData.T_KIND.CREDIT_NOTE)
                                    {
                                        if (PaymentDataItem.Total + PaymentDataItem.TotalPayments != 0.0M)
                                        {
                                            DictItem.Add(InvoiceData.UniqueID, PaymentDataItem);
                                        } //end if Total + payments not zero
                                    } //end if Kind is Credit note
                                    else if (PaymentDataItem.Total - PaymentDataItem.TotalPayments != 0.0M)
                                    {
                                        DictItem.Add(InvoiceData.UniqueID, PaymentDataItem);
                                    }
                                } //end if not DictItem contains key
                            }
                            else
                            {
                                PaymentData PaymentDataItem = new PaymentData();
                                SetInvoiceData(PaymentDataItem, InvoiceData, Report, FDate);
                                // The same test decides whether the company gets an entry at all,
                                // so a company whose invoices are all settled never appears in
                                // Data or in the report.
                                bool NotZero = false;
                                if (InvoiceData.Kind == CInvoiceData.T_KIND.CREDIT_NOTE)
                                {
                                    if (PaymentDataItem.Total + PaymentDataItem.TotalPayments != 0.0M)
                                    {
                                        NotZero = true;
                                    } //end if Total + payments not zero
                                } //end if Kind is Credit note
                                else if (PaymentDataItem.Total - PaymentDataItem.TotalPayments != 0.0M)
                                {
                                    NotZero = true;
                                }
                                if (NotZero)
                                {
                                    DictItem = new Dictionary<string, PaymentData>();
                                    DictItem.Add(InvoiceData.UniqueID, PaymentDataItem);
                                    Data.Add(InvoiceData.CustomerData.CompanyName, DictItem);
                                } //end if Not zero
                            } //end else not TryGetValue
                        } //end if date matches
                    } // end if CustomerData != null
                } //end if not Void
            } // end for i
            // Rows are added in sorted company-name order, with each company's invoices in their
            // inner dictionary order.
            foreach (string CompanyName in Data.Keys)
            {
                Dictionary<string, PaymentData> DictItem;
                if (Data.TryGetValue(CompanyName, out DictItem))
                {
                    foreach (string UniqueID in DictItem.Keys)
                    {
                        PaymentData PaymentDataItem = null;
                        if (DictItem.TryGetValue(UniqueID, out PaymentDataItem))
                        {
                            // Each row is built from the PaymentData and kept only when the
                            // report's filter matches it.
                            DebtorReportColumnData RColumnData = new DebtorReportColumnData(DataAccess, PaymentDataItem);
                            bool Matched = DataMatchReportFilter.Match(RColumnData, Report);
                            if (Matched)
                            {
                                Add(RColumnData);
                            }
                        } //end if TryGetValue
                    } //end foreach UniqueID
                } //end if TryGetValue
            } //end foreach CompanyName
            Data.Clear();
        } //end constructor

        /// <summary>
        /// Fills a fresh PaymentData. TotalPayments is added up with +=, so it starts from the
        /// field's zero. With no FDate every payment counts; otherwise only payments whose date
        /// passes the same filter as the invoice date are added.
        /// </summary>
        private void SetInvoiceData(PaymentData dat, CInvoiceData InvoiceData,
            ReportDefinition Report, FilterDate FDate)
        {
            dat.Invoice = InvoiceData;
            dat.Total = InvoiceData.TotalIncVAT;
            // Only add payments which are to this date
            foreach (CPayment CurPayment in InvoiceData.Payments)
            {
                if (FDate == null)
                {
                    dat.TotalPayments += CurPayment.Amount;
                } //end if FDate == null
                else if (FDate.DateMatches(CurPayment.Date))
                {
                    dat.TotalPayments += CurPayment.Amount;
                } //end if DateMatches
            } //end foreach invoice payment
        } //end SetInvoiceData
    } //end DebtorsReportData

    public sealed class InvoiceItemData
    {
        public decimal IncVat = 0.0M;
        public decimal ExcVat = 0.0M;
        public decimal Vat = 0.0M;
        public CInvoiceData Invoice = null;
        public CInvoiceItem Item = null;
        public int ItemNumber = 0;
    } // end InvoiceItemData cannot be used as a ReportColumnData
} //namespace WeltaNo
