/*
 * Drives FormReportCustomisation over a shown report, as the program's Customise button does. It
 * checks that edits reach the report, its saved definition and its rows, and that this happens
 * only when OK is pressed. The Customise helper opens the dialog, lets each test work its
 * controls, and rebuilds the report only if PropertiesUpdated was raised. ReportControlTests
 * supplies the company file, the opened control, and the search and dialog helpers. The tests
 * share the WinForms collection, so xUnit does not run them in parallel with each other.
 */
using System.Linq;
using System.Windows.Forms;
using ReportLookups;
using SliQDataInterface;
using SliQReportingLibrary;
using Xunit;
using static WeltaNo.Tests.ReportControlTests;

namespace WeltaNo.Tests
{
    /// <summary>
    /// Customising a report through the dialog Program opens, and the names of copies.
    /// </summary>
    [Collection("WinForms")]
    public class CustomisationTests
    {
        /// <summary>
        /// Opens the customisation dialog over the shown report as Program's Customise button does
        /// and works it with Act; returns whether the edits were applied.
        /// </summary>
        private static bool Customise(ReportControl Reports, CDataAccess DataAccess, ReportDefinitionPropertiesControl.T_MODE Mode, System.Action<Form> Act)
        {
            // This is set only by PropertiesUpdated, so a dialog closed without OK leaves it false
            // and the report is not rebuilt.
            bool Applied = false;
            // The using block disposes the form once the dialog has closed, before any rebuild
            // starts.
            using (FormReportCustomisation Form = new FormReportCustomisation(DataAccess, Reports.Report.Definition, Mode))
            {
                Form.PropertiesUpdated += delegate { Applied = true; };
                Dialog(() => Form.ShowDialog(), Act);
            }
            // Program rebuilds from the handler; here it is done once the dialog is closed, when
            // the test's thread can wait for the build.
            if (Applied)
                Built(Reports, () => Reports.Reinitialise(true));
            return Applied;
        }

        /// <summary>
        /// The list row showing the column's title in the given cell.
        /// </summary>
        private static ListViewItem Row(ListView List, ReportColumn Column, int SubItem)
        {
            // First throws when no row shows the title, so a missing column fails here. SubItem is
            // 0 in the column list and 1 in the filter list.
            return List.Items.Cast<ListViewItem>().First(I => I.SubItems[SubItem].Text == Column.Title);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GroupByCustomerAndHideAColumnOnlyOnOk(bool Ok)
        {
            // Each run gets its own company file, because pressing OK saves the definition into
            // it.
            string FileName = Company();
            CDataAccess DataAccess;
            ReportControl Reports = Open(FileName, out DataAccess);
            Select(Reports, SalesByInvoice);
            ReportColumn Customer = Reports.Report.Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(416));
            ReportColumn Reference = Reports.Report.Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22033));

            // With Ok true the OK button is pressed. With Ok false the form is closed, which must
            // raise no PropertiesUpdated, so Customise's result has to equal Ok.
            Assert.Equal(Ok, Customise(Reports, DataAccess, ReportDefinitionPropertiesControl.T_MODE.COLUMNS, Form =>
            {
                ListView Columns = Find<ListView>(Form);
                // The row is selected first, so that the sort combo and the Group by box below act
                // on that column.
                Row(Columns, Customer, 0).Selected = true;
                Find<ComboBox>(Columns.Parent).SelectedIndex = 1;
                Find<CheckBox>(Columns.Parent, C => C.Text == "Group by").Checked = true;
                Row(Columns, Reference, 0).Checked = false;
                if (Ok)
                    Find<Button>(Form, B => B.DialogResult == DialogResult.OK).PerformClick();
                else
                    Form.Close();
            }));

