/*
 * Tests the rules that report rows depend on, then runs standard reports against the sample
 * company. The date theory builds each test date from an anchor and a day offset. The paid,
 * contact, sorting and grouping tests use helpers on InvoiceReportsTests. Those helpers build
 * report groups for a report given by resource number, optionally changing its definition first,
 * and read a column or totals out of the result. The last test seeds the sample company's reports
 * through ReportsManager and fetches each report's rows through a ReportControl.
 */
using System;
using System.Linq;
using ReportLookups;
using SliQDataInterface;
using SliQReportingLibrary;
using Xunit;

namespace WeltaNo.Tests
{
    /// <summary>
    /// The rules the report rows rest on: date conditions, filters, sorting, grouping and totals;
    /// and the reports on the sample company.
    /// </summary>
    [Collection("WinForms")]
    public class ReportEngineTests
    {
        /// <summary>
        /// Worked case: DATE_BETWEEN with Days -10 gives today -10 at 13:00, which lies inside the
        /// range, so the start day is inclusive. With -11 the date falls before the range and does
        /// not match.
        /// </summary>
        [Theory]
        // Anchor 0 = today, 1 = 1 January of this year, 2 = first of this month; the date is
        // anchor + Days at 13:00. 'Between' runs from today -10 to today -5 ('on', 'before' and
        // 'after' use the -5).
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_CONDITION_ANY, 0, -400, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_TODAY, 0, 0, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_TODAY, 0, -1, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_ON, 0, -5, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_ON, 0, -10, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_BEFORE, 0, -6, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_BEFORE, 0, -5, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_AFTER, 0, -4, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_AFTER, 0, -5, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_BETWEEN, 0, -10, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_BETWEEN, 0, -5, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_BETWEEN, 0, -11, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_BETWEEN, 0, -4, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_OVERDUE, 0, -1, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_OVERDUE, 0, 0, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_CURRENT_UNPAID, 0, 0, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_CURRENT_UNPAID, 0, -1, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_ANY_UNPAID, 0, -400, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_NOT_DUE, 0, 0, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.DATE_NOT_DUE, 0, 1, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.T_YEAR_TO_DATE, 1, 0, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.T_YEAR_TO_DATE, 1, -1, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.T_YEAR_TO_DATE, 0, 1, false)]
        [InlineData(FilterDate.T_DATE_CONDITION.ThisMonth, 2, 0, true)]
        [InlineData(FilterDate.T_DATE_CONDITION.ThisMonth, 2, -1, false)]
        public void DateConditionsMatchTheirDates(FilterDate.T_DATE_CONDITION Condition, int Anchor, int Days, bool Expected)
        {
            // DateTime.Today is read only once, so the anchors and the filter's range all come
            // from the same day.
            DateTime Today = DateTime.Today;
            DateTime[] Anchors = { Today, new DateTime(Today.Year, 1, 1), new DateTime(Today.Year, Today.Month, 1) };
            FilterDate Filter = new FilterDate();
            // Every case receives the same -10 to -5 range. DATE_TODAY and T_YEAR_TO_DATE still
            // match dates outside it, so those conditions do not use the range.
            Filter.SetConditionAndDates(Condition, Today.AddDays(-10), Today.AddDays(-5));

            // The 13:00 hour shows that matching works on calendar days: DATE_ON with -5 at 13:00
            // still matches, while DATE_BEFORE with -5 does not.
            Assert.Equal(Expected, Filter.DateMatches(Anchors[Anchor].AddDays(Days).AddHours(13)));
        }

        [Theory]
        [InlineData(FilterPaid.T_PAID_CONDITION.PC_PAID, new[] { "INV-1", "CN-1" })]
        [InlineData(FilterPaid.T_PAID_CONDITION.PC_UNPAID, new[] { "INV-2", "INV-3" })]
        public void PaidFilterKeepsPaidOrUnpaidInvoices(FilterPaid.T_PAID_CONDITION Condition, string[] Numbers)
        {
            // Build takes a report's resource number and an action that changes its definition
            // before the rows are built. Here the action sets the paid condition on the tertiary
            // filter column.
            ReportGroups Groups = InvoiceReportsTests.Build(22021, Definition =>
                ((FilterPaid)Definition.TertiaryFilterColumn.FilterCriterion).Condition = Condition);

            // Column reads the values in the column named by resource 22024, in row order, so the
            // expected arrays also fix the order.
            Assert.Equal(Numbers, InvoiceReportsTests.Column(Groups, 22024));
        }

        [Fact]
        public void ContactFilterKeepsTheChosenCustomers()
        {
            // Adding a single name to the primary filter's contacts keeps only that customer's
            // rows.
            ReportGroups Groups = InvoiceReportsTests.Build(22021, Definition =>
                ((FilterContact)Definition.PrimaryFilterColumn.FilterCriterion).Contacts.Add("Beacon"));

            Assert.Equal(new[] { "INV-2", "CN-1" }, InvoiceReportsTests.Column(Groups, 22024));
        }

        [Fact]
        public void SalesByDueDateSortsByDueDateThenReference()
        {
            // No action is given, so the report runs with its default definition and its default
            // sort.
            ReportGroups Groups = InvoiceReportsTests.Build(22052);

            // INV-1 and INV-3 are due the same day; INV-3's reference comes first.
            Assert.Equal(new[] { "INV-3", "INV-1", "CN-1", "INV-2" }, InvoiceReportsTests.Column(Groups, 22024));
        }

        [Fact]
        public void SalesByCustomerGroupsByCustomerWithGroupAndReportTotals()
        {
            ReportGroups Groups = InvoiceReportsTests.Build(22058);

            // Groups come out ordered by customer title.
            Assert.Equal(new[] { "Ashworth", "Beacon" }, Groups.Groups.Select(G => G.Title));
            Assert.Equal(new[] { "INV-1", "INV-3" }, Groups.Groups[0].GroupData.Select(R => R.DataForName(EmbeddedResourceLoader.GetString(22024))));
            Assert.Equal(new[] { "INV-2", "CN-1" }, Groups.Groups[1].GroupData.Select(R => R.DataForName(EmbeddedResourceLoader.GetString(22024))));
            // The group totals 180 and 210 add up to 390, the report total checked below. The
            // column named by resource 452 is totalled per group as well.
            Assert.Equal(new decimal?[] { 180, 210 }, Groups.Groups.Select(G => InvoiceReportsTests.GroupTotal(G, 469)));
            Assert.Equal(new decimal?[] { 150, 175 }, Groups.Groups.Select(G => InvoiceReportsTests.GroupTotal(G, 452)));
            Assert.Equal(390.0M, InvoiceReportsTests.Total(Groups, 469));
        }

        [Fact]
        public void InvoiceQuoteOrderCustomerPaymentAndDebtorReportsShowRowsOnTheSample()
        {
            // The test works on a copy, so seeding reports never writes to the repository's sample
            // file.
            CDataAccess DataAccess = new CDataAccess(TestData.CopyOfSample());
            ReportsManager Manager = new ReportsManager(DataAccess, new DefaultReportDefinitions(DataAccess));
            ReportControl Control = new ReportControl();
            // The control is initialised with the manager and the data access before it is asked
            // for any report's data.
            Control.Initialise(Manager, DataAccess);

            // These are the unique IDs, given as resource numbers, of the reports expected to
            // produce rows on the sample.
            int[] Reports = { 22021, 22052, 22055, 22058, 22061, 22064, 22811, 22656, 22067, 22070, 22073, 22091, 22142, 22241, 22863, 22868 };
            foreach (int ReportID in Reports)
            {
                // Single also fails if the seeded reports hold this ID twice or not at all.
                SliQReport Report = Manager.TheReports.Single(R => R.Definition.UniqueID == EmbeddedResourceLoader.GetString(ReportID));
                ReportGroups Groups = Control.DataForReport(Report);
                // The report title is the assertion message, so a failure names the report that
                // came back empty.
                Assert.True(InvoiceReportsTests.Rows(Groups).Count > 0, Report.Definition.Title);
                // Every row has a customer or supplier name.
                int NameColumn = ReportID == 22073 || ReportID == 22091 ? 1225 : 416;
                // The "as string" cast turns a value that is not a string into null, so such a
                // value also fails the check.
                Assert.All(InvoiceReportsTests.Column(Groups, NameColumn), Name => Assert.False(string.IsNullOrEmpty(Name as string), Report.Definition.Title));
            }
        }
    }
}
