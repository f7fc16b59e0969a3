using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    // Used when reporting on orders in default report
    public sealed class OrderReportData : List<InterfaceReportColumnData>
    {
        /// <summary>
        /// Lists non-void orders as column data; a null Report accepts every order.
        /// </summary>
        public OrderReportData(CDataAccess DataAccess, ReportDefinition Report)
        {
            PopulateData(DataAccess, DataAccess.OrdersDataList, Report);
        } //end OrderReportData

        //-------------------------Private procedures ------------------------------------------------------------

        private void PopulateData(CDataAccess DataAccess, CInvoiceDataList DataList, ReportDefinition Report)
        {
            for (int i = 0; i < DataList.NumberOfInvoices; i++)
            {
                CInvoiceData CurrentInvoiceData = DataList.InvoiceAtIndex(i);
                if (!CurrentInvoiceData.Void)
                {
                    OrderReportColumnData RColumnData = new OrderReportColumnData(DataAccess, CurrentInvoiceData);
                    if (Report == null)
                    { // No report, allow
                        Add(RColumnData);
                    } //end if Report == null
                    else
                    {
                        bool Matched = DataMatchReportFilter.Match(RColumnData, Report);
                        if (Matched)
                        {
                            Add(RColumnData);
                        } //end if Matched
                    } //end else not Report == null
                } //end if not Void
            } //end for i
        } //end PopulateData
    } // end OrderReportData
} //namespace WeltaNo
