/*
 * Edits a FilterDate through a drop-down of nine conditions and two date pickers, and raises
 * Updated when the user changes either of them. The combo index is cast straight to
 * FilterDate.T_DATE_CONDITION and back, so the item order must match the enum order. A condition
 * change writes only the condition into the filter, reloads the pickers from it and raises Updated
 * at once. A picker change is deferred through BeginInvoke and then writes the condition and both
 * dates. Setting Filter detaches every handler while it loads the controls, so loading is never
 * reported as a user change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SliQReportingLibrary;

namespace WeltaNo
{
    // UserControl for Date Filter
    public sealed class FilterDateControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cbDateSelection;
        private DateTimePicker dtFirstDate;
        private Label lblAnd;
        private DateTimePicker dtLastDate;
        private Label lblBetween;

        /// <summary>
        /// Set by the first call of UpdateFilterChange and cleared by the queued one, so the filter
        /// is written on a later pass of the message loop.
        /// </summary>
        private bool InEvent = false;
        /// <summary>
        /// The filter being edited; the Filter setter replaces it with the caller's object, so
        /// later edits go straight into that object.
        /// </summary>
        private FilterDate mFilterDate = new FilterDate();

        public FilterDateControl() : base()
        {
            InitializeComponent();
            // Index 0 is chosen before the SelectedIndexChanged handler is attached, so
            // construction raises no Updated and the filter keeps its own default condition.
            cbDateSelection.SelectedIndex = 0;
            UpdateDateControls();
            this.cbDateSelection.SelectedIndexChanged += new System.EventHandler(this.cbDateSelection_SelectedIndexChanged);
        } //end constructor

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dtLastDate = new System.Windows.Forms.DateTimePicker();
            this.lblBetween = new System.Windows.Forms.Label();
            this.cbDateSelection = new System.Windows.Forms.ComboBox();
            this.lblAnd = new System.Windows.Forms.Label();
            this.dtFirstDate = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.dtLastDate, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBetween, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbDateSelection, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAnd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtFirstDate, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(486, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dtLastDate
            // 
            this.dtLastDate.Location = new System.Drawing.Point(351, 3);
            this.dtLastDate.Name = "dtLastDate";
            this.dtLastDate.Size = new System.Drawing.Size(132, 20);
            this.dtLastDate.TabIndex = 5;
            // 
            // lblBetween
            // 
            this.lblBetween.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBetween.AutoSize = true;
            this.lblBetween.Location = new System.Drawing.Point(322, 7);
            this.lblBetween.Name = "lblBetween";
            this.lblBetween.Size = new System.Drawing.Size(23, 13);
            this.lblBetween.TabIndex = 4;
            this.lblBetween.Text = "and";
            // 
            // cbDateSelection
            // 
            this.cbDateSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbDateSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateSelection.FormattingEnabled = true;
            this.cbDateSelection.Items.AddRange(new object[] {
            "All dates",
            "Date today",
            "Dated on",
            "Dated before",
            "Dated after",
            "Dated between",
            "Overdue",
            "Current but unpaid",
            "Any unpaid"});
            this.cbDateSelection.Location = new System.Drawing.Point(3, 3);
            this.cbDateSelection.Name = "cbDateSelection";
            this.cbDateSelection.Size = new System.Drawing.Size(145, 21);
            this.cbDateSelection.TabIndex = 1;
            // 
            // lblAnd
            // 
            this.lblAnd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(154, 7);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(33, 13);
            this.lblAnd.TabIndex = 3;
            this.lblAnd.Text = "Value:";
            // 
            // dtFirstDate
            // 
            this.dtFirstDate.Location = new System.Drawing.Point(193, 3);
            this.dtFirstDate.Name = "dtFirstDate";
            this.dtFirstDate.Size = new System.Drawing.Size(123, 20);
            this.dtFirstDate.TabIndex = 2;
            // 
            // FilterDateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FilterDateControl";
            this.Size = new System.Drawing.Size(486, 27);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        } //end InitializeComponent

        /// <summary>
        /// Raised after any change of condition or date.
        /// </summary>
        public event EventHandler Updated;

        /// <summary>
        /// Clamps ADate into the picker's MinDate to MaxDate range before assigning, because
        /// DateTimePicker.Value throws ArgumentOutOfRangeException outside it; DateTime.MinValue,
        /// for instance, shows as the picker's MinDate.
        /// </summary>
        private void SetValueWithChecking(DateTimePicker DatePicker, DateTime ADate)
        {
            if (ADate < DatePicker.MinDate)
            {
                DatePicker.Value = DatePicker.MinDate;
            }
            else if (ADate > DatePicker.MaxDate)
            {
                DatePicker.Value = DatePicker.MaxDate;
            }
            else
            {
                DatePicker.Value = ADate;
            }
        } //end SetValueWithChecking

        /// <summary>
        /// ValueChanged handlers are detached while the pickers are set, so loading dates from the
        /// filter is not taken as a user change.
        /// </summary>
        private void UpdateDateControls()
        {
            dtFirstDate.ValueChanged -= new EventHandler(this.FilterCriterionChanged);
            dtLastDate.ValueChanged -= new EventHandler(this.FilterCriterionChanged);
            SetValueWithChecking(dtFirstDate, mFilterDate.FromValue);
            SetValueWithChecking(dtLastDate, mFilterDate.ToValue);
            dtFirstDate.ValueChanged += new EventHandler(this.FilterCriterionChanged);
            dtLastDate.ValueChanged += new EventHandler(this.FilterCriterionChanged);

            // Set visibility of data controls
            bool VisibleFirstControl = true;
            bool VisibleSecondControl = true;
            // Only DATE_ON, DATE_BEFORE, DATE_AFTER and DATE_BETWEEN show pickers: the first three
            // show only the second picker and its label, DATE_BETWEEN shows both, every other
            // condition shows none.
            switch (mFilterDate.Condition)
            {
                case FilterDate.T_DATE_CONDITION.DATE_ON:
                case FilterDate.T_DATE_CONDITION.DATE_BEFORE:
                case FilterDate.T_DATE_CONDITION.DATE_AFTER:
                    VisibleFirstControl = false;
                    break;
                case FilterDate.T_DATE_CONDITION.DATE_BETWEEN:
                    break;
                default:
                    VisibleFirstControl = false;
                    VisibleSecondControl = false;
                    break;
            } //end switch
            lblAnd.Visible = VisibleFirstControl;
            dtFirstDate.Visible = VisibleFirstControl;
            lblBetween.Visible = VisibleSecondControl;
            dtLastDate.Visible = VisibleSecondControl;
        } //end UpdateDateControls

        public FilterDate Filter
        {
            get
            {
                if (mFilterDate == null)
                {
                    mFilterDate = new FilterDate();
                } //end if need new filter date
                return mFilterDate;
            }
            set
            {
                // All three handlers are detached first, since setting SelectedIndex would
                // otherwise run the condition handler and raise Updated while the filter is being
                // loaded.
                this.cbDateSelection.SelectedIndexChanged -= new System.EventHandler(this.cbDateSelection_SelectedIndexChanged);
                dtFirstDate.ValueChanged -= new EventHandler(this.FilterCriterionChanged);
                dtLastDate.ValueChanged -= new EventHandler(this.FilterCriterionChanged);
                mFilterDate = value;
                // value must not be null, as its Condition is read here; the cast gives the combo
                // index of that condition.
                int CriterionIndex = (int)mFilterDate.Condition;
                cbDateSelection.SelectedIndex = CriterionIndex;
                // UpdateDateControls attaches the pickers' handlers again, once.
                UpdateDateControls();
                this.cbDateSelection.SelectedIndexChanged += new System.EventHandler(this.cbDateSelection_SelectedIndexChanged);
            } //end Set
        } //end Filter

        private delegate void UpdateCallback();

        // A bit of strange code here, it's all to prevent crashes once user has set a filter
        // and the check skips from invalid to invalid, which is not what we want

        private void UpdateFilterChange()
        {
            // First pass: flag InEvent, queue this same method on the control's message loop and
            // return, so the picker's ValueChanged finishes before the filter is written.
            if (!InEvent)
            {
                InEvent = true;
                this.BeginInvoke(new UpdateCallback(this.UpdateFilterChange));
                return;
            } //end if NOT InEvent
            InEvent = false;

            // The combo index is cast to the condition, and both picker values are stored even
            // when a picker is hidden.
            mFilterDate.SetConditionAndDates((FilterDate.T_DATE_CONDITION)cbDateSelection.SelectedIndex, dtFirstDate.Value, dtLastDate.Value);
            // Subscribers are raised only once the new dates are stored in the filter.
            if (Updated != null)
            {
                Updated(this, new EventArgs());
            } //end if Updated != null
        } //end UpdateFilterChange

        private void FilterCriterionChanged(object sender, EventArgs e)
        {
            // Serialises callers on this control instance around the InEvent check.
            lock (this)
            {
                UpdateFilterChange();
            }
        } //end FilterCriterionChanged

        private void cbDateSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the condition is written here; the dates already in the filter are then loaded
            // into the pickers rather than read from them, and Updated is raised synchronously,
            // unlike the picker path.
            FilterDate.T_DATE_CONDITION NewCondition = (FilterDate.T_DATE_CONDITION)cbDateSelection.SelectedIndex;
            // Type of condition changed, update FilterObject and dates in controls
            mFilterDate.Condition = NewCondition;
            UpdateDateControls();
            // and call event handler
            if (Updated != null)
            {
                Updated(this, new EventArgs());
            } //end if Updated != null
        } //end cbDateSelection_SelectedIndexChanged
    }
} //namespace WeltaNo
