using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;
using ES_LanguageExtension;

namespace WeltaNo
{
    // Return filtered customer summary report data
    public sealed class SortedCustomerSummaryReportData
    {
        /// <summary>
        /// Builds the customer summary groups. The date filter defaults to not-due and is replaced
        /// only by an invoice-date criterion of date kind in the report's extra filter.
        /// </summary>
        public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
        {
            FilterDate ReportDateFilter = new FilterDate();
            ReportDateFilter.Condition = FilterDate.T_DATE_CONDITION.DATE_NOT_DUE;
            if (TheReport.ExtraFilter != null)
            {
                if (TheReport.ExtraFilter.DataName.Equals(Language.SRD_A5_DATE))
                { // Report date
                    if (TheReport.ExtraFilter.FilterCriterion != null)
                    {
                        if (TheReport.ExtraFilter.FilterCriterion.Kind == Filter.T_FILTER_KIND.FK_DATE)
                        {
                            // A criterion that is not a FilterDate gives null here, which then
                            // reaches the CustomerSummaryReportData constructor.
                            ReportDateFilter = TheReport.ExtraFilter.FilterCriterion as FilterDate;
                        }
                    } //end if FilterCriterion != null
                } //end if invoice date
            } //end if ExtraFilter != null

            // Get a new CustomerSummaryReportData, this filters the data
            CustomerSummaryReportData TheData = new CustomerSummaryReportData(DataAccess, TheReport, ReportDateFilter);
            // Sorting and grouping work on the list returned here, not on the summary object
            // itself.
            List<InterfaceReportColumnData> ReportCustomerData = TheData.ReportData(DataAccess, TheReport);
            if (TheReport.SortingNeeded)
            {
                // Must sort before ReportGroups is built, since grouping expects data that is
                // already in order.
                GenericComparer<InterfaceReportColumnData> IComparer = new GenericComparer<InterfaceReportColumnData>
                    (TheReport.Columns.Columns, true);
                ReportCustomerData.Sort(IComparer);
            } //end if Sorting needed

            // Then arrange into the groups, data already sorted
            ReportGroups TheGroups = new ReportGroups(TheReport, ReportCustomerData);
            if (TheReport.CollapseGroupIndicated)
            {
                // Collapsing shares the invoice report routine; only the first group is then
                // sorted again, with the comparer's second argument false.
                SortedInvoiceReportData.CollapseGroups(TheGroups, DataAccess);
                if (TheReport.SortingNeeded)
                {
                    // Skips the sort when collapsing leaves no groups, so index 0 is never read on
                    // an empty list.
                    if (TheGroups.Groups.Count > 0)
                    {
                        ReportGroup RG = TheGroups.Groups[0];

                        GenericComparer<InterfaceReportColumnData> IComparer = new GenericComparer<InterfaceReportColumnData>
                            (TheReport.Columns.Columns, false);
                        RG.GroupData.Sort(IComparer);
                    } //end sort if any group data
                } //end sorting
            } //end if Collapse group

            return TheGroups;
        } //end SetupData

    } //end SortedCustomerSummaryReportData
} //namespace WeltaNo
