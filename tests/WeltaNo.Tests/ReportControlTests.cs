using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReportLookups;
using SliQDataInterface;
using SliQReportingLibrary;
using Xunit;

namespace WeltaNo.Tests
{
    /// <summary>
    /// The reports screen as Program opens it: the list, the first report built on the worker,
    /// and the copy, delete and restore commands.
    /// </summary>
    [Collection("WinForms")]
    public class ReportControlTests
    {
        /// <summary>
        /// Id of the "Sales by invoice" report.
        /// </summary>
        internal static readonly string SalesByInvoice = EmbeddedResourceLoader.GetString(22021);

        /// <summary>
        /// Customers C1..C3 (C3 buys nothing) and supplier S1; invoices dated from today: I1 paid,
        /// I2 not yet due (240.00), I3 40 days overdue (60.00).
        /// </summary>
        internal static string Company()
        {
            Func<int, string> Day = Days => DateTime.Today.AddDays(Days).ToString("yyyy-MM-dd");
            return TestData.Company(string.Format(
                "<ContactsList><Contact UniqueID='C1' CompanyName='Ashworth' /><Contact UniqueID='C2' CompanyName='Beacon' />" +
                "<Contact UniqueID='C3' CompanyName='Castle' /><Contact UniqueID='S1' Type='T_POTENTIAL' CompanyName='Greenline' /></ContactsList>" +
                "<InvoiceDataList>" +
                "<Invoice UniqueID='I1' Number='INV-1' Date='{0}' DueDate='{1}' CustomerID='C1'><Item Quantity='10' UnitPrice='10' TaxRate='20' /><Payment Date='{1}' Amount='120' /></Invoice>" +
                "<Invoice UniqueID='I2' Number='INV-2' Date='{2}' DueDate='{3}' CustomerID='C2'><Item Quantity='1' UnitPrice='200' TaxRate='20' /></Invoice>" +
                "<Invoice UniqueID='I3' Number='INV-3' Date='{4}' DueDate='{5}' CustomerID='C1'><Item Quantity='5' UnitPrice='10' TaxRate='20' /></Invoice>" +
                "</InvoiceDataList>", Day(-60), Day(-30), Day(-20), Day(10), Day(-45), Day(-40)));
        }

        /// <summary>
        /// A ReportControl in a shown window, initialised on the file as Program does, with its
        /// first build done.
        /// </summary>
        internal static ReportControl Open(string FileName, out CDataAccess DataAccess)
        {
            CDataAccess Data = DataAccess = new CDataAccess(FileName);
            ReportsManager Manager = new ReportsManager(Data, new DefaultReportDefinitions(Data));
            ReportControl Reports = new ReportControl { Dock = DockStyle.Fill };
            Window(Reports);
            Built(Reports, () => Reports.Initialise(Manager, Data));
            return Reports;
        }

        /// <summary>
        /// Shows the control in a new window.
        /// </summary>
        internal static void Window(Control Content)
        {
            Form Host = new Form { Size = new System.Drawing.Size(1000, 700) };
            Host.Controls.Add(Content);
            Host.Show();
        }

        /// <summary>
        /// Selects, as a click in the list would, the report with the given id and waits for its build.
        /// </summary>
        internal static void Select(ReportControl Reports, string UniqueID)
        {
            ListBox List = Find<ListBox>(Reports);
            Built(Reports, () => List.SelectedItem = List.Items.Cast<SliQReport>().First(R => R.Definition.UniqueID == UniqueID));
        }

        /// <summary>
        /// Opens a modal dialog with Show and, once it is up, works it with Act.
        /// </summary>
        internal static DialogResult Dialog(Func<DialogResult> Show, Action<Form> Act)
        {
            Form[] Before = Application.OpenForms.Cast<Form>().ToArray();
            using (System.Windows.Forms.Timer Tick = new System.Windows.Forms.Timer { Interval = 20 })
            {
                Tick.Tick += delegate
                {
                    Form Up = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Modal && F.Visible && !Before.Contains(F));
                    if (Up != null)
                    {
                        Tick.Stop();
                        Act(Up);
                    }
                };
                Tick.Start();
                return Show();
            }
        }

