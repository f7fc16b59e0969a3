using System;
using SliQReportingLibrary;
using SliQUtilities;
using SliQDataInterface;

namespace WeltaNo
{
	public sealed class SortedOrderReportData
    {
		public SortedOrderReportData()
		{
		}
        
        /// <summary>
        /// Sorts the flat order rows, groups them, and optionally collapses the groups into one
        /// summary.
        /// </summary>
        public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
        {
	        OrderReportData rData = new OrderReportData(DataAccess, TheReport);

            // Sort me if required
            if (TheReport.SortingNeeded)
            {
                // The second argument is true for the first sort over the flat rows and false for
                // the re-sort of the collapsed group.
                GenericComparer<InterfaceReportColumnData> comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
                rData.Sort(comparer);
            }
    
            ReportGroups rGroups = new ReportGroups(TheReport, rData);
    
            // Check the CollapseGroupIndicated flag. If true we need to combine the orders into
            // One single summary
            if (TheReport.CollapseGroupIndicated)
            {
                // Collapsing leaves the summary in the first group, which is why only Groups[0] is
                // re-sorted.
                SortedInvoiceReportData.CollapseGroups(rGroups, DataAccess);

                // Now we need to re-sort the collapsed group
                if (TheReport.SortingNeeded &&
                    rGroups.Groups.Count > 0)
                {
                    GenericComparer<InterfaceReportColumnData> comparer2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
                    rGroups.Groups[0].GroupData.Sort(comparer2);
                }
            }
            return rGroups;
    	}
	}
}
