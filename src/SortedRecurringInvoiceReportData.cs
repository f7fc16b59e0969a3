using System;
using System.Collections.Generic;
using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    /// <summary>
    /// class to sort a glut of RecurringInvoice data into groups and subgroups
    /// </summary>
    public sealed class	SortedRecurringInvoiceReportData
    {
        public SortedRecurringInvoiceReportData()
        {
        }

		/// <summary>
		/// Builds the recurring invoice report groups, following the same sort, group and collapse
		/// steps as the payment report.
		/// </summary>
		public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)	
        {
           	RecurringInvoiceReportData TheData = new RecurringInvoiceReportData(DataAccess, TheReport) ;

           	// SORT the report 

           	// if sorting required

			if (TheReport.SortingNeeded)
			{
				GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true) ;
            	// The range is inclusive, hence Count - 1. With an empty list this passes -1 as
            	// the upper bound.
            	Comparer.sort(TheData, 0, TheData.Count - 1) ;
            }

           	// now put it in the report group variable

           	ReportGroups Groups = new ReportGroups(TheReport, TheData) ;

           	// if collapse needed..

           	if (TheReport.CollapseGroupIndicated)
           		CollapseGroups(Groups, DataAccess) ;

           	// if collapsed and sorting needed do again

           	if (TheReport.CollapseGroupIndicated)
        	{
				// Only one group survives a collapse, so only its rows are sorted again.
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

		/// <summary>
		/// Turns each group into a single summary row inside one new group that keeps the overall
		/// totals. The report is left with exactly one group.
		/// </summary>
		public static void	CollapseGroups(ReportGroups Groups, CDataAccess DataAccess)
		{
			// for RecurringInvoice groups can only have one level.. therefore have to convert to list..

			List<InterfaceReportColumnData> TheData = new List<InterfaceReportColumnData>() ;

			foreach (ReportGroup TheGroup in Groups.Groups)			
			{
				GroupReportColumnData TheColumnData = new GroupReportColumnData(DataAccess, TheGroup) ;
				TheData.Add(TheColumnData) ;
			}

			// now create a new group with the collapsed data - and totals

			ReportGroup TheNewGroup = new ReportGroup(Groups.Definition)	;
			TheNewGroup.GroupData = TheData ;
			TheNewGroup.Totals = Groups.Totals ;

			// now clear groups and add this to it!

			Groups.Groups.Clear() ;
			Groups.Groups.Add(TheNewGroup) ;
			
				
		}
    }
}