        /// <summary>
        /// Runs the report worker's completions when Pump runs them, on the test's thread. (Mono's
        /// WinForms context posts to the thread that first made a control, maybe another test's.)
        /// </summary>
        private sealed class PumpContext : SynchronizationContext
        {
            internal readonly ConcurrentQueue<Action> Posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback Callback, object State)
            {
                Posted.Enqueue(() => Callback(State));
            }
        }

        private static readonly PumpContext Worker = new PumpContext();

        /// <summary>
        /// Runs the action, then pumps the messages until the control has finished a build.
        /// </summary>
        internal static void Built(ReportControl Reports, Action Act)
        {
            bool Done = false;
            ReportControl.SelectedReportChangedHandler Handler = delegate { Done = true; };
            Reports.SelectedReportChanged += Handler;
            // Every control made sets WinForms' context again, so the worker's is set just before.
            SynchronizationContext.SetSynchronizationContext(Worker);
            Act();
            Pump(() => Done);
            Reports.SelectedReportChanged -= Handler;
        }

        /// <summary>
        /// Pumps the messages until the condition holds (fails after 20 seconds).
        /// </summary>
        internal static void Pump(Func<bool> Condition)
        {
            DateTime End = DateTime.Now.AddSeconds(20);
            while (!Condition())
            {
                Assert.True(DateTime.Now < End, "timed out");
                Application.DoEvents();
                Action Work;
                while (Worker.Posted.TryDequeue(out Work))
                    Work();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// The groups the report panel shows (the panel keeps them private).
        /// </summary>
        internal static ReportGroups Shown(ReportControl Reports)
        {
            BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            object Panel = typeof(ReportControl).GetField("p_DBLayoutPanel1", Private).GetValue(Reports);
            return (ReportGroups)typeof(ReportPaintControl).GetField("m_Groups", Private).GetValue(Panel);
        }

        /// <summary>
        /// The first descendant control of type T that satisfies the condition.
        /// </summary>
        internal static T Find<T>(Control Root, Func<T, bool> Condition = null) where T : Control
        {
            foreach (Control Child in Root.Controls)
            {
                if (Child is T && (Condition == null || Condition((T)Child)))
                    return (T)Child;
                T Found = Find(Child, Condition);
                if (Found != null)
                    return Found;
            }
            return null;
        }

        /// <summary>
        /// The invoice numbers of the rows in the groups.
        /// </summary>
        internal static string[] Numbers(ReportGroups Groups)
        {
            return Groups.Groups.SelectMany(G => G.GroupData).Select(R => (string)R.DataForName(EmbeddedResourceLoader.GetString(22024))).OrderBy(N => N).ToArray();
        }

        /// <summary>
        /// The reports listed on the screen, as titles.
        /// </summary>
        internal static List<string> Titles(ReportControl Reports)
        {
            return Find<ListBox>(Reports).Items.Cast<SliQReport>().Select(R => R.Definition.Title).ToList();
        }

        [Fact]
        public void StartListsTheReportsAndShowsTheFirst()
        {
            ReportControl Reports = Open(Company(), out _);

            Assert.Equal(27, Titles(Reports).Count);
            Assert.Equal(ReportDefinition.T_REPORT_DATA_TYPE.RDT_AGED_DEBTORS, Reports.Report.Definition.ReportDataType);
            ReportGroups Groups = Shown(Reports);
            Assert.Same(Reports.Report.Definition, Groups.Definition);
            Assert.Single(Groups.Groups);
            Assert.Equal(new[] { "Ashworth", "Beacon", "Castle" }, Groups.Groups[0].GroupData.Select(R => R.DataForName(EmbeddedResourceLoader.GetString(416))));
            Assert.Equal(300.00M, Groups.Totals[Groups.TotalsDataNames.IndexOf(EmbeddedResourceLoader.GetString(22873))]);
        }

        [Fact]
        public void CopyAndDeleteKeepTheListAndTheFileInStep()
        {
            string FileName = Company();
            ReportControl Reports = Open(FileName, out _);
            SliQReport Standard = Reports.Report;
            string Title = Standard.Definition.Title;
            ListBox List = Find<ListBox>(Reports);
            Assert.False(Reports.ReportCanBeDeleted);
            Assert.False(Reports.DeleteReport());

            Built(Reports, () => Assert.True(Reports.CopyReport()));
            Assert.Equal(Title + " (1)", Reports.Report.Definition.Title);
            Assert.True(Reports.ReportCanBeDeleted);
            Built(Reports, () => Assert.True(Reports.DeleteReport()));
            Assert.Equal(27, List.Items.Count);
            // The deleted copy's title is free again; a title in use moves the copy to the next number.
            Built(Reports, () => List.SelectedItem = Standard);
            Built(Reports, () => Reports.CopyReport());
            Built(Reports, () => List.SelectedItem = Standard);
            Built(Reports, () => Reports.CopyReport());
            Assert.Equal(Title + " (2)", Reports.Report.Definition.Title);
            Built(Reports, () => Reports.DeleteReport());

            List<string> Reopened = Titles(Open(FileName, out _));
            Assert.Equal(28, Reopened.Count);
            Assert.Contains(Title + " (1)", Reopened);
            Assert.DoesNotContain(Title + " (2)", Reopened);
        }

        [Fact]
        public void DeleteTakesTheShownReportWhileAnotherIsBuilt()
        {
            string FileName = Company();
            ReportControl Reports = Open(FileName, out _);
            ListBox List = Find<ListBox>(Reports);
            Built(Reports, () => Reports.CopyReport());
            string Copy = Reports.Report.Definition.Title;
            SliQReport Other = List.Items.Cast<SliQReport>().First(R => R.Definition.UniqueID == SalesByInvoice);
            // Another report is picked and, before it is built, the copy still shown is deleted
            // with unsaved changes.
            Built(Reports, () =>
            {
                List.SelectedItem = Other;
                Reports.Dirty = true;
                Assert.True(Reports.DeleteReport());
            });

            Assert.Contains(Other.Definition.Title, Titles(Reports));
            Assert.DoesNotContain(Copy, Titles(Reports));
            Assert.DoesNotContain(Copy, Titles(Open(FileName, out _)));
        }

        [Fact]
        public void ChangesAreSavedToTheCompanyTheyWereMadeIn()
        {
            string First = Company(), Second = Company();
            ReportControl Reports = Open(First, out _);
            Reports.Report.Definition.Title = "Mine";
            Reports.Dirty = true;
            CDataAccess Data = new CDataAccess(Second);
            Built(Reports, () => Reports.Initialise(new ReportsManager(Data, new DefaultReportDefinitions(Data)), Data));

            Assert.Contains("Mine", Titles(Open(First, out _)));
            Assert.DoesNotContain("Mine", Titles(Open(Second, out _)));
        }

        [Fact]
        public void RestoreGivesBackTheShippedReport()
        {
            string FileName = Company();
            ReportControl Reports = Open(FileName, out _);
            string Title = Reports.Report.Definition.Title;
            string Balance = EmbeddedResourceLoader.GetString(22873);
            for (int Pass = 0; Pass < 2; Pass++)
            {
                // Edited as the customisation dialog leaves it; the second pass shows the restored
                // definition is the report's own, not the shipped one.
                Reports.Report.Definition.Title = "Mine";
                Reports.Report.Definition.Columns.ColumnWithDataName(Balance).Visible = false;
                Built(Reports, () => Reports.Reinitialise(true));
                Assert.Contains("Mine", Titles(Open(FileName, out _)));

                Built(Reports, () => Assert.True(Reports.DefaultReport()));
                Assert.Equal(Title, Reports.Report.Definition.Title);
                Assert.True(Shown(Reports).Definition.Columns.ColumnWithDataName(Balance).Visible);
            }
            ReportControl Reopened = Open(FileName, out _);
            Assert.Equal(Title, Reopened.Report.Definition.Title);
            Assert.True(Reopened.Report.Definition.Columns.ColumnWithDataName(Balance).Visible);
            Assert.DoesNotContain("Mine", Titles(Reopened));
        }
    }
}
