/*
 * A user control that lists the manager's reports and shows the selected one, with up to three
 * filter controls above the painted report. Initialise fills the list; each selection change runs
 * BuildAndShowReport, which first saves the shown report if it is dirty and then starts a
 * BackgroundWorker that calls DataForReport off the UI thread. BuildReportCompleted hands the
 * resulting ReportGroups to the paint control, records the shown report in m_Report, sets up the
 * filters and raises SelectedReportChanged. The copy, delete and default actions change the
 * manager's list and the data store, then select a list entry or rebuild so the view follows.
 * m_Report is set only when a build completes, so during a build it can still name the previous
 * report.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using SliQReportingLibrary;
using TaskPanelLibrary;
using SliQDataInterface;

namespace WeltaNo
{
    public sealed partial class ReportControl : UserControl, InterfaceEditView
    {
        #region Event And Delegate
        // Define the delegate (=method type) for the event:
        public delegate void SelectedReportChangedHandler(object sender);
        #endregion

        #region Variables
        /// <summary>
        /// The report whose data was last built and shown. It is assigned only in
        /// BuildReportCompleted and cleared by DeleteReport, so it can differ from the list's
        /// selected item while a build is running.
        /// </summary>
        private SliQReport m_Report;
        public SliQReport Report { get { return m_Report; } }

        /// <summary>
        /// Both are set by Initialise. Copy, delete and default all check m_Report first, and
        /// m_Report is only set by a build started from the list that Initialise fills.
        /// </summary>
        private ReportsManager m_Manager = null;
        private CDataAccess m_DataAccess = null;

        /// <summary>
        /// The worker for the current build. Each BuildAndShowReport call detaches the previous
        /// worker and creates a new one.
        /// </summary>
        private BackgroundWorker m_Worker = null;
        /// <summary>
        /// Set true on the worker thread when a build starts. Set false when a build completes or
        /// is replaced. OkToClose polls it.
        /// </summary>
        private Boolean m_Busy = false;

        // Define the event:
        public event SelectedReportChangedHandler SelectedReportChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the designer controls are created here. The list stays empty and nothing is built
        /// until Initialise runs.
        /// </summary>
        public ReportControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Getters / Setters
        /// <summary>
        /// Forwards to the paint control's flag. UpdateSelectedReport saves the shown report
        /// whenever this is true.
        /// </summary>
        public bool Dirty { get { return this.p_DBLayoutPanel1.Dirty; } set { this.p_DBLayoutPanel1.Dirty = value; } }
        #endregion

        #region Functions

        // ================================================================
        public Boolean CopyReport()
        {
            // Copies the last shown report, not necessarily the highlighted list entry. Returns
            // false when no report has been shown yet.
            if (m_Report != null)
            {
                // Get tables report definition
                DatabaseReportDefinition DBDef = new DatabaseReportDefinition();
                // The new SliQReport is built from a fresh DatabaseReportDefinition that holds the
                // shown report's stored definition. It then gets its own UniqueID.
                DBDef.Definition = m_Report.DBReport.Definition;
                // Create new Copy
                SliQReport NewReport = new SliQReport(DBDef);
                // Change iteration
                NewReport.Definition.UniqueID = Guid.NewGuid().ToString();
                // Copies are never standard, so ReportCanBeDeleted and DeleteReport accept them.
                NewReport.Definition.StandardReport = false;
                NewReport.Definition.Title = ReportsManager.NextCopiedIteration(NewReport.Definition.Title);
                // Title search: NextCopiedIteration is applied once, then again after every pass
                // that finds an existing report with an equal title (case-sensitive Equals).
                // Example: if the first two generated titles already exist, passes 1 and 2 each
                // find a match and pass 3 finds none, so NextCopiedIteration runs three times in
                // total.
                Boolean Done = false;
                while (!Done)
                {
                    Done = true;
                    foreach (SliQReport Report in m_Manager.TheReports)
                    {
                        if (Report.Definition.Title.Equals(NewReport.Definition.Title))
                        {
                            Done = false;
                            break;
                        }
                    }
                    if (!Done)
                    {
                        NewReport.Definition.Title = ReportsManager.NextCopiedIteration(NewReport.Definition.Title);
                    }
                }
                // Save it
                m_DataAccess.SaveReport(NewReport.DBReport);
                // Add it to the list
                m_Manager.TheReports.Add(NewReport);
                // The list is sorted, so the copy's position is looked up with IndexOf. Selecting
                // it raises SelectedIndexChanged, which saves any dirty changes to the old report
                // and builds the copy.
                listReports.Items.Add(NewReport);
                int Index = listReports.Items.IndexOf(NewReport);
                if (Index != -1)
                {
                    listReports.SelectedIndex = Index;
                }
                return true;
            }
            return false;
        }
        // ================================================================
        public Boolean ReportCanBeDeleted
        {
            get
            {
                if (m_Report != null)
                {
                    // Standard reports are protected. With nothing shown, the answer is false.
                    return !m_Report.Definition.StandardReport;
                }
                return false;
            }
        }
        // ================================================================
        public Boolean DeleteReport()
        {
            if (m_Report != null)
            {
                // Returns false and changes nothing when no report is shown or the shown report is
                // standard.
                if (!m_Report.Definition.StandardReport)
                {
                    // Delete it
                    m_DataAccess.DeleteReport(m_Report.DBReport);
                    m_Manager.TheReports.Remove(m_Report);
                    // Remove it from the list
                    int SelectedIndex = listReports.Items.IndexOf(m_Report);
                    listReports.SuspendLayout();
                    // Detaching the handler keeps the removal itself from starting a rebuild. A
                    // selection is made again below with the handler attached.
                    listReports.SelectedIndexChanged -= new EventHandler(ChangedSelectedReport);
                    listReports.Items.Remove(m_Report);
                    listReports.SelectedIndexChanged += new EventHandler(ChangedSelectedReport);
                    // Cleared so the next rebuild does not save the deleted report back.
                    m_Report = null;
                    // Example with 5 entries: deleting index 1 leaves 4 and reselects index 1, the
                    // following report. Deleting index 4 leaves 4, and 4 < 4 fails, so index 3,
                    // the new last entry, is selected.
                    if (SelectedIndex < listReports.Items.Count)
                    {
                        listReports.SelectedIndex = SelectedIndex;
                    }
                    else
                    {
                        if (listReports.Items.Count != 0)
                        {
                            listReports.SelectedIndex = listReports.Items.Count - 1;
                        }
                        else
                        {
                            // The list is now empty, so no rebuild runs and nothing else raises
                            // the event; it is raised here.
                            if (SelectedReportChanged != null)
                            {
                                SelectedReportChanged(this);
                            }
                        }
                    }
                    listReports.ResumeLayout();
                    return true;
                }
            }
            return false;
        }
        // ================================================================
        public Boolean DefaultReport()
        {
            if (m_Report != null)
            {
                // The manager supplies the default definition for this report. Null means there is
                // none, and the method returns false without saving.
                ReportDefinition Def = m_Manager.DefaultReport(m_Report.Definition);
                if (Def != null)
                {
                    // The shown report takes a clone of the default definition. The report is
                    // saved, then rebuilt through Reinitialise(true).
                    m_Report.Definition = Def.ClonedReport();
                    m_DataAccess.SaveReport(m_Report.DBReport);
                    Reinitialise(true);
                    return true;
                }
            }
            return false;
        }
        // ================================================================
        public void Reinitialise(Boolean RebuildData)
        {
            // The list entry is only touched when the shown report is still the selected item. The
            // handler is detached around the remove and insert so that this refresh starts no
            // rebuild.
            if (m_Report != null)
            {
                if (listReports.SelectedItem != null)
                {
                    if (listReports.SelectedItem == m_Report)
                    {
                        int SelectedIndex = listReports.SelectedIndex;
                        listReports.SuspendLayout();
                        listReports.SelectedIndexChanged -= new EventHandler(ChangedSelectedReport);
                        listReports.Items.RemoveAt(listReports.SelectedIndex);
                        listReports.Items.Insert(SelectedIndex, m_Report);
                        listReports.SelectedItem = m_Report;
                        listReports.SelectedIndexChanged += new EventHandler(ChangedSelectedReport);
                        listReports.ResumeLayout();
                    }
                }
            }
            // Marking the report dirty means the next UpdateSelectedReport call saves it. With
            // RebuildData true, that happens at once, because BuildAndShowReport begins by calling
            // UpdateSelectedReport.
            p_DBLayoutPanel1.Dirty = true;
            if (RebuildData)
            {
                BuildAndShowReport();
            }
            else
            {
                // Without a rebuild, the paint control only re-lays out the data it already holds.
                p_DBLayoutPanel1.Reinitialise();
            }
            this.p_DBLayoutPanel1.Invalidate();
        }
        // ================================================================
        public void Initialise(ReportsManager Manager, CDataAccess DataAccess)
        {
            Boolean NewDataAccess = false;
            if (DataAccess != m_DataAccess)
            {
                NewDataAccess = true;
                // The shown report's changes are saved into its own data access first.
                UpdateSelectedReport();
            }
            m_Manager = Manager;
            m_DataAccess = DataAccess;
            // All invoice data is loaded before any build runs, because DataForReport reads
            // InvoiceDataList, QuoteDataList and OrdersDataList from this object.
            m_DataAccess.EnsureAllInvoiceDataLoaded();

            // The list is refilled when the data access changed or nothing usable is selected.
            // Otherwise the current selection is only rebuilt against the new manager and data.
            if (NewDataAccess || listReports.SelectedItem == null || !(listReports.SelectedItem is SliQReport))
            {
                // The handler stays detached while the list fills, so adding entries starts no
                // builds. Selecting index 0 afterwards raises the event once and starts a single
                // build. An empty list starts no build at all.
                listReports.SelectedIndexChanged -= new EventHandler(ChangedSelectedReport);
                listReports.SuspendLayout();
                listReports.Items.Clear();
                foreach (SliQReport Report in m_Manager.TheReports)
                {
                    listReports.Items.Add(Report);
                }
                listReports.ResumeLayout();
                listReports.SelectedIndexChanged += new EventHandler(ChangedSelectedReport);

                if (listReports.Items.Count != 0)
                {
                    listReports.SelectedIndex = 0;
                }
            }
            else
            {
                BuildAndShowReport();
            }
        }
        // ================================================================
        public void BuildAndShowReport()
        {
            // Pending edits to the previously shown report are saved before its replacement is
            // built.
            UpdateSelectedReport();

            // A null or non-SliQReport selection does nothing: no worker starts and no event is
            // raised.
            if (listReports.SelectedItem is SliQReport)
            {
                SliQReport CurrentReport = listReports.SelectedItem as SliQReport;
                lock (this)
                {
                    // Detaching RunWorkerCompleted stops an earlier build's result from reaching
                    // BuildReportCompleted. BuildReport never reads CancellationPending, so the
                    // earlier DataForReport call still runs until it returns.
                    if (m_Worker != null)
                    {
                        m_Worker.CancelAsync();
                        m_Worker.DoWork -= new DoWorkEventHandler(BuildReport);
                        m_Worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(BuildReportCompleted);
                        m_Busy = false;
                    }
                    m_Worker = new BackgroundWorker();
                    m_Worker.WorkerSupportsCancellation = true;
                    m_Worker.DoWork += new DoWorkEventHandler(BuildReport);
                    m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BuildReportCompleted);
                    // The report is passed as the worker argument, so BuildReport does not touch
                    // the ListBox from the worker thread.
                    m_Worker.RunWorkerAsync(CurrentReport);
                }
            }
        }
        /// <summary>
        /// In a WinForms control started from the UI thread, this handler runs back on the UI
        /// thread. That is why it can change controls directly.
        /// </summary>
        private void BuildReportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (this)
            {
                Boolean ValidResult = false;
                // A result is accepted only if it is a ReportGroups and a SliQReport is still
                // selected. m_Report then becomes the current selection.
                if (e.Result != null)
                {
                    if (e.Result is ReportGroups && listReports.SelectedItem != null)
                    {
                        if (listReports.SelectedItem is SliQReport)
                        {
                            ValidResult = true;
                        }
                    }
                }
                if (ValidResult)
                {
                    m_Report = listReports.SelectedItem as SliQReport;
                    // The filter panel is hidden and its layout suspended while up to three filter
                    // controls are rebuilt. This avoids intermediate layouts.
                    dbLayoutPanelFilters.Visible = false;
                    dbLayoutPanelFilters.SuspendLayout();
                    p_DBLayoutPanel1.Initialise(e.Result as ReportGroups);
                    SetUpFilter();
                    dbLayoutPanelFilters.ResumeLayout();
                    dbLayoutPanelFilters.Visible = true;
                }
                else
                {
                    // A failed or null build clears the paint control but leaves m_Report and the
                    // filter controls unchanged.
                    p_DBLayoutPanel1.Initialise(null);
                }
            }

            this.p_DBLayoutPanel1.Invalidate();
            m_Busy = false;
            // SelectedReportChanged is raised after every completed build, whether it succeeded or
            // failed.
            if (SelectedReportChanged != null)
            {
                SelectedReportChanged(this);
            }
        }
        // ================================================================
        private void SetUpFilter()
        {
            // The primary, secondary and tertiary filters are handled the same way. A slot with no
            // column or no criterion is hidden and passed null. Otherwise its control is rebuilt
            // only when the column, the data access or FilterNeedsUpdate says it changed.
            ReportColumn FilterColumn = m_Report.Definition.PrimaryFilterColumn;
            labelFilterPrimaryTitle.Visible = false;
            if (FilterColumn == null || FilterColumn.FilterCriterion == null)
            {
                filterCriteriaControlPrimary.Visible = false;
                filterCriteriaControlPrimary.ShowFilterControl(m_DataAccess, null);
            }
            else if (FilterColumn != filterCriteriaControlPrimary.FilterColumn || 
                        m_DataAccess != filterCriteriaControlPrimary.DataAccess ||
                            filterCriteriaControlPrimary.FilterNeedsUpdate(FilterColumn.FilterCriterion))
            {
                filterCriteriaControlPrimary.ShowFilterControl(m_DataAccess, FilterColumn);
                labelFilterPrimaryTitle.Text = FilterColumn.Title + ":";
                labelFilterPrimaryTitle.Visible = true;
                filterCriteriaControlPrimary.Visible = true;
            }
            FilterColumn = m_Report.Definition.SecondaryFilterColumn;
            labelFilterSecondaryTitle.Visible = false;
            if (FilterColumn == null || FilterColumn.FilterCriterion == null)
            {
                filterCriteriaControlSecondary.Visible = false;
                filterCriteriaControlSecondary.ShowFilterControl(m_DataAccess, null);
            }
            else if (FilterColumn != filterCriteriaControlSecondary.FilterColumn || 
                        m_DataAccess != filterCriteriaControlSecondary.DataAccess ||
                            filterCriteriaControlSecondary.FilterNeedsUpdate(FilterColumn.FilterCriterion))
            {
                filterCriteriaControlSecondary.ShowFilterControl(m_DataAccess, FilterColumn);
                labelFilterSecondaryTitle.Text = FilterColumn.Title + ":";
                labelFilterSecondaryTitle.Visible = true;
                filterCriteriaControlSecondary.Visible = true;
            }
            FilterColumn = m_Report.Definition.TertiaryFilterColumn;
            labelFilterTertiaryTitle.Visible = false;
            if (FilterColumn == null || FilterColumn.FilterCriterion == null)
            {
                filterCriteriaControlTertiary.Visible = false;
                filterCriteriaControlTertiary.ShowFilterControl(m_DataAccess, null);
            }
            else if (FilterColumn != filterCriteriaControlTertiary.FilterColumn || 
                        m_DataAccess != filterCriteriaControlTertiary.DataAccess ||
                            filterCriteriaControlTertiary.FilterNeedsUpdate(FilterColumn.FilterCriterion))
            {
                filterCriteriaControlTertiary.ShowFilterControl(m_DataAccess, FilterColumn);
                labelFilterTertiaryTitle.Text = FilterColumn.Title + ":";
                labelFilterTertiaryTitle.Visible = true;
                filterCriteriaControlTertiary.Visible = true;
            }
        }
        // ================================================================
        public ReportGroups DataForReport(SliQReport Report)
        {
            // Runs on the worker thread through BuildReport. A null report, a null definition or
            // an unmatched data type returns null, which BuildReportCompleted treats as a failed
            // build.
            if (Report != null)
            {
                if (Report.Definition != null)
                {

                    switch (Report.Definition.ReportDataType)
                    {
                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_SALES_ORDERS:
                            return SortedInvoiceReportData.SetupData(m_DataAccess, Report.Definition);
                        
                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_RECURRING:
                            return SortedRecurringInvoiceReportData.SetupData(m_DataAccess, Report.Definition);

                        // The three item reports share one builder and differ only in the list
                        // passed in: invoices, quotes or orders.
                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_SALES_ITEMS:
                            return SortedInvoiceItemReportData.SetupData(m_DataAccess, m_DataAccess.InvoiceDataList, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_QUOTE_ITEMS:
                            return SortedInvoiceItemReportData.SetupData(m_DataAccess, m_DataAccess.QuoteDataList, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_ORDER_ITEMS:
                            return SortedInvoiceItemReportData.SetupData(m_DataAccess, m_DataAccess.OrdersDataList, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_QUOTATIONS:
                            return SortedQuoteReportData.SetupData(m_DataAccess, Report.Definition);
                            
                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_PURCHASE_ORDERS:
                            return SortedOrderReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_PRODUCT_CUSTOMER:
                            return SortedCustomerProductReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_CUSTOMER_SUMMARY:
                            return SortedCustomerSummaryReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_CUSTOMERS:
                            return SortedCustomerReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_AGED_DEBTORS:
                            return SortedCustomerStatementReportData.SetupData(m_DataAccess, Report.Definition);
                            
                        // Products and product purchases both use SortedProductReportData, over
                        // the invoice list and the orders list respectively.
                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_PRODUCTS:
                            return SortedProductReportData.SetupData(m_DataAccess, m_DataAccess.InvoiceDataList, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_STOCK_VALUE:
                            return SortedProductDataReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_ORDERED:
                            return SortedProductCountOnOrderReportData.SetupData(m_DataAccess, m_DataAccess.OrdersDataList, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_PRODUCT_PURCHASES:
                            return SortedProductReportData.SetupData(m_DataAccess, m_DataAccess.OrdersDataList, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_SALES_BY_MONTH:
                            return SortedMonthlySalesReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_PAYMENTS_BY_MONTH:
                            return SortedMonthlyPaymentsReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_PAYMENT_SUMMARY:
                            return SortedPaymentReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_DEBTORS_CREDITORS:
                            return SortedDebtorReportData.SetupData(m_DataAccess, Report.Definition);

                        case ReportDefinition.T_REPORT_DATA_TYPE.RDT_ORDERS_BY_MONTH:
                            return SortedMonthlyOrdersReportData.SetupData(m_DataAccess, Report.Definition);
                    }
                }
            }



            return null;
        }

        // Do the work on a Background
        private void BuildReport(object s, DoWorkEventArgs e)
        {
            // Set the result to a failure
            e.Result = null;
            // See if we have been passed a valid report
            if (e.Argument != null)
            {
                // m_Busy is raised here on the worker thread. Any argument that is not a
                // SliQReport leaves the result null.
                if (e.Argument is SliQReport)
                {
                    m_Busy = true;
                    e.Result = DataForReport(e.Argument as SliQReport);
                }
            }
        }

        // ================================================================
        private void UpdateSelectedReport()
        {
            // A save happens only when a report is shown and the paint control is dirty. Clearing
            // Dirty afterwards keeps a second call from saving again.
            if (m_Report != null)
            {
                if (this.p_DBLayoutPanel1.Dirty == true)
                {
                    m_DataAccess.SaveReport(m_Report.DBReport);
                    this.p_DBLayoutPanel1.Dirty = false;
                }
            }
        }
        // ================================================================
        private void ChangedSelectedReport(object s, EventArgs e)
        {
            // Every selection change, including those made in code with the handler attached,
            // triggers a save-and-rebuild.
            BuildAndShowReport();
        }
        // ================================================================
        public void TidyUp()
        {
            // Lets the owner save pending edits to the shown report without closing.
            UpdateSelectedReport();
        }
        #endregion

        // ================================================================
        public bool OkToClose(Boolean Shutdown)
        {
            // Wait until busy is false
            for(int I = 0; m_Busy && I < 30; I++ )
            {
                // Waits at most 30 polls of 100 ms, about 3 seconds. It then saves and returns
                // true whatever Shutdown is.
                Thread.Sleep(100);
            }
            UpdateSelectedReport();
            return true;
        }

        // ================================================================
        private void filterCriteriaControl_PropertiesUpdated(object sender, FilterEventArgs e)
        {
            // An edit in any of the three filter controls marks the report dirty, saves it and
            // rebuilds it through Reinitialise(true). The control's own layout is suspended
            // meanwhile.
            this.SuspendLayout();
            this.Reinitialise(true);
            this.ResumeLayout();
        }
    }
}
