/*
 * Checks how ReportsManager seeds report definitions into a company file, how it merges a stored
 * definition with its default, and how a definition survives conversion to text and back. Each
 * test uses a fresh temporary file from TestData. Building a ReportsManager through the Manager
 * helper writes the standard reports into that file. A later CDataAccess on the same path then
 * rereads what was saved. The merge test saves an altered definition before any manager is built,
 * so the manager meets a stored report that differs from its default.
 */
using System;
using System.IO;
using System.Linq;
using ReportLookups;
using SliQDataInterface;
using SliQReportingLibrary;
using Xunit;

namespace WeltaNo.Tests
{
    /// <summary>
    /// The report definitions stored in the company file: seeding, merging with the defaults and
    /// their text form.
    /// </summary>
    public class ReportDefinitionTests
    {
        /// <summary>
        /// The manager and the default definitions it works with share one CDataAccess on the file.
        /// </summary>
        private static ReportsManager Manager(string FileName)
        {
            CDataAccess DataAccess = new CDataAccess(FileName);
            return new ReportsManager(DataAccess, new DefaultReportDefinitions(DataAccess));
        }

        [Fact]
        public void NewFileReceivesTheStandardReportsOnce()
        {
            string FileName = TestData.NewFileName();
            ReportsManager First = Manager(FileName);
            // The bytes written by the first manager are kept so that building a second manager
            // can be shown to leave the file as it was.
            byte[] Written = File.ReadAllBytes(FileName);

            // This manager opens a file that is already seeded, so it must not add the standard
            // reports again.
            ReportsManager Second = Manager(FileName);

            Assert.Equal(27, First.TheReports.Count);
            // Distinct unique IDs rule out the same standard report being seeded twice.
            Assert.Equal(27, First.TheReports.Select(R => R.Definition.UniqueID).Distinct().Count());
            Assert.All(First.TheReports, R => Assert.True(R.Definition.StandardReport));
            // A fresh CDataAccess rereads the file, so this counts what was saved rather than what
            // the manager holds in memory.
            Assert.Equal(27, new CDataAccess(FileName).DatabaseReports.Count);
            // Equal bytes show that the second manager either wrote nothing or rewrote exactly the
            // same content.
            Assert.Equal(Written, File.ReadAllBytes(FileName));
            // Both managers must list the same reports in the same order.
            Assert.Equal(First.TheReports.Select(R => R.Definition.UniqueID), Second.TheReports.Select(R => R.Definition.UniqueID));
        }

        [Fact]
        public void StoredReportThatDiffersFromItsDefaultIsMerged()
        {
            // A stored Sales by invoice, retitled by the user, with the tax column gone and the
            // net column hidden.
            string FileName = TestData.NewFileName();
            CDataAccess DataAccess = new CDataAccess(FileName);
            ReportDefinition Stored = new DefaultReportDefinitions(DataAccess).SalesByInvoiceReportDefinition;
            Stored.Title = "My sales";
            Stored.Columns.Columns.Remove(Stored.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(284)));
            Stored.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(452)).Visible = false;
            // The altered definition is saved through CDataAccess directly, before any manager has
            // touched the file.
            DataAccess.SaveReport(new SliQReport(Stored).DBReport);

            // Only the side effect matters: building the manager merges the stored report with its
            // default, which the reread below checks.
            Manager(FileName);

            CDataAccess Reread = new CDataAccess(FileName);
            // The count is still 27, so the stored report takes the place of its standard report
            // instead of being added as an extra.
            Assert.Equal(27, Reread.DatabaseReports.Count);
            ReportDefinition Merged = SliQReport.ReportWithUniqueID(SliQReport.FromDatabaseReports(Reread.DatabaseReports), EmbeddedResourceLoader.GetString(22021)).Definition;
            ReportDefinition Default = new DefaultReportDefinitions(Reread).SalesByInvoiceReportDefinition;
            Assert.Equal("My sales", Merged.Title);
            // A set match with the default's columns means the column removed before saving has
            // come back.
            Assert.True(Merged.Columns.SetMatch(Default.Columns));
            // The restored column comes back hidden, and the column the user hid stays hidden.
            Assert.False(Merged.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(284)).Visible);
            Assert.False(Merged.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(452)).Visible);
            // The column named by resource 469 stays visible, so the merge does not simply hide
            // every column.
            Assert.True(Merged.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(469)).Visible);
            // The primary filter data name matches the one the test expects after the merge.
            Assert.Equal(EmbeddedResourceLoader.GetString(416), Merged.PrimaryFilterDataName);
        }

        [Fact]
        public void DefinitionWithFiltersRoundTripsThroughItsText()
        {
            CDataAccess DataAccess = new CDataAccess(TestData.NewFileName());
            DefaultReportDefinitions Defaults = new DefaultReportDefinitions(DataAccess);
            ReportDefinition Definition = Defaults.OverdueInvoicesReportDefinition;
            // Several filter kinds are set before conversion: a contact list, a date range on the
            // primary filter column, a paid condition, a decimal threshold, and an extra filter.
            FilterContact Contacts = new FilterContact(Filter.T_FILTER_KIND.FT_CONTACT);
            Contacts.Contacts.AddRange(new[] { "Beacon", "Castle" });
            Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(416)).FilterCriterion = Contacts;
            ((FilterDate)Definition.PrimaryFilterColumn.FilterCriterion).SetConditionAndDates(FilterDate.T_DATE_CONDITION.DATE_BETWEEN, new DateTime(2026, 1, 2), new DateTime(2026, 3, 4));
            FilterPaid Paid = new FilterPaid();
            Paid.Condition = FilterPaid.T_PAID_CONDITION.PC_UNPAID;
            Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22012)).FilterCriterion = Paid;
            FilterDecimal Outstanding = new FilterDecimal();
            Outstanding.Condition = FilterDecimal.T_DECIMAL_CONDITION.DC_GREATER_THAN;
            Outstanding.Value = 12.5M;
            Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(697)).FilterCriterion = Outstanding;
            // The extra filter is taken from the debtor definition, so its data name is checked
            // after reading.
            Definition.ExtraFilter = Defaults.DebtorReportDefinition.ExtraFilter;

            string Text = SliQReport.ReportToString(Definition);
            ReportDefinition Read = SliQReport.ReportFromString(Text);

            // Converting the read definition back gives identical text, so one round trip loses
            // and reorders nothing.
            Assert.Equal(Text, SliQReport.ReportToString(Read));
            Assert.Equal(Definition.Title, Read.Title);
            Assert.Equal(Definition.Columns.Columns.Select(C => C.DataName), Read.Columns.Columns.Select(C => C.DataName));
            // Each number names a column whose filter is compared. The number is passed as the
            // assertion message, so a failure shows which column it was.
            foreach (int Name in new[] { 416, 306, 22012, 697, 1154 })
            {
                Filter Written = Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(Name)).FilterCriterion;
                // FilterMatches compares the filter that was written with the one rebuilt from the
                // text.
                Assert.True(Written.FilterMatches(Read.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(Name)).FilterCriterion), Name.ToString());
            }
            Assert.True(Definition.ExtraFilter.FilterCriterion.FilterMatches(Read.ExtraFilter.FilterCriterion));
            Assert.Equal(EmbeddedResourceLoader.GetString(21989), Read.ExtraFilter.DataName);
        }
    }
}
