using System;
using System.Collections.Generic;
using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    public sealed class SortedPaymentReportData    // class to sort a glut of Payment data into groups and subgroups
    {
        public SortedPaymentReportData()
        {
        }

		/// <summary>
		/// Builds the payment report groups. Payments get no date range here, unlike the product
		/// count reports.
		/// </summary>
		public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)	
        {
           	PaymentReportData TheData = new PaymentReportData(DataAccess, TheReport) ;

           	// SORT the report

           	// if sorting required

			if (TheReport.SortingNeeded)
			{
            	// Sorting before grouping lets ReportGroups form groups from rows that are already
            	// in order.
            	GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true) ;
            	TheData.Sort(Comparer);
			}

           	// now put it in the report group variable

           	ReportGroups Groups =  new ReportGroups(TheReport, TheData) ;

           	// if collapse needed..

           	if (TheReport.CollapseGroupIndicated)
           		CollapseGroups(Groups, DataAccess) ;

           	// if collapsed and sorting needed do again

           	if (TheReport.CollapseGroupIndicated)
        	{
				// A collapse replaces every group with a single one, so only that first group's
				// rows need re-sorting.
				if (TheReport.SortingNeeded)
				{
					if (Groups.Groups.Count > 0)
					{
           				GenericComparer<InterfaceReportColumnData> Comparer2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false) ;
						Groups.Groups[0].GroupData.Sort(Comparer2);
					}
				}
			}

			return Groups ;
        }

		// ---------------------------------------------------------------------------

		public static void CollapseGroups(ReportGroups Groups, CDataAccess DataAccess)
		{
			// for payments groups can only have one level.. therefore have to convert to list..

			List<InterfaceReportColumnData> TheData = new List<InterfaceReportColumnData>() ;

			// Each existing group becomes one summary row. With no groups the result is a single
			// empty group.
			foreach (ReportGroup TheGroup in Groups.Groups)			
			{
				GroupReportColumnData TheColumnData = new GroupReportColumnData(DataAccess, TheGroup) ;
				TheData.Add(TheColumnData) ;
			}

			// now create a new group with the collapsed data - and totals

			ReportGroup TheNewGroup = new ReportGroup(Groups.Definition)	;
			TheNewGroup.GroupData = TheData ;
			// Totals are shared by reference with the whole report, so the collapsed view keeps
			// the overall totals.
			TheNewGroup.Totals = Groups.Totals ;

			// now clear groups and add this to it!

			Groups.Groups.Clear() ;
			// Afterwards Groups.Groups always holds exactly one group.
			Groups.Groups.Add(TheNewGroup) ;
			
		}
    }
}
