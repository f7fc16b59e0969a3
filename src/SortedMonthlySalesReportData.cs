using System;
using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
    public sealed class SortedMonthlySalesReportData
    {
        public SortedMonthlySalesReportData()
		{
		}


		/// <summary>
		///	Sorts and groups invoice data for reporting
		/// </summary>
		/// <param name="DataAccess">Database</param>
		/// <param name="TheReport">Report which requires the data</param>//
		/// <returns>Sorted and grouped data available in ReportGroups class</returns>
		/// 

		public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
		{
			MonthlyInvoiceSalesReportData RD=new MonthlyInvoiceSalesReportData(DataAccess, TheReport);

			// Rows are sorted ascending before being grouped.
			if(TheReport.SortingNeeded)
			{
				GenericComparer<InterfaceReportColumnData> GC=new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
				RD.Sort(GC);
			}
			ReportGroups RG=new ReportGroups(TheReport, RD);

			// After collapsing, only the first group is re-sorted in descending order, and only
			// when it exists.
			if(TheReport.CollapseGroupIndicated) {
                SortedInvoiceReportData.CollapseGroups(RG, DataAccess);
                //Sort the group's invoices by descending date so that total appears after the main data
                if (TheReport.SortingNeeded)
                {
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
