/*
 * Holds two definitions: the report it was given, and a clone that every page edits until
 * ApplyChanges. A loading flag makes the change handlers return early while the control fills its
 * own text box, list, combo and check boxes, so only user edits count. A changed flag records
 * whether any user edit is still pending. Column edits keep three rules: a grouped column stays
 * visible, a grouped column stays sorted, and at least one column stays visible. A refused edit
 * shows a message and reloads the controls from the column. SetReportColumns must run before any
 * edit handler can reach m_Working.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SliQReportingLibrary;
using SliQDataInterface;
using ReportLookups;

namespace WeltaNo
{
    /// <summary>
    /// Edits a report definition: its title, its columns (shown or hidden, order, sort, group by,
    /// total) and, through a FilterControl, its filters. The edits are made on a working copy and
    /// copied into the report by ApplyChanges, which the host form's OK also runs.
    /// </summary>
    public sealed class ReportDefinitionPropertiesControl : UserControl
    {
        /// <summary>
        /// The page the control opens on.
        /// </summary>
        public enum T_MODE { COLUMNS, FILTERS }

        /// <summary>
        /// Delegate of PropertiesUpdated.
        /// </summary>
        public delegate void PropertiesUpdatedHandler(object sender, ReportDefinitionPropertiesEventArgs e);

        /// <summary>
        /// Raised when the edits have been applied to the report.
        /// </summary>
        public event PropertiesUpdatedHandler PropertiesUpdated;

        /// <summary>
        /// Raised on every edit that has not been applied yet.
        /// </summary>
        public event EventHandler PropertiesDirty;

        /// <summary>
        /// Same order as the items added to comboSort (none, ascending, descending), so a combo
        /// index maps straight to a direction and Array.IndexOf maps a direction back to an index.
        /// </summary>
        private static readonly ReportColumn.T_SORT_DIRECTION[] SortDirections = {
            ReportColumn.T_SORT_DIRECTION.SD_NONE, ReportColumn.T_SORT_DIRECTION.SD_ASCENDING, ReportColumn.T_SORT_DIRECTION.SD_DESCENDING };

        /// <summary>
        /// The caller's definition; only ApplyChanges writes to it.
        /// </summary>
        private ReportDefinition m_Report = null;
        /// <summary>
        /// Clone that the title box, column list and filter control all edit.
        /// </summary>
        private ReportDefinition m_Working = null;
        /// <summary>
        /// True while the control loads its own controls; the change handlers then return without
        /// treating the change as an edit.
        /// </summary>
        private bool m_Loading = false;
        /// <summary>
        /// Set by Edited, cleared on load and on apply; a close with OK applies only when this is
        /// set.
        /// </summary>
        private bool m_Changed = false;
        /// <summary>
        /// The form whose FormClosing is hooked, kept so that a recreated handle does not add the
        /// handler a second time.
        /// </summary>
        private Form m_Form = null;

        private TextBox textBoxTitle;
        private TabControl tabControl;
        private TabPage tabPageColumns;
        private TabPage tabPageFilters;
        private ListView listColumns;
        private Button buttonUp;
        private Button buttonDown;
        private ComboBox comboSort;
        private CheckBox checkGroupBy;
        private CheckBox checkTotal;
        private FilterControl filterControl;

        /// <summary>
        /// Builds the (empty) editor; SetReportColumns gives it the report.
        /// </summary>
        public ReportDefinitionPropertiesControl()
        {
            TableLayoutPanel TitlePanel = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, RowCount = 1 };
            TitlePanel.ColumnStyles.Add(new ColumnStyle());
            TitlePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TitlePanel.Controls.Add(new Label { Text = "Title:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            textBoxTitle = new TextBox { Dock = DockStyle.Fill };
            textBoxTitle.TextChanged += new EventHandler(TitleChanged);
            TitlePanel.Controls.Add(textBoxTitle, 1, 0);

            // Each tick mirrors a column's Visible. Single selection is needed because the sort,
            // group and total controls edit one column at a time.
            listColumns = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            listColumns.Columns.Add("Column", 220);
            listColumns.Columns.Add("Sort", 100);
            listColumns.Columns.Add("Group by", 70);
            listColumns.Columns.Add("Total", 60);
            listColumns.ItemChecked += new ItemCheckedEventHandler(ColumnChecked);
            listColumns.SelectedIndexChanged += new EventHandler(ColumnSelected);

            buttonUp = new Button { Text = "Up", Width = 120 };
            // Each click moves the selected column one place; MoveColumn ignores a move past
            // either end.
            buttonUp.Click += delegate { MoveColumn(-1); };
            buttonDown = new Button { Text = "Down", Width = 120 };
            buttonDown.Click += delegate { MoveColumn(1); };
            comboSort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            comboSort.Items.AddRange(new object[] { ReportStrings.SORT_NONE, ReportStrings.SORT_ASC, ReportStrings.SORT_DESC });
            comboSort.SelectedIndexChanged += new EventHandler(SortChanged);
            checkGroupBy = new CheckBox { Text = "Group by", AutoSize = true };
            checkGroupBy.CheckedChanged += new EventHandler(GroupByChanged);
            checkTotal = new CheckBox { Text = "Total", AutoSize = true };
            checkTotal.CheckedChanged += new EventHandler(TotalChanged);
            FlowLayoutPanel ColumnButtons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 135, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            ColumnButtons.Controls.AddRange(new Control[] { buttonUp, buttonDown, new Label { Text = "Sort:", AutoSize = true }, comboSort, checkGroupBy, checkTotal });

            tabPageColumns = new TabPage("Columns");
            tabPageColumns.Controls.Add(listColumns);
            tabPageColumns.Controls.Add(ColumnButtons);

            // The filter control is taller than the page, so the page scrolls.
            filterControl = new FilterControl { Dock = DockStyle.Top };
            // The filter control edits the working copy it was given, so its updates only need to
            // mark this editor dirty.
            filterControl.PropertiesUpdated += delegate { Edited(); };
            tabPageFilters = new TabPage("Filters") { AutoScroll = true };
            tabPageFilters.Controls.Add(filterControl);

            tabControl = new TabControl { Dock = DockStyle.Fill };
            tabControl.TabPages.Add(tabPageColumns);
            tabControl.TabPages.Add(tabPageFilters);

            // The fill control is added before the top panel because WinForms docks the last added
            // control first, so the title strip takes the top edge and the tabs fill what remains.
            Controls.Add(tabControl);
            Controls.Add(TitlePanel);
        }

        /// <summary>
        /// Loads the report to edit: a working copy of it is shown on both pages.
        /// </summary>
        public void SetReportColumns(CDataAccess DataAccess, ReportDefinition Report)
        {
            m_Report = Report;
            // Every page edits this clone, so closing without apply leaves Report unchanged.
            m_Working = Report.ClonedReport();
            m_Changed = false;
            // Loading is on so that setting the title text and loading the filter control do not
            // count as edits.
            m_Loading = true;
            textBoxTitle.Text = m_Working.Title;
            filterControl.SetReportColumns(DataAccess, m_Working);
            m_Loading = false;
            // FillColumns sets and clears the loading flag itself and selects the first column, if
            // there is one.
            FillColumns(0);
        }

        /// <summary>
        /// Opens the page the mode names.
        /// </summary>
        public void SetMode(T_MODE Mode)
        {
            // Any mode other than FILTERS opens the columns page.
            tabControl.SelectedTab = Mode == T_MODE.FILTERS ? tabPageFilters : tabPageColumns;
        }

        /// <summary>
        /// Copies the edits into the report and raises PropertiesUpdated.
        /// </summary>
        public void ApplyChanges()
        {
            // A copy, so that further edits here do not reach the report before the next apply.
            ReportDefinition EditedCopy = m_Working.ClonedReport();
            // A report with an empty title is not read back from the data file, so it keeps its title.
            if (EditedCopy.Title.Trim() != "")
                m_Report.Title = EditedCopy.Title;
            // The filter column names are kept in Columns, so they come with it.
            m_Report.Columns = EditedCopy.Columns;
            // The extra filter goes across with the columns, so the date filter edited on the
            // filters page reaches the report.
            m_Report.ExtraFilter = EditedCopy.ExtraFilter;
            // Nothing is pending after an apply, so a later OK close does not apply again.
            m_Changed = false;
            if (PropertiesUpdated != null)
                PropertiesUpdated(this, new ReportDefinitionPropertiesEventArgs(m_Report));
        }

        /// <summary>
        /// Short text of a column's data source.
        /// </summary>
        public static string SourceToString(ReportColumn.T_SOURCE Source)
        {
            switch (Source)
            {
                case ReportColumn.T_SOURCE.SRC_INVOICE: return ReportStrings.SOURCE_INVOICE;
                case ReportColumn.T_SOURCE.SRC_INVOICE_ITEM: return ReportStrings.SOURCE_INVOICE_ITEM;
                case ReportColumn.T_SOURCE.SRC_QUOTE_DATE: return ReportStrings.SOURCE_QUOTE;
                case ReportColumn.T_SOURCE.SRC_ORDER: return ReportStrings.SOURCE_ORDER;
                // Both order sources show the same text.
                case ReportColumn.T_SOURCE.SRC_ORDER_SC: return ReportStrings.SOURCE_ORDER;
                case ReportColumn.T_SOURCE.SRC_PAYMENT: return ReportStrings.SOURCE_PAYMENT;
                case ReportColumn.T_SOURCE.SRC_PAID_IN: return ReportStrings.SOURCE_PAYMENTS_IN_MONTH;
                case ReportColumn.T_SOURCE.SRC_MONTHLY: return ReportStrings.SOURCE_SALES_IN_MONTH;
                case ReportColumn.T_SOURCE.SRC_COLLECTED: return ReportStrings.SOURCE_CALCULATED;
            }
            // Sources not listed above show an empty text.
            return "";
        }

        /// <summary>
        /// The size the host form leaves for the control.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            // The same size is returned whatever size is proposed.
            return new Size(645, 426);
        }

        /// <summary>
        /// Hooks the host form's closing: closing with OK applies the pending edits.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // FindForm is null while the control is not yet on a form; the hook is then made on a
            // later handle creation.
            Form Owner = FindForm();
            if (Owner != null && Owner != m_Form)
            {
                m_Form = Owner;
                m_Form.FormClosing += new FormClosingEventHandler(FormClosingHandler);
            }
        }

        private void FormClosingHandler(object sender, FormClosingEventArgs e)
        {
            // Cancel or any other result drops the working copy, and OK with no pending edit
            // applies nothing.
            if (m_Form.DialogResult == DialogResult.OK && m_Changed)
                ApplyChanges();
        }

        private void Edited()
        {
            if (m_Loading)
                return;
            m_Changed = true;
            if (PropertiesDirty != null)
                PropertiesDirty(this, new EventArgs());
        }

        private void Refuse(string Message)
        {
            MessageBox.Show(this, Message);
        }

        private static string SortToString(ReportColumn.T_SORT_DIRECTION Direction)
        {
            if (Direction == ReportColumn.T_SORT_DIRECTION.SD_ASCENDING)
                return ReportStrings.SORT_ASC;
            if (Direction == ReportColumn.T_SORT_DIRECTION.SD_DESCENDING)
                return ReportStrings.SORT_DESC;
            return ReportStrings.SORT_NONE;
        }

        private void FillColumns(int Selected)
        {
            // The whole list is rebuilt from the working copy. The loading flag stops the Checked
            // assignments from reaching ColumnChecked as edits.
            m_Loading = true;
            listColumns.BeginUpdate();
            listColumns.Items.Clear();
            foreach (ReportColumn Column in m_Working.Columns.Columns)
            {
                ListViewItem Item = new ListViewItem(new string[] { Column.Title, "", "", "" });
                Item.Checked = Column.Visible;
                // The tag is the working column itself, so edits made through an item change
                // m_Working directly.
                Item.Tag = Column;
                listColumns.Items.Add(Item);
                ShowColumnItem(Item);
            }
            listColumns.EndUpdate();
            // An index out of range, as with an empty list, leaves no row selected.
            if (Selected >= 0 && Selected < listColumns.Items.Count)
            {
                listColumns.Items[Selected].Selected = true;
                listColumns.Items[Selected].Focused = true;
                listColumns.EnsureVisible(Selected);
            }
            m_Loading = false;
            // Called only after loading ends, because ColumnSelected returns early while loading;
            // it sets the buttons and editors for the new selection.
            ColumnSelected(listColumns, EventArgs.Empty);
        }

        private void ShowColumnItem(ListViewItem Item)
        {
            ReportColumn Column = (ReportColumn)Item.Tag;
            Item.SubItems[1].Text = SortToString(Column.SortDirection);
            Item.SubItems[2].Text = Column.GroupBy ? ReportStrings.YES : "";
            Item.SubItems[3].Text = Column.ShowTotal ? ReportStrings.YES : "";
        }

        private ListViewItem SelectedItem
        {
            // MultiSelect is off, so the first selected item is the only one.
            get { return listColumns.SelectedItems.Count > 0 ? listColumns.SelectedItems[0] : null; }
        }

        private void TitleChanged(object sender, EventArgs e)
        {
            if (m_Loading)
                return;
            m_Working.Title = textBoxTitle.Text;
            Edited();
        }

        private void ColumnSelected(object sender, EventArgs e)
        {
            if (m_Loading)
                return;
            ListViewItem Item = SelectedItem;
            // Setting the combo and check boxes from the column would otherwise fire SortChanged,
            // GroupByChanged and TotalChanged as edits.
            m_Loading = true;
            // Up is off on the first row and Down on the last: with three columns and the third
            // selected, only Up is enabled.
            buttonUp.Enabled = Item != null && Item.Index > 0;
            buttonDown.Enabled = Item != null && Item.Index < listColumns.Items.Count - 1;
            comboSort.Enabled = checkGroupBy.Enabled = checkTotal.Enabled = Item != null;
            if (Item != null)
            {
                ReportColumn Column = (ReportColumn)Item.Tag;
                // A direction missing from SortDirections gives -1, which leaves the combo blank.
                comboSort.SelectedIndex = Array.IndexOf(SortDirections, Column.SortDirection);
                checkGroupBy.Checked = Column.GroupBy;
                checkTotal.Checked = Column.ShowTotal;
            }
            m_Loading = false;
        }

        private void ColumnChecked(object sender, ItemCheckedEventArgs e)
        {
            if (m_Loading)
                return;
            ReportColumn Column = (ReportColumn)e.Item.Tag;
            // A tick that already matches the column, as after a refused untick, changes nothing.
            if (e.Item.Checked == Column.Visible)
                return;
            if (!e.Item.Checked)
            {
                // The column being unticked is still counted as visible, so a count of 1 means it
                // is the last one: with two visible columns unticking one is allowed, and with one
                // it is refused.
                int VisibleCount = 0;
                foreach (ReportColumn Other in m_Working.Columns.Columns)
                    if (Other.Visible)
                        VisibleCount++;
                // The group rule is checked first, so unticking a grouped column shows the group
                // message even when it is the last visible column.
                string Message = Column.GroupBy ? ReportStrings.GROUP_COLUMN_MUST_ALWAYS_BE_VISIBLE
                    : VisibleCount <= 1 ? ReportStrings.AT_LEAST_ONE_COLUMN_MUST_BE_USED : null;
                if (Message != null)
                {
                    // The tick is put back here: Mono ignores a NewValue changed in ItemCheck.
                    m_Loading = true;
                    e.Item.Checked = true;
                    m_Loading = false;
                    Refuse(Message);
                    return;
                }
            }
            Column.Visible = e.Item.Checked;
            Edited();
        }

        private void SortChanged(object sender, EventArgs e)
        {
            ListViewItem Item = SelectedItem;
            if (m_Loading || Item == null || comboSort.SelectedIndex < 0)
                return;
            ReportColumn Column = (ReportColumn)Item.Tag;
            ReportColumn.T_SORT_DIRECTION Direction = SortDirections[comboSort.SelectedIndex];
            // A grouped column may not lose its sort; the reload puts the combo back to the
            // column's direction.
            if (Column.GroupBy && Direction == ReportColumn.T_SORT_DIRECTION.SD_NONE)
            {
                Refuse(ReportStrings.GROUP_COLUMN_MUST_ALWAYS_BE_SORTED);
                ColumnSelected(listColumns, EventArgs.Empty);
                return;
            }
            Column.SortDirection = Direction;
            ShowColumnItem(Item);
            Edited();
        }

        private void GroupByChanged(object sender, EventArgs e)
        {
            ListViewItem Item = SelectedItem;
            if (m_Loading || Item == null)
                return;
            ReportColumn Column = (ReportColumn)Item.Tag;
            // Grouping needs a column that is both visible and sorted, so the sort has to be set
            // before Group by can be ticked.
            if (checkGroupBy.Checked && (!Column.Visible || Column.SortDirection == ReportColumn.T_SORT_DIRECTION.SD_NONE))
            {
                Refuse(!Column.Visible ? ReportStrings.GROUP_COLUMN_MUST_ALWAYS_BE_VISIBLE : ReportStrings.GROUP_COLUMN_MUST_ALWAYS_BE_SORTED);
                // The reload unticks the box under the loading flag, so this handler is not
                // re-entered as an edit.
                ColumnSelected(listColumns, EventArgs.Empty);
                return;
            }
            Column.GroupBy = checkGroupBy.Checked;
            ShowColumnItem(Item);
            Edited();
        }

        private void TotalChanged(object sender, EventArgs e)
        {
            ListViewItem Item = SelectedItem;
            if (m_Loading || Item == null)
                return;
            ((ReportColumn)Item.Tag).ShowTotal = checkTotal.Checked;
            // The row's text is refreshed from the column, so the list shows the new total setting
            // at once.
            ShowColumnItem(Item);
            Edited();
        }

        private void MoveColumn(int Step)
        {
            ListViewItem Item = SelectedItem;
            if (Item == null)
                return;
            // This is the working copy's own list, reordered in place.
            List<ReportColumn> Columns = m_Working.Columns.Columns;
            int Index = Item.Index;
            // For example, Up on index 0 gives -1 and returns without any change.
            if (Index + Step < 0 || Index + Step >= Columns.Count)
                return;
            ReportColumn Column = Columns[Index];
            Columns.RemoveAt(Index);
            Columns.Insert(Index + Step, Column);
            // The refill selects the moved column at its new index, so repeated clicks keep moving
            // the same column.
            FillColumns(Index + Step);
            Edited();
        }
    }
}
