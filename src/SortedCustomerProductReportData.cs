using System;
using System.Collections.Generic;
using SliQDataInterface;
using SliQReportingLibrary;
using ES_LanguageExtension;

namespace WeltaNo
{
    public sealed class SortedCustomerProductReportData    // class to sort a glut of productcount data into groups and subgroups
    {
        public SortedCustomerProductReportData()
        {
        }

		/// <summary>
		/// Builds the product count report groups: picks a date range, fetches rows, sorts, groups,
		/// and optionally collapses the groups into one.
		/// </summary>
		public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)	
        {
			FilterDate	DateFilter = new FilterDate() ;
			DateFilter.Condition = FilterDate.T_DATE_CONDITION.ThisMonth ;
			// The date range defaults to this month; it is replaced only when the report's extra
			// filter is the invoice date one and holds a date criterion.
			if (TheReport.ExtraFilter != null)
			{
				if (TheReport.ExtraFilter.DataName.Equals(Language.SRD_A5_DATE))
				{
					if (TheReport.ExtraFilter.FilterCriterion != null)
					{
						if (TheReport.ExtraFilter.FilterCriterion.Kind == Filter.T_FILTER_KIND.FK_DATE)
						{
							DateFilter = TheReport.ExtraFilter.FilterCriterion as FilterDate ;
						}
					}
				}			
			}

			CustomerProductReportData TheData = new CustomerProductReportData(DataAccess, TheReport, DateFilter) ;

       		// SETUP datalist		
			List<InterfaceReportColumnData> DataList = TheData.ReportData(DataAccess, TheReport) ;

            // SORT the report - but only if some of the fields need sorting!

			if (TheReport.SortingNeeded)
			{
            	// The first sort runs before grouping, so the rows reach ReportGroups already in
            	// column order.
            	GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true) ;
            	DataList.Sort(Comparer);
			}

           	// now put it in the report group variable

           	ReportGroups Groups = new ReportGroups(TheReport, DataList) ;

           	// if collapse needed..

           	if (TheReport.CollapseGroupIndicated)
           		SortedInvoiceReportData.CollapseGroups(Groups, DataAccess) ;

           	// if collapsed and sorting needed do again

           	if (TheReport.CollapseGroupIndicated)
        	{
				// After a collapse only one group exists, so its rows are re-sorted with the
				// second comparer mode.
				if (TheReport.SortingNeeded)
				{
					// Guards against an empty group list, where indexing the first group would
					// throw.
					if (Groups.Groups.Count > 0)
					{
           				GenericComparer<InterfaceReportColumnData> Comparer2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false) ;
						Groups.Groups[0].GroupData.Sort(Comparer2);
					}
				}
			}

			return Groups ;
        }
    }
}
