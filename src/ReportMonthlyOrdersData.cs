/*
 * Builds the rows for a monthly orders report by adding up order totals per calendar month. The
 * constructor reads the orders list, keeps the orders that match the report filter and its date
 * period, and adds each one into an OrdersInMonth entry; each month then becomes one row of this
 * list. SortedMonthlyOrdersReportData.SetupData builds that list, optionally sorts it, groups it
 * and may collapse the groups.
 */
using System;
using System.Collections.Generic;
using SliQReportingLibrary;
using SliQDataInterface;
using ReportLookups;

namespace WeltaNo
{
    /// <summary>
    /// Keep a list of the totals per month
    /// </summary>
    public sealed class OrdersInMonth
    {
        /// <summary>
        /// A placeholder until UpdatePerMonthInvoiceList sets it to the first day of the order's
        /// month.
        /// </summary>
        public DateTime MonthStart = DateTime.Today;
        
        public decimal Net = 0.0M;
        
        public decimal Tax = 0.0M;
        
        public decimal Gross = 0.0M;
        
        public OrdersInMonth()
        {
        }
	}
    
    public sealed class MonthlyOrdersReportData : List<InterfaceReportColumnData>
    {
        private List<OrdersInMonth> _listPerMonth = new List<OrdersInMonth>();

        public MonthlyOrdersReportData(CDataAccess DataAccess, ReportDefinition Report)
        {
            SetUpListPerMonth(DataAccess,
                              DataAccess.OrdersDataList,
                              Report);
        }

        private void UpdatePerMonthInvoiceList(CInvoiceData invItem)
        {
            // For example, an order dated 15 March with Total 100 and TotalIncVAT 120 goes to the
            // 1 March entry and adds Net 100, Tax 20 and Gross 120.
            DateTime mStart = new DateTime(invItem.Date.Year, invItem.Date.Month, 1);

            decimal invNet = invItem.Total;
            decimal invGross = invItem.TotalIncVAT;
            decimal invTax = invGross - invNet;

            // A linear search; months are kept in the order they are first seen, not by date.
            foreach(OrdersInMonth mItem in _listPerMonth)
            {
                if (mItem != null)
                {
                    if (mItem.MonthStart.Equals(mStart))
                    {
                        mItem.Net += invNet;
                        mItem.Tax += invTax;
                        mItem.Gross += invGross;
                        return;
                    }
                }
            }
            // add a new one
            OrdersInMonth nItem = new OrdersInMonth();
            {
                nItem.MonthStart = mStart;
                nItem.Net = invNet;
                nItem.Gross = invGross;
                nItem.Tax = invTax;
            }
            _listPerMonth.Add(nItem);
        }

        private void SetUpListPerMonth(CDataAccess DataAccess, CInvoiceDataList Data, ReportDefinition Report)
        {
            // We need a local version
            FilterDate dFilter = new FilterDate();
            // This default is used when the report has no matching extra date filter.
            dFilter.Condition = FilterDate.T_DATE_CONDITION.T_YEAR_TO_DATE; // Default

            if ((Report != null) && (Report.ExtraFilter != null))
            {
                // Only an extra filter on this data name with a date criterion replaces the
                // default. A criterion that is not a FilterDate leaves dFilter null, and the date
                // check below is then skipped.
                if (Report.ExtraFilter.DataName.Equals(EmbeddedResourceLoader.GetString(21970)))
                {
                    if (Report.ExtraFilter.FilterCriterion != null)
                    {
                        if (Report.ExtraFilter.FilterCriterion.Kind == Filter.T_FILTER_KIND.FK_DATE)
                        {
                            dFilter = Report.ExtraFilter.FilterCriterion as FilterDate;
                        }
                    }
                }
            }

            // Orders are read by index, and void orders are skipped before any filter is applied.
            for(int cnt=0; cnt < Data.NumberOfInvoices; ++cnt)
            {
                CInvoiceData invItem = Data.InvoiceAtIndex(cnt);
                if (!invItem.Void)
                {
                    OrderReportColumnData nData = new OrderReportColumnData(DataAccess, invItem);
                    bool matches = true; // default - all match when there is no Report info
                    // Without a report, each non-void order is added as its own row and no month
                    // totals are built, so the final loop adds nothing.
                    if (Report == null)
                    {
                        this.Add(nData);
                    }
                    else
                    {
                        // Orders that fail the report filter or lie outside the date period are
                        // left out of every month total.
                        matches = DataMatchReportFilter.Match(nData, Report);
                        if (matches)
                        {
                            if (dFilter != null)
                            {
                                if (dFilter.DateMatches(invItem.Date) == false)
                                {
                                    continue; // ignore it for total reporting if not matching the date period
                                }
                            }
                            UpdatePerMonthInvoiceList(invItem);
                        }
                    }
                }
            }
            // Now I have the totals I need to update matching rows in Data
            foreach(OrdersInMonth mItem in _listPerMonth)
            {
                // Adds one row per month, in the order the months were first seen.
                Add(new MonthlyOrderReportColumnData(DataAccess, mItem));
            }
        }
	}

    public sealed class SortedMonthlyOrdersReportData 
    {
		public SortedMonthlyOrdersReportData()
		{
		}
        
        /// <summary>
        /// TheReport must not be null, because its properties are read directly here.
        /// </summary>
        public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
        {
            MonthlyOrdersReportData rData = new MonthlyOrdersReportData(DataAccess, TheReport);

            // Sort me if required
            if (TheReport.SortingNeeded)
            {
                GenericComparer<InterfaceReportColumnData> comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
                rData.Sort(comparer);
            }
    
            ReportGroups rGroups = new ReportGroups(TheReport, rData);
    
            // Check the CollapseGroupIndicated flag. If true we need to combine the invoices into
            // One single summary
            if (TheReport.CollapseGroupIndicated)
            {
                SortedInvoiceReportData.CollapseGroups(rGroups, DataAccess);

                // Now we need to re-sort the collapsed group
                if (TheReport.SortingNeeded &&
                    rGroups.Groups.Count > 0)
                {
                    // Only the first group is sorted again after collapsing, and the comparer's
                    // second argument is false here instead of true.
                    GenericComparer<InterfaceReportColumnData> comparer2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
                    rGroups.Groups[0].GroupData.Sort(comparer2);
                }
            }
            return rGroups;
		}
	}
}