            // The file is read afresh, so the saved definition is checked as well as the one in
            // memory.
            CDataAccess Reread = new CDataAccess(FileName);
            ReportDefinition Saved = new ReportsManager(Reread, new DefaultReportDefinitions(Reread))
                .TheReports.First(R => R.Definition.UniqueID == SalesByInvoice).Definition;
            // Both definitions must agree: grouped and hidden after OK, unchanged after the form
            // is closed.
            foreach (ReportDefinition Definition in new[] { Reports.Report.Definition, Saved })
            {
                Assert.Equal(Ok, Definition.Columns.ColumnWithDataName(Customer.DataName).GroupBy);
                Assert.Equal(!Ok, Definition.Columns.ColumnWithDataName(Reference.DataName).Visible);
            }
            ReportGroups Groups = Shown(Reports);
            if (Ok)
            {
                // Grouping by customer gives one group per customer, in name order.
                Assert.Equal(new[] { "Ashworth", "Beacon" }, Groups.Groups.Select(G => G.Title));
                Assert.Equal(new[] { 2, 1 }, Groups.Groups.Select(G => G.GroupData.Count));
                // The total's position is looked up by its data name, because Totals follows the
                // order of TotalsDataNames.
                int Gross = Groups.Groups[0].TotalsDataNames.IndexOf(EmbeddedResourceLoader.GetString(469));
                Assert.Equal(new decimal?[] { 180.00M, 240.00M }, Groups.Groups.Select(G => G.Totals[Gross]));
            }
            else
                Assert.Single(Groups.Groups);
        }

        [Fact]
        public void PaidFilterSetOnTheFiltersPageReachesTheReport()
        {
            CDataAccess DataAccess;
            ReportControl Reports = Open(Company(), out DataAccess);
            Select(Reports, SalesByInvoice);
            ReportColumn Paid = Reports.Report.Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22012));

            // FILTERS mode opens on the filters page, where the Paid row is found by its title in
            // the list's second cell.
            Assert.True(Customise(Reports, DataAccess, ReportDefinitionPropertiesControl.T_MODE.FILTERS, Form =>
            {
                FilterControl Filters = Find<FilterControl>(Form);
                Row(Find<ListView>(Filters), Paid, 1).Selected = true;
                Find<ComboBox>(Find<FilterPaidControl>(Filters)).SelectedIndex = 2; // "Unpaid"
                Find<Button>(Form, B => B.DialogResult == DialogResult.OK).PerformClick();
            }));

            // Only the unpaid invoices remain after the rebuild that Customise runs.
            Assert.Equal(new[] { "INV-2", "INV-3" }, Numbers(Shown(Reports)));
        }

        [Fact]
        public void EditsThatWouldBreakTheGroupingAreRefused()
        {
            CDataAccess DataAccess;
            ReportControl Reports = Open(Company(), out DataAccess);
            // This standard report already groups by the customer column, as the assertion below
            // requires.
            Select(Reports, EmbeddedResourceLoader.GetString(22055));
            ReportColumn Customer = Reports.Report.Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(416));
            ReportColumn Reference = Reports.Report.Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22033));
            Assert.True(Customer.GroupBy);
            int Refusals = 0;
            // Refused performs one edit and handles the window it opens by counting it and closing
            // it. The edit returns DialogResult.None because it is not itself a dialog call.
            System.Action<System.Action> Refused = Edit => Dialog(() => { Edit(); return DialogResult.None; }, Box => { Refusals++; Box.Close(); });

            Customise(Reports, DataAccess, ReportDefinitionPropertiesControl.T_MODE.COLUMNS, Form =>
            {
                ListView Columns = Find<ListView>(Form);
                ComboBox Sort = Find<ComboBox>(Columns.Parent);
                // Three edits must each be refused: unticking the grouped column, changing its
                // sort while it is selected, and grouping a second column.
                Refused(() => Row(Columns, Customer, 0).Checked = false);
                Row(Columns, Customer, 0).Selected = true;
                Refused(() => Sort.SelectedIndex = 0);
                Row(Columns, Reference, 0).Selected = true;
                Refused(() => Find<CheckBox>(Columns.Parent, C => C.Text == "Group by").Checked = true);
                Find<Button>(Form, B => B.DialogResult == DialogResult.OK).PerformClick();
            });

            // After OK, the grouped column is still shown, still grouped and still ascending, and
            // the other column has not become grouped, so none of the three edits took effect.
            Assert.Equal(3, Refusals);
            Customer = Reports.Report.Definition.Columns.ColumnWithDataName(Customer.DataName);
            Assert.True(Customer.Visible && Customer.GroupBy && Customer.SortDirection == ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);
            Assert.False(Reports.Report.Definition.Columns.ColumnWithDataName(Reference.DataName).GroupBy);
        }

        [Theory]
        [InlineData("Sales", "Sales (1)")]
        [InlineData("Sales (9)", "Sales (10)")]
        [InlineData("Sales ()", "Sales () (1)")]
        public void CopiesAreNumbered(string Title, string Copy)
        {
            // A trailing number in brackets is incremented, so 9 becomes 10 rather than gaining
            // another suffix. Empty brackets hold no number, so " (1)" is appended after them.
            Assert.Equal(Copy, ReportsManager.NextCopiedIteration(Title));
        }
    }
}
