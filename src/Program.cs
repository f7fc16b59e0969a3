/*
 * Builds one window that pairs the report view with a column of command buttons, and runs it until
 * the window is closed. One data access object is made first and shared by the default
 * definitions, the reports manager and the customisation dialog, so all of them work over the same
 * opened file. The buttons start disabled and follow the selected report through
 * SelectedReportChanged. The report view is initialised only in the form's Load handler, and
 * closing is cancelled whenever the view refuses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SliQDataInterface;

namespace WeltaNo
{
    /// <summary>
    /// Starts the reports screen over one company data file.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Opens the data file named on the command line (company.xml when none is named) and shows
        /// the reports with their commands beside them.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only the first argument is used; any further arguments are ignored.
            CDataAccess DataAccess = new CDataAccess(args.Length > 0 ? args[0] : "company.xml");
            DefaultReportDefinitions Defaults = new DefaultReportDefinitions(DataAccess);
            ReportsManager Manager = new ReportsManager(DataAccess, Defaults);

            Form MainForm = new Form { Text = "Reports", Size = new Size(1000, 700), StartPosition = FormStartPosition.CenterScreen };
            ReportControl Reports = new ReportControl { Dock = DockStyle.Fill };
            TaskPanelControl Tasks = new TaskPanelControl { Dock = DockStyle.Right, Width = 150 };

            Button Customise = new Button { Text = "Customise\u2026", Width = 140 };
            Button Copy = new Button { Text = "Copy", Width = 140 };
            Button Delete = new Button { Text = "Delete", Width = 140 };
            Button Restore = new Button { Text = "Restore default", Width = 140 };
            Tasks.ControlsPanel.Controls.AddRange(new Control[] { Customise, Copy, Delete, Restore });

            Customise.Click += delegate
            {
                // Customise is enabled only while Reports.Report is not null, so the dialog always
                // gets a definition here; it opens on the columns page.
                using (FormReportCustomisation Dialog = new FormReportCustomisation(DataAccess, Reports.Report.Definition, ReportDefinitionPropertiesControl.T_MODE.COLUMNS))
                {
                    // Applied edits rebuild the report view. The using block disposes the dialog
                    // once ShowDialog returns.
                    Dialog.PropertiesUpdated += delegate { Reports.Reinitialise(true); };
                    Dialog.ShowDialog(MainForm);
                }
            };
            Copy.Click += delegate { Reports.CopyReport(); };
            Delete.Click += delegate { Reports.DeleteReport(); };
            Restore.Click += delegate { Reports.DefaultReport(); };

            Reports.SelectedReportChanged += delegate
            {
                Customise.Enabled = Copy.Enabled = Restore.Enabled = Reports.Report != null;
                // Delete follows its own rule from the view, so a selected report can be copied
                // yet not deletable.
                Delete.Enabled = Reports.ReportCanBeDeleted;
            };
            Customise.Enabled = Copy.Enabled = Delete.Enabled = Restore.Enabled = false;

            MainForm.Controls.Add(Reports);
            MainForm.Controls.Add(Tasks);
            // The view is given the manager and data only once the form loads, after all controls
            // have been placed.
            MainForm.Load += delegate { Reports.Initialise(Manager, DataAccess); };
            MainForm.FormClosing += delegate (object sender, FormClosingEventArgs e)
            {
                // When the view answers false, the window stays open.
                if (!Reports.OkToClose(true))
                    e.Cancel = true;
            };

            Application.Run(MainForm);
        }
    }
}
