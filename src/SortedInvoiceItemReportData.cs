using System;
using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
    public sealed class SortedInvoiceItemReportData
    {
        public SortedInvoiceItemReportData()
	    {
	    }


		/// <summary>
		///	Sorts and groups invoice item data for reporting
		/// </summary>
		/// <param name="DataAccess">Database</param>
		/// <param name="DataList">Data list of invoices</param>//
		/// <param name="TheReport">Report which requires the data</param>//
		/// <returns>Sorted and grouped data available in ReportGroups class</returns>
		/// 
		public static ReportGroups SetupData(CDataAccess DataAccess, CInvoiceDataList DataList, ReportDefinition TheReport)
		{
			InvoiceItemReportData RD=new InvoiceItemReportData(DataAccess, DataList, TheReport);

			// Rows are sorted ascending by the report columns before grouping, so the groups are
			// built from ordered data.
			if(TheReport.SortingNeeded)
			{
				GenericComparer<InterfaceReportColumnData> GC=new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
				RD.Sort(GC);
			}
			ReportGroups RG=new ReportGroups(TheReport, RD);

			// Collapsing reuses the invoice report routine.
			if(TheReport.CollapseGroupIndicated) {
			    SortedInvoiceReportData.CollapseGroups(RG, DataAccess);

                //Sort the group's invoices by descending invoice id so that total appears after the main data
                if (TheReport.SortingNeeded)
                {
                    // Only the first group is re-sorted, in descending order. The check on
                    // Groups.Count avoids indexing into an empty list.
                    if (RG.Groups.Count > 0)
                    {
                        GenericComparer<InterfaceReportColumnData> DescendingComparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
                        RG.Groups[0].GroupData.Sort(DescendingComparer);
                    }
                }
			}

			return RG;
		}
    }
}
