/*
 * Lets the user set filter criteria on a report's columns and choose the report's primary,
 * secondary and tertiary filter columns. The left list shows the optional extra filter column and
 * then the report's columns, each with a check box that is ticked when the column has a criterion.
 * Ticking a box gives the column a default criterion, and unticking it removes the criterion.
 * Selecting a row shows the one child editor that matches the criterion's type, and edits in that
 * editor are written back to the selected column. SetReportColumns must run before any user
 * interaction, because every handler reads the stored report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SliQReportingLibrary;
using SliQDataInterface;
using ReportLookups;

namespace WeltaNo
{
    /// <summary>
    /// This control is used to provide the user the ability to specify filters on report columns.
    /// This is done through several types of controls, which interact below as described.
    /// </summary>
    public sealed class FilterControl : UserControl
    {
        /// <summary>
        /// Owns the tooltip created in InitializeComponent and is disposed with this control.
        /// </summary>
        private IContainer components;
        private SliQListView.SLList lstItems;
        private C1.Win.C1SuperTooltip.C1SuperTooltip toolTip;
        private System.Windows.Forms.Label lblInformation;
        private TableLayoutPanel mainLayoutPanel;
        private FilterDateControl filterDateControl;
        private FilterDecimalControl filterDecimalControl;
        private FilterIntControl filterIntControl;
        private FilterTextControl filterTextControl;
        private FilterContactsControl filterContactsControl;
        private TableLayoutPanel filterTablePanel;
        private Label lblPrimary;
        private ComboBox cbPrimary;
        private ComboBox cbSecondary;
        private ComboBox cbTertiary;
        private Label label1;
        private FilterPaidControl filterPaidControl;

        /// <summary>
        /// The report being edited; it is null until SetReportColumns is called, and every handler
        /// and rebuild method dereferences it.
        /// </summary>
        private ReportDefinition mReport;
        /// <summary>
        /// Data access handle that UpdateFilterControl passes to the contacts editor each time the
        /// editor panel is refreshed.
        /// </summary>
        private SliQDataInterface.CDataAccess mDataAccess;

        /// <summary>
        /// Delegate to inform the caller that properties have been updated.
        /// </summary>
        public delegate void PropertiesUpdatedHandler(object sender, FilterEventArgs e);

        /// <summary>
        /// Event used to inform the caller that properties have been updated.
        /// </summary>
        public event PropertiesUpdatedHandler PropertiesUpdated;


        #region Constructor and Destructor and Initialization and Event Signalling

        /// <summary>
        /// The child editors exist only after InitializeComponent, so they are subscribed
        /// afterwards. All six share one handler, which tells them apart by the sender's type.
        /// </summary>
        public FilterControl()
        {
            InitializeComponent();

            this.filterIntControl.Updated += new System.EventHandler(this.UpdatedHandler);
            this.filterDecimalControl.Updated += new System.EventHandler(this.UpdatedHandler);
            this.filterTextControl.Updated += new System.EventHandler(this.UpdatedHandler);
            this.filterDateControl.Updated += new System.EventHandler(this.UpdatedHandler);
            this.filterContactsControl.Updated += new System.EventHandler(this.UpdatedHandler);
            this.filterPaidControl.Updated += new System.EventHandler(this.UpdatedHandler);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SliQListView.GLColumn glColumn3 = new SliQListView.GLColumn();
            SliQListView.GLColumn glColumn4 = new SliQListView.GLColumn();
            SliQListView.GLColumn glColumn5 = new SliQListView.GLColumn();
            SliQReportingLibrary.FilterText filterText1 = new SliQReportingLibrary.FilterText();
            SliQReportingLibrary.FilterInt filterInt1 = new SliQReportingLibrary.FilterInt();
            SliQReportingLibrary.FilterDecimal filterDecimal1 = new SliQReportingLibrary.FilterDecimal();
            SliQReportingLibrary.FilterDate filterDate1 = new SliQReportingLibrary.FilterDate();
            SliQReportingLibrary.FilterPaid filterPaid1 = new SliQReportingLibrary.FilterPaid();
            this.toolTip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbSecondary = new System.Windows.Forms.ComboBox();
            this.cbTertiary = new System.Windows.Forms.ComboBox();
            this.cbPrimary = new System.Windows.Forms.ComboBox();
            this.lblInformation = new System.Windows.Forms.Label();
            this.lstItems = new SliQListView.SLList();
            this.filterTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.filterTextControl = new WeltaNo.FilterTextControl();
            this.filterIntControl = new WeltaNo.FilterIntControl();
            this.filterDecimalControl = new WeltaNo.FilterDecimalControl();
            this.filterDateControl = new WeltaNo.FilterDateControl();
            this.filterContactsControl = new WeltaNo.FilterContactsControl();
            this.lblPrimary = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.filterPaidControl = new WeltaNo.FilterPaidControl();
            this.mainLayoutPanel.SuspendLayout();
            this.filterTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.toolTip.IsBalloon = true;
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.AutoSize = true;
            this.mainLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.Controls.Add(this.cbSecondary, 0, 8);
            this.mainLayoutPanel.Controls.Add(this.cbTertiary, 0, 9);
            this.mainLayoutPanel.Controls.Add(this.cbPrimary, 0, 7);
            this.mainLayoutPanel.Controls.Add(this.lblInformation, 0, 2);
            this.mainLayoutPanel.Controls.Add(this.lstItems, 0, 3);
            this.mainLayoutPanel.Controls.Add(this.filterTablePanel, 0, 5);
            this.mainLayoutPanel.Controls.Add(this.lblPrimary, 0, 6);
            this.mainLayoutPanel.Controls.Add(this.label1, 0, 4);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.RowCount = 9;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainLayoutPanel.Size = new System.Drawing.Size(335, 726);
            this.mainLayoutPanel.TabIndex = 61;
            // 
            // cbSecondary
            // 
            this.cbSecondary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSecondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSecondary.FormattingEnabled = true;
            this.cbSecondary.Location = new System.Drawing.Point(6, 675);
            this.cbSecondary.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.cbSecondary.Name = "cbSecondary";
            this.cbSecondary.Size = new System.Drawing.Size(323, 21);
            this.cbSecondary.Sorted = true;
            this.cbSecondary.TabIndex = 63;
            // 
            // cbTertiary
            // 
            this.cbTertiary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTertiary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTertiary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTertiary.FormattingEnabled = true;
            this.cbTertiary.Location = new System.Drawing.Point(6, 702);
            this.cbTertiary.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.cbTertiary.Name = "cbTertiary";
            this.cbTertiary.Size = new System.Drawing.Size(323, 21);
            this.cbTertiary.Sorted = true;
            this.cbTertiary.TabIndex = 62;
            // 
            // cbPrimary
            // 
            this.cbPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrimary.FormattingEnabled = true;
            this.cbPrimary.Location = new System.Drawing.Point(6, 648);
            this.cbPrimary.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.cbPrimary.Name = "cbPrimary";
            this.cbPrimary.Size = new System.Drawing.Size(323, 21);
            this.cbPrimary.Sorted = true;
            this.cbPrimary.TabIndex = 61;
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.Location = new System.Drawing.Point(3, 10);
            this.lblInformation.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(205, 13);
            this.lblInformation.TabIndex = 57;
            this.lblInformation.Text = "Select columns to define filters for display:";
            // 
            // lstItems
            // 
            this.lstItems.AllowColumnResize = true;
            this.lstItems.AllowMultiselect = false;
            this.lstItems.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.lstItems.AlternatingColors = false;
            this.lstItems.AutoHeight = false;
            this.lstItems.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lstItems.BackgroundStretchToFit = true;
            glColumn3.ActivatedEmbeddedType = SliQListView.GLActivatedEmbeddedTypes.NormalCheckBox;
            glColumn3.CheckBoxes = true;
            glColumn3.ImageIndex = -1;
            glColumn3.Name = "selectionColumn";
            glColumn3.SortCompareKind = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Ordinal;
            glColumn3.Text = "Column";
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn3.Width = 80;
            glColumn4.ActivatedEmbeddedType = SliQListView.GLActivatedEmbeddedTypes.NormalCheckBox;
            glColumn4.CheckBoxes = false;
            glColumn4.ImageIndex = -1;
            glColumn4.Name = "titleColumn";
            glColumn4.SortCompareKind = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Ordinal;
            glColumn4.Text = "Description";
            glColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn4.Width = 170;
            glColumn5.ActivatedEmbeddedType = SliQListView.GLActivatedEmbeddedTypes.NormalCheckBox;
            glColumn5.CheckBoxes = false;
            glColumn5.ImageIndex = -1;
            glColumn5.Name = "sizeColumn";
            glColumn5.SortCompareKind = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Ordinal;
            glColumn5.Text = "Source";
            glColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn5.Width = 95;
            this.lstItems.Columns.AddRange(new SliQListView.GLColumn[] {
            glColumn3,
            glColumn4,
            glColumn5});
            this.lstItems.ControlStyle = SliQListView.GLControlStyles.Managed2005;
            this.lstItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstItems.FullRowSelect = true;
            this.lstItems.GridColor = System.Drawing.Color.LightGray;
            this.lstItems.GridLines = SliQListView.GLGridLines.GLGridLinesNone;
            this.lstItems.GridLineStyle = SliQListView.GLGridLineStyles.GLGridLineStylesHorizontal;
            this.lstItems.GridTypes = SliQListView.GLGridTypes.GLGridTypesListView;
            this.lstItems.HeaderHeight = 22;
            this.lstItems.HeaderVisible = true;
            this.lstItems.HeaderWordWrap = false;
            this.lstItems.HotColumnTracking = false;
            this.lstItems.HotItemTracking = false;
            this.lstItems.HotTrackingColor = System.Drawing.Color.LightGray;
            this.lstItems.HoverEvents = false;
            this.lstItems.HoverTime = 1;
            this.lstItems.ImageList = null;
            this.lstItems.ItemHeight = 18;
            this.lstItems.ItemWordWrap = false;
            this.lstItems.LastSortColumn = -1;
            this.lstItems.Location = new System.Drawing.Point(6, 26);
            this.lstItems.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lstItems.Name = "lstItems";
            this.lstItems.Selectable = true;
            this.lstItems.SelectedTextColor = System.Drawing.Color.White;
            this.lstItems.SelectionColor = System.Drawing.Color.DarkBlue;
            this.lstItems.ShowBorder = true;
            this.lstItems.ShowFocusRect = false;
            this.lstItems.Size = new System.Drawing.Size(323, 382);
            this.lstItems.SortType = SliQListView.SortTypes.None;
            this.lstItems.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.lstItems.TabIndex = 56;
            this.lstItems.Text = "slList1";
            this.lstItems.VirtualList = null;
            // 
            // filterTablePanel
            // 
            this.filterTablePanel.AutoSize = true;
            this.filterTablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterTablePanel.ColumnCount = 1;
            this.filterTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.filterTablePanel.Controls.Add(this.filterTextControl, 0, 4);
            this.filterTablePanel.Controls.Add(this.filterIntControl, 0, 2);
            this.filterTablePanel.Controls.Add(this.filterDecimalControl, 0, 3);
            this.filterTablePanel.Controls.Add(this.filterDateControl, 0, 1);
            this.filterTablePanel.Controls.Add(this.filterContactsControl, 0, 0);
            this.filterTablePanel.Controls.Add(this.filterPaidControl, 0, 5);
            this.filterTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterTablePanel.Location = new System.Drawing.Point(3, 433);
            this.filterTablePanel.Name = "filterTablePanel";
            this.filterTablePanel.RowCount = 6;
            this.filterTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filterTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filterTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filterTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filterTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filterTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filterTablePanel.Size = new System.Drawing.Size(329, 190);
            this.filterTablePanel.TabIndex = 58;
            // 
            // filterTextControl
            // 
            this.filterTextControl.AutoSize = true;
            this.filterTextControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterText1.Contains = "";
            filterText1.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_TEXT;
            this.filterTextControl.Filter = filterText1;
            this.filterTextControl.Location = new System.Drawing.Point(3, 131);
            this.filterTextControl.Name = "filterTextControl";
            this.filterTextControl.Size = new System.Drawing.Size(298, 27);
            this.filterTextControl.TabIndex = 2;
            // 
            // filterIntControl
            // 
            this.filterIntControl.AutoSize = true;
            this.filterIntControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterInt1.Condition = SliQReportingLibrary.FilterInt.T_INT_CONDITION.INT_CONDITION_ANY;
            filterInt1.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_INTEGER;
            filterInt1.Value = 0;
            this.filterIntControl.Filter = filterInt1;
            this.filterIntControl.Location = new System.Drawing.Point(3, 65);
            this.filterIntControl.Name = "filterIntControl";
            this.filterIntControl.Size = new System.Drawing.Size(298, 27);
            this.filterIntControl.TabIndex = 2;
            // 
            // filterDecimalControl
            // 
            this.filterDecimalControl.AutoSize = true;
            this.filterDecimalControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterDecimal1.Condition = SliQReportingLibrary.FilterDecimal.T_DECIMAL_CONDITION.DECIMAL_CONDITION_ANY;
            filterDecimal1.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_DECIMAL;
            filterDecimal1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.filterDecimalControl.Filter = filterDecimal1;
            this.filterDecimalControl.Location = new System.Drawing.Point(3, 98);
            this.filterDecimalControl.Name = "filterDecimalControl";
            this.filterDecimalControl.Size = new System.Drawing.Size(298, 27);
            this.filterDecimalControl.TabIndex = 1;
            // 
            // filterDateControl
            // 
            this.filterDateControl.AutoSize = true;
            this.filterDateControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterDate1.Condition = SliQReportingLibrary.FilterDate.T_DATE_CONDITION.DATE_CONDITION_ANY;
            filterDate1.FromValue = new System.DateTime(2012, 9, 15, 0, 0, 0, 0);
            filterDate1.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FK_DATE;
            filterDate1.ToValue = new System.DateTime(2012, 9, 15, 0, 0, 0, 0);
            this.filterDateControl.Filter = filterDate1;
            this.filterDateControl.Location = new System.Drawing.Point(3, 32);
            this.filterDateControl.Name = "filterDateControl";
            this.filterDateControl.Size = new System.Drawing.Size(318, 27);
            this.filterDateControl.TabIndex = 0;
            // 
            // filterContactsControl
            // 
            this.filterContactsControl.AutoSize = true;
            this.filterContactsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterContactsControl.DataAccess = null;
            this.filterContactsControl.Kind = SliQDataInterface.CCustomerData.T_TYPE.T_STANDARD;
            this.filterContactsControl.Location = new System.Drawing.Point(3, 3);
            this.filterContactsControl.Name = "filterContactsControl";
            this.filterContactsControl.Size = new System.Drawing.Size(142, 23);
            this.filterContactsControl.TabIndex = 2;
            // 
            // lblPrimary
            // 
            this.lblPrimary.AutoSize = true;
            this.lblPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrimary.Location = new System.Drawing.Point(3, 632);
            this.lblPrimary.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblPrimary.Name = "lblPrimary";
            this.lblPrimary.Size = new System.Drawing.Size(242, 13);
            this.lblPrimary.TabIndex = 60;
            this.lblPrimary.Text = "Primary, Secondary and Tertiary Filter Column:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 417);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 13);
            this.label1.TabIndex = 65;
            this.label1.Text = "Select column to configure filters for:";
            // 
            // filterPaidControl
            // 
            this.filterPaidControl.AutoSize = true;
            this.filterPaidControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterPaid1.Condition = SliQReportingLibrary.FilterPaid.T_PAID_CONDITION.PAID_CONDITION_ANY;
            filterPaid1.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_TEXT;
            this.filterPaidControl.Filter = filterPaid1;
            this.filterPaidControl.Location = new System.Drawing.Point(3, 164);
            this.filterPaidControl.Name = "filterPaidControl";
            this.filterPaidControl.Size = new System.Drawing.Size(207, 23);
            this.filterPaidControl.TabIndex = 3;
            // 
            // FilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(335, 726);
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.filterTablePanel.ResumeLayout(false);
            this.filterTablePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Informs any listeners that the filter settings have changed.
        /// </summary>
        private void SendUpdatedNotification()
        {
            // Raising the event without this check would throw when nobody has subscribed.
            if( PropertiesUpdated != null )
                PropertiesUpdated(this, new FilterEventArgs());
        }

        /// <summary>
        /// This handler is used when users change any data in all filter controls present
        /// </summary>
        private void UpdatedHandler(object sender, EventArgs e)
        {
            // Writes the sending editor's filter into the column of the first selected row;
            // multiselect is off in the designer, so there is at most one. With no selection,
            // nothing changes and no notification is sent.
            if( lstItems.SelectedItems != null )
            {
                if( lstItems.SelectedItems.Count > 0 )
                {
                    SliQListView.GLItem item = lstItems.SelectedItems[0] as SliQListView.GLItem;
                    if( item.Tag != null && item.Tag is ReportColumn )
                    {
                        ReportColumn column = item.Tag as ReportColumn;
                        // Only a column that already has a criterion (a ticked box) is updated, so
                        // an unticked column stays unfiltered even if an editor raises Updated.
                        if( column.FilterCriterion != null )
                        {
                            // The sender's type picks which child filter object becomes the
                            // column's criterion.
                            if( sender is FilterIntControl )
                                column.FilterCriterion = (sender as FilterIntControl).Filter;
                            else if( sender is FilterDecimalControl )
                                column.FilterCriterion = (sender as FilterDecimalControl).Filter;
                            else if( sender is FilterPaidControl )
                                column.FilterCriterion = (sender as FilterPaidControl).Filter;
                            else if( sender is FilterTextControl )
                                column.FilterCriterion = (sender as FilterTextControl).Filter;
                            else if( sender is FilterContactsControl )
                                column.FilterCriterion = (sender as FilterContactsControl).Filter;
                            else if( sender is FilterDateControl )
                                column.FilterCriterion = (sender as FilterDateControl).Filter;

                            // Fires only when the selected column already had a criterion.
                            SendUpdatedNotification();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds one combo with a blank entry, then the extra filter column if there is one,
        /// then every report column. The change handler is detached while the items and the
        /// selection are set, so the rebuild does not write back to the report or raise
        /// PropertiesUpdated.
        /// </summary>
        private void UpdateOneCombo( ComboBox cb, ReportColumn proposed_sel, ReportColumn extra_column )
        {
            cb.SelectedIndexChanged -= new System.EventHandler(this.comboBoxChanged);
            cb.Items.Clear();

            // The blank entry is a string rather than a ReportColumn, so comboBoxChanged treats
            // choosing it as clearing the slot. The empty string sorts before any column text in a
            // Sorted combo, which keeps it at index 0.
            cb.Items.Add("");

            if( extra_column != null )
                cb.Items.Add( extra_column );

            foreach( ReportColumn column in mReport.Columns.Columns )
            {
                cb.Items.Add( column );
            }

            // A null proposal selects the blank entry; otherwise the report's current column for
            // this slot is selected.
            if( proposed_sel == null )
                cb.SelectedIndex = 0;
            else
                cb.SelectedItem = proposed_sel;

            // Reattached after the selection is set, so later user choices reach comboBoxChanged.
            cb.SelectedIndexChanged += new System.EventHandler(this.comboBoxChanged);
        }

        /// <summary>
        /// Refreshes all three slot combos, each preselecting the column the report currently holds
        /// for that slot.
        /// </summary>
        private void UpdateComboBoxes()
        {
            UpdateOneCombo( cbPrimary, mReport.PrimaryFilterColumn, mReport.ExtraFilter );
            UpdateOneCombo( cbSecondary, mReport.SecondaryFilterColumn, mReport.ExtraFilter );
            UpdateOneCombo( cbTertiary, mReport.TertiaryFilterColumn, mReport.ExtraFilter );
        }

        /// <summary>
        /// Stores the chosen column's DataName in the matching report slot, then reads that slot's
        /// column back from the report. If that column has no criterion yet, it gets a default one.
        /// The list is then rebuilt so its box shows ticked and it sorts into the filtered group.
        /// </summary>
        private void comboBoxChanged(object sender, EventArgs e)
        {
            if( sender == cbPrimary )
            {
                object selected = cbPrimary.SelectedItem;
                if( selected is ReportColumn )
                {
                    ReportColumn column = selected as ReportColumn;
                    mReport.PrimaryFilterDataName = column.DataName;

                    // Example: picking an unfiltered column here stores its DataName and reads the
                    // column back. The column then gets a default criterion, and after the rebuild
                    // it is listed among the filtered columns, with the first row selected.
                    column = mReport.PrimaryFilterColumn;
                    if ( column != null )
                    {
                        if ( column.FilterCriterion == null )
                        {
                            AssignDefaultFilterCriterion( column );
                            UpdateColumnDisplay(); // The assignment will have changed the display
                        }
                    }
                }
                else
                    mReport.PrimaryFilterDataName = "";
            }

            else if( sender == cbSecondary )
            {
                object selected = cbSecondary.SelectedItem;
                if( selected is ReportColumn )
                {
                    ReportColumn column = selected as ReportColumn;
                    mReport.SecondaryFilterDataName = column.DataName;

                    column = mReport.SecondaryFilterColumn;
                    if ( column != null )
                    {
                        if ( column.FilterCriterion == null )
                        {
                            AssignDefaultFilterCriterion( column );
                            UpdateColumnDisplay(); // The assignment will have changed the display
                        }
                    }
                }
                else
                    mReport.SecondaryFilterDataName = "";
            }

            else if( sender == cbTertiary )
            {
                object selected = cbTertiary.SelectedItem;
                if( selected is ReportColumn )
                {
                    ReportColumn column = selected as ReportColumn;
                    mReport.TertiaryFilterDataName = column.DataName;

                    column = mReport.TertiaryFilterColumn;
                    if ( column != null )
                    {
                        if ( column.FilterCriterion == null )
                        {
                            AssignDefaultFilterCriterion( column );
                            UpdateColumnDisplay(); // The assignment will have changed the display
                        }
                    }
                }
                else
                    mReport.TertiaryFilterDataName = "";
            }
            // Sent after any combo change, including clearing a slot, and whether or not a
            // criterion was created.
            SendUpdatedNotification();
        }

        /// <summary>
        /// This function is used by the UpdateColumnDisplay function. This function
        /// takes a ReportColumn and assigns a single entry to the listview on the left side
        /// of this control.
        /// </summary>
        private void AddSingleEntry(ReportColumn column)
        {
            // The row's Tag keeps the column so that the click, check and editor handlers can map
            // a row back to it.
            SliQListView.GLItem item = new SliQListView.GLItem();

            // The check box mirrors whether the column has a criterion; ListViewChangedEvent keeps
            // it in step when the user toggles it.
            item.SubItems[0].Checked = ( column.FilterCriterion != null );
            item.SubItems[1].Text = column.Title;
            item.SubItems[2].Text = ReportDefinitionPropertiesControl.SourceToString(column.Source);
            item.Tag = column;
            
            // Each row gets its own subscription; Items.Clear in UpdateColumnDisplay discards the
            // old rows before new ones are added.
            item.ChangedEvent += new SliQListView.ChangedEventHandler(ListViewChangedEvent);

            lstItems.Items.Add(item);
        }

        /// <summary>
        /// This function is used by UpdateColumnDisplay. This function is the comparison
        /// function used to sort columns by display title, except that any column that
        /// has a filter assigned is sorted to the front.
        /// </summary>
        private int ColumnSorter( ReportColumn column1, ReportColumn column2 )
        {
            // we want any columns that has a filter set to sort to the front
            if( column1.FilterCriterion != null )
            {
                // Both columns filtered, so order by title. Example: filtered "Zip", unfiltered
                // "Amount" and filtered "City" sort as City, Zip, Amount.
                if( column2.FilterCriterion != null )
                    return column1.Title.CompareTo(column2.Title);
                else
                    return -1;
            }
            else
            {
                // Neither column filtered, so order by title; a filtered column2 goes ahead of an
                // unfiltered column1.
                if( column2.FilterCriterion != null )
                    return 1;
                else
                    return column1.Title.CompareTo(column2.Title);
            }
        }

        /// <summary>
        /// This function clears and updates the left-side listview, reading from the
        /// report object to find out what columns are set.
        /// </summary>
        private void UpdateColumnDisplay()
        {
            // Layout is suspended during the clear and refill, so the list is laid out once at
            // ResumeLayout.
            lstItems.SuspendLayout();
            lstItems.Items.Clear();

            // The extra filter column is always placed first and is not part of the sort.
            if( mReport.ExtraFilter != null )
                AddSingleEntry(mReport.ExtraFilter);

            // to make it easier to deal with the columns, we want to 1) make a temporary copy of the
            // list of columns, and 2) sort this copy
            List<ReportColumn> columns = new List<ReportColumn>();
            // Sorting the copy leaves the order of the report's own column collection unchanged.
            columns.AddRange(mReport.Columns.Columns);
            columns.Sort(ColumnSorter);

            foreach(ReportColumn column in columns)
                AddSingleEntry(column);

            lstItems.ResumeLayout();
            lstItems.Refresh();

            // Unsubscribed first, so a rebuild does not add a second subscription.
            lstItems.SelectedIndexChanged -= new SliQListView.SLList.ClickedEventHandler(ListViewClickedEvent);
            lstItems.SelectedIndexChanged += new SliQListView.SLList.ClickedEventHandler(ListViewClickedEvent);

            // The first row is selected in code and its editor is shown directly. With an empty
            // list, all editors are hidden.
            if( lstItems.Items.Count > 0 )
            {
                lstItems.Items[0].Selected = true;
                UpdateFilterControl(lstItems.Items[0].Tag as ReportColumn);
            }
            else
                UpdateFilterControl(null);
        }

        /// <summary>
        /// This is the handler for mouse click events on the left-side listview
        /// </summary>
        private void ListViewClickedEvent(object sender, SliQListView.ClickEventArgs e)
        {
            // The index is range-checked against the current rows, and rows whose Tag is not a
            // ReportColumn are ignored.
            if( e.ItemIndex >= 0 )
            {
                if( e.ItemIndex < lstItems.Items.Count )
                {
                    if( lstItems.Items[e.ItemIndex].Tag != null )
                    {
                        if( lstItems.Items[e.ItemIndex].Tag is ReportColumn )
                        {
                            ReportColumn report_column = lstItems.Items[e.ItemIndex].Tag as ReportColumn;
                            UpdateFilterControl(report_column);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function updates the filter panel, based on which column was selected.
        /// </summary>
        private void UpdateFilterControl(ReportColumn column)
        {
            // Everything is hidden first, so at most one editor and the heading are visible. A
            // null column or a column without a criterion leaves them all hidden.
            label1.Visible = false;
            filterContactsControl.Visible = false;
            filterIntControl.Visible = false;
            filterDecimalControl.Visible = false;
            filterTextControl.Visible = false;
            filterDateControl.Visible = false;
            filterPaidControl.Visible = false;

            //provide the DataAccess handle to the filter controls
            if (filterContactsControl != null)
            {
                filterContactsControl.DataAccess = mDataAccess;
            }

            if( column != null )
            {
                if( column.FilterCriterion != null )
                {
                    if( column.FilterCriterion is FilterContact )
                    {
                        // The contacts editor is handed the column's criterion. When the editor
                        // raises Updated, UpdatedHandler assigns its Filter back to the selected
                        // column.
                        filterContactsControl.Filter = column.FilterCriterion as FilterContact;
                        filterContactsControl.Visible = true;
                        label1.Visible = true;
                        label1.Text = ReportStrings.SET_FILTER_FOR_COLUMN + " \"" + column.Title + "\":";
                    }
                    else if( column.FilterCriterion is FilterInt )
                    {
                        filterIntControl.Filter = column.FilterCriterion as FilterInt;
                        filterIntControl.Visible = true;
                        label1.Visible = true;
                        label1.Text = ReportStrings.SET_FILTER_FOR_COLUMN + " \"" + column.Title + "\":";
                    }
                    else if( column.FilterCriterion is FilterDecimal )
                    {
                        filterDecimalControl.Filter = column.FilterCriterion as FilterDecimal;
                        filterDecimalControl.Visible = true;
                        label1.Visible = true;
                        label1.Text = ReportStrings.SET_FILTER_FOR_COLUMN + " \"" + column.Title + "\":";
                    }
                    else if( column.FilterCriterion is FilterDate )
                    {
                        filterDateControl.Filter = column.FilterCriterion as FilterDate;
                        filterDateControl.Visible = true;
                        label1.Visible = true;
                        label1.Text = ReportStrings.SET_FILTER_FOR_COLUMN + " \"" + column.Title + "\":";
                    }
                    else if( column.FilterCriterion is FilterPaid )
                    {
                        filterPaidControl.Filter = column.FilterCriterion as FilterPaid;
                        filterPaidControl.Visible = true;
                        label1.Visible = true;
                        label1.Text = ReportStrings.SET_FILTER_FOR_COLUMN + " \"" + column.Title + "\":";
                    }
                    else if( column.FilterCriterion is FilterText )
                    {
                        filterTextControl.Filter = column.FilterCriterion as FilterText;
                        filterTextControl.Visible = true;
                        label1.Visible = true;
                        label1.Text = ReportStrings.SET_FILTER_FOR_COLUMN + " \"" + column.Title + "\":";
                    }
                }
            }

            // The editors' visibility changed, so both auto-sized panels are laid out again to
            // grow or shrink to the editor now shown.
            filterTablePanel.PerformLayout();
            mainLayoutPanel.PerformLayout();
        }

        /// <summary>
        /// This function takes a column and generates a filter based on the column's kind.
        /// That is, given an integer data item, make sure there's an IntFilter.
        /// </summary>
        private void AssignDefaultFilterCriterion(ReportColumn column)
        {
            // Contact columns named by the customer identifier get a contact filter, and those
            // named by the keywords field get the supplier kind. Both replace any existing
            // criterion.
            if (column.DataKind == ReportColumn.T_DATA_KIND.DATA_KIND_CONTACT)
            {
                if (column.DataName.Equals(SliQDataInterface.CCustomerData.CUSTOMER_IDENTIFIER_NAME))
                {
                    column.FilterCriterion = new FilterContact(Filter.T_FILTER_KIND.FT_CONTACT);
                }
                else if (column.DataName.Equals(SliQDataInterface.CCustomerData.CUSTOMER_KEYWORDS_NAME))
                {
                    column.FilterCriterion = new FilterContact(Filter.T_FILTER_KIND.FT_CONTACT_SUPPLIER);
                }
            }
            // Every other column gets the column's own default, and only when it has no criterion,
            // so an existing criterion is kept.
            if (column.FilterCriterion == null)
            {
                column.CreateDefaultFilterCriterion();
            }
        }

        /// <summary>
        /// The event handler for changes to the check-state of items on the left panel
        /// </summary>
        private void ListViewChangedEvent(object sender, SliQListView.ChangedEventArgs e)
        {
            // Reacts only to subitem changes, which is how a check box toggle arrives. The row is
            // not rebuilt here, so it keeps its place in the list until the next
            // UpdateColumnDisplay.
            if( e.Item != null )
            {
                if( e.ChangedType == SliQListView.ChangedTypes.Subitem )
                {
                    if( e.Item.Tag != null )
                    {
                        if( e.Item.Tag is ReportColumn )
                        {
                            ReportColumn column = e.Item.Tag as ReportColumn;

                            // Ticked: a criterion is created and its editor is shown at once, so
                            // the user can fill it in.
                            if( e.Item.SubItems[0].Checked )
                            {
                                AssignDefaultFilterCriterion( column );
                                UpdateFilterControl(column);
                            }
                            else
                            {
                                // Unticked: with the criterion gone, UpdateFilterControl below
                                // hides every editor for this column.
                                column.FilterCriterion = null;

                                // remove from the primary filter if selected
                                if( mReport.PrimaryFilterDataName.Equals(column.DataName) )
                                {
                                    mReport.PrimaryFilterDataName = "";
                                    UpdateComboBoxes();
                                }
                                UpdateFilterControl(column);
                            }
                            // Sent for both ticking and unticking.
                            SendUpdatedNotification();
                        }
                    }
                }
            }
        }
        #endregion

        #region Public Properties and Methods
        /// <summary>
        /// This method sets up the control.
        /// </summary>
        public bool SetReportColumns(SliQDataInterface.CDataAccess DataAccess, ReportDefinition TheReport) //returns false if error
        {
            // The fields are stored first because both update calls read mReport. The list is
            // rebuilt before the combos, and the method returns true on every path.
            mDataAccess = DataAccess;
            mReport = TheReport;

            UpdateColumnDisplay();
            UpdateComboBoxes();

            return true;
        }
        #endregion
    }
}
