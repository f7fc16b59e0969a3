using System;
using System.Collections.Generic;
using SliQDataInterface;
using SliQReportingLibrary;
using ES_LanguageExtension;

namespace WeltaNo
{
    public sealed class SortedProductCountOnOrderReportData    // class to sort a glut of productcount data into groups and subgroups
    {
        public SortedProductCountOnOrderReportData()
        {
        }

		/// <summary>
		/// Builds the product count report for the given orders, using the same date range rule as
		/// the customer product report.
		/// </summary>
		public static ReportGroups SetupData(CDataAccess DataAccess, CInvoiceDataList DataList, ReportDefinition TheReport)	
        {
			FilterDate	DateFilter = new FilterDate() ;
			DateFilter.Condition = FilterDate.T_DATE_CONDITION.ThisMonth ;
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

			ProductCountOnOrderReportData TheData = new ProductCountOnOrderReportData(DataAccess, DataList, DateFilter, TheReport) ;

            // SORT the report - but only if some of the fields need sorting!

			if (TheReport.SortingNeeded)
			{
            	GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true) ;
            	// Rows are sorted before grouping so that ReportGroups receives them in order.
            	TheData.Sort(Comparer);
			}

           	// now put it in the report group variable

           	ReportGroups Groups = new ReportGroups(TheReport, TheData) ;

           	// if collapse needed..

           	if (TheReport.CollapseGroupIndicated)
           		SortedInvoiceReportData.CollapseGroups(Groups, DataAccess) ;

           	// if collapsed and sorting needed do again

           	if (TheReport.CollapseGroupIndicated)
        	{
				// After a collapse only the single remaining group is sorted again.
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
    }
}
