using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    // Invoice data filtered by date and report data
    public sealed class InvoiceDataFiltered : List<CInvoiceData>
    {
        /// <summary>
        /// Filters the full invoice list held by DataAccess.
        /// </summary>
        public InvoiceDataFiltered(CDataAccess DataAccess, FilterDate FDate, ReportDefinition Report)
        {
            PopulateData(DataAccess, DataAccess.InvoiceDataList, FDate, Report);
        } //end InvoiceDataFiltered

        public InvoiceDataFiltered(CDataAccess DataAccess, CInvoiceDataList DataList, FilterDate FDate, ReportDefinition Report)
        {
            PopulateData(DataAccess, DataList, FDate, Report);
        } //end InvoiceDataFiltered

        /// <summary>
        /// Keeps only non-void invoices that have customer data and items and whose date passes
        /// FDate; a null FDate accepts every date. A null Report accepts every such invoice,
        /// otherwise the invoice must match the report filter.
        /// </summary>
        private void PopulateData(CDataAccess DataAccess, CInvoiceDataList DataList, FilterDate FDate, ReportDefinition Report)
        {
            for (int i = 0; i < DataList.NumberOfInvoices; i++)
            {
                CInvoiceData CurrentInvoiceData = DataList.InvoiceAtIndex(i);
                if (!CurrentInvoiceData.Void)
                {
                    // In an incomplete invoice customer data may be null
                    if ((CurrentInvoiceData.CustomerData != null) && (CurrentInvoiceData.Items != null) && ((FDate == null) ||
                        FDate.DateMatches(CurrentInvoiceData.Date)))
                    {
                        if (Report == null)
                        { // No report, allow
                            this.Add(CurrentInvoiceData);
                        } //end if Report == null
                        else
                        {
                            // The report filter is matched against column data built from the
                            // invoice, not against the invoice itself, so filters see the same
                            // values the report columns show.
                            InvoiceReportColumnData RColumnData = new InvoiceReportColumnData(DataAccess, CurrentInvoiceData);
                            bool Matched = DataMatchReportFilter.Match(RColumnData, Report);
                            if (Matched)
                            {
                                this.Add(CurrentInvoiceData);
                            } //end if Matched
                        } //end else not Report == null
                    } //end if Customer data
                } //end if not Void
            } //end for i
        } //end PopulateData
    } // end InvoiceDataFiltered
} //namespace WeltaNo
