using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    // Return filtered debtors report data
    public sealed class SortedDebtorReportData
    {
        /// <summary>
        /// Builds the debtors report groups. The date filter defaults to the not-due condition and
        /// is replaced only when the report's extra filter is a date criterion on the transaction
        /// date.
        /// </summary>
        public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
        {
            FilterDate ReportDateFilter = new FilterDate();
            ReportDateFilter.Condition = FilterDate.T_DATE_CONDITION.DATE_NOT_DUE;
            if (TheReport.ExtraFilter != null)
            {
                if (TheReport.ExtraFilter.DataName.Equals(CValueDefinitions.TransactionDate))
                { // Report date
                    if (TheReport.ExtraFilter.FilterCriterion != null)
                    {
                        if (TheReport.ExtraFilter.FilterCriterion.Kind == Filter.T_FILTER_KIND.FK_DATE)
                        {
                            // The "as" cast yields null if the criterion is not a FilterDate;
                            // DebtorsReportData then treats a null filter as matching every date.
                            ReportDateFilter = TheReport.ExtraFilter.FilterCriterion as FilterDate;
                        }
                    } //end if FilterCriterion != null
                } //end if TransactionDate
            } //end if ExtraFilter != null

            // Get a new DebtorsReportData, this also filters the data
            DebtorsReportData TheData = new DebtorsReportData(DataAccess, TheReport, ReportDateFilter);
            if (TheReport.SortingNeeded)
            {
                // Sort before grouping, because ReportGroups relies on the data already being in
                // order.
                GenericComparer<InterfaceReportColumnData> IComparer = new GenericComparer<InterfaceReportColumnData>
                    (TheReport.Columns.Columns, true);
                TheData.Sort(IComparer);
            } //end if Sorting needed

            // Then arrange into the groups, data already sorted
            ReportGroups TheGroups = new ReportGroups(TheReport, TheData);
            if (TheReport.CollapseGroupIndicated)
            {
                // After collapsing, the sort is repeated on the first group only, with the second
                // comparer argument set to false rather than true.
                SortedInvoiceReportData.CollapseGroups(TheGroups, DataAccess);
                if (TheReport.SortingNeeded)
                {
                    // Collapsing can leave no groups, so index 0 is read only when at least one
                    // group exists.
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

    } //end SortedDebtorsReportData
} //namespace WeltaNo
