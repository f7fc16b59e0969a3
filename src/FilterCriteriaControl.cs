/*
 * Hosts six typed filter editors (contacts, date, integer, text, decimal, paid) stacked in a
 * one-column auto-sizing table. ShowFilterControl remembers a report column and makes at most one
 * editor visible, chosen by the runtime type of that column's FilterCriterion. Every editor's
 * Updated event goes to ControlUpdated, which writes that editor's Filter back onto the remembered
 * column and raises PropertiesUpdated. FilterNeedsUpdate compares a candidate filter with
 * whichever editor is visible. ShowFilterControl must be called with a column first, because
 * ControlUpdated ignores edits while no column is held.
 */
namespace WeltaNo 
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public sealed class FilterCriteriaControl: UserControl
	{
		private System.ComponentModel.IContainer components;
		private C1.Win.C1SuperTooltip.C1SuperTooltip ToolTipControl;
		private FilterDateControl FilterDateControl;
		private FilterDecimalControl FilterDecimalControl;
		private FilterIntControl FilterIntControl;
		private FilterTextControl FilterTextControl;
        private FilterContactsControl FilterContactsControl;
		private System.Windows.Forms.TableLayoutPanel FilterControls; 
        private FilterPaidControl FilterPaidControl;

        /// <summary>
        /// Column last passed to ShowFilterControl; edited filters are assigned to its
        /// FilterCriterion, and while it is null editor changes are dropped.
        /// </summary>
        SliQReportingLibrary.ReportColumn ColumnFilter;

		public FilterCriteriaControl()
		{
			InitializeComponent();
            // All six editors share one handler, which tells them apart by the sender's type, so a
            // new editor needs both a subscription here and a branch in ControlUpdated.
            this.FilterIntControl.Updated += new System.EventHandler(this.ControlUpdated);
            this.FilterDecimalControl.Updated += new System.EventHandler(this.ControlUpdated);
            this.FilterTextControl.Updated += new System.EventHandler(this.ControlUpdated);
            this.FilterPaidControl.Updated += new System.EventHandler(this.ControlUpdated);
            this.FilterDateControl.Updated += new System.EventHandler(this.ControlUpdated);
            this.FilterContactsControl.Updated += new System.EventHandler(this.ControlUpdated);
        }

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            SliQReportingLibrary.FilterDate filterDate13 = new SliQReportingLibrary.FilterDate();
            SliQReportingLibrary.FilterText filterText7 = new SliQReportingLibrary.FilterText();
            SliQReportingLibrary.FilterDecimal filterDecimal5 = new SliQReportingLibrary.FilterDecimal();
            SliQReportingLibrary.FilterInt filterInt5 = new SliQReportingLibrary.FilterInt();
            SliQReportingLibrary.FilterPaid filterPaid5 = new SliQReportingLibrary.FilterPaid();
            this.ToolTipControl = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.FilterControls = new System.Windows.Forms.TableLayoutPanel();
            this.FilterDateControl = new WeltaNo.FilterDateControl();
            this.FilterContactsControl = new WeltaNo.FilterContactsControl();
            this.FilterTextControl = new WeltaNo.FilterTextControl();
            this.FilterDecimalControl = new WeltaNo.FilterDecimalControl();
            this.FilterIntControl = new WeltaNo.FilterIntControl();
            this.FilterPaidControl = new WeltaNo.FilterPaidControl();
            this.FilterControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolTipControl
            // 
            this.ToolTipControl.AutoPopDelay = 10000;
            this.ToolTipControl.Font = new System.Drawing.Font("Arial", 8F);
            this.ToolTipControl.IsBalloon = true;
            // 
            // FilterControls
            // 
            this.FilterControls.AutoSize = true;
            this.FilterControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FilterControls.ColumnCount = 1;
            this.FilterControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FilterControls.Controls.Add(this.FilterDateControl, 0, 1);
            this.FilterControls.Controls.Add(this.FilterContactsControl, 0, 0);
            this.FilterControls.Controls.Add(this.FilterTextControl, 0, 3);
            this.FilterControls.Controls.Add(this.FilterDecimalControl, 0, 4);
            this.FilterControls.Controls.Add(this.FilterIntControl, 0, 2);
            this.FilterControls.Controls.Add(this.FilterPaidControl, 0, 5);
            this.FilterControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterControls.Location = new System.Drawing.Point(0, 0);
            this.FilterControls.Margin = new System.Windows.Forms.Padding(0);
            this.FilterControls.Name = "FilterControls";
            this.FilterControls.RowCount = 6;
            this.FilterControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FilterControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FilterControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FilterControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FilterControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FilterControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FilterControls.Size = new System.Drawing.Size(318, 154);
            this.FilterControls.TabIndex = 58;
            // 
            // FilterDateControl
            // 
            this.FilterDateControl.AutoSize = true;
            this.FilterDateControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FilterDateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            filterDate13.Condition = SliQReportingLibrary.FilterDate.T_DATE_CONDITION.DATE_CONDITION_ANY;
            filterDate13.FromValue = new System.DateTime(2012, 9, 15, 0, 0, 0, 0);
            filterDate13.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FK_DATE;
            filterDate13.ToValue = new System.DateTime(2012, 9, 15, 0, 0, 0, 0);
            this.FilterDateControl.Filter = filterDate13;
            this.FilterDateControl.Location = new System.Drawing.Point(0, 23);
            this.FilterDateControl.Margin = new System.Windows.Forms.Padding(0);
            this.FilterDateControl.Name = "FilterDateControl";
            this.FilterDateControl.Size = new System.Drawing.Size(318, 27);
            this.FilterDateControl.TabIndex = 0;
            // 
            // FilterContactsControl
            // 
            this.FilterContactsControl.AutoSize = true;
            this.FilterContactsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FilterContactsControl.DataAccess = null;
            this.FilterContactsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterContactsControl.Kind = SliQDataInterface.CCustomerData.T_TYPE.T_STANDARD;
            this.FilterContactsControl.Location = new System.Drawing.Point(0, 0);
            this.FilterContactsControl.Margin = new System.Windows.Forms.Padding(0);
            this.FilterContactsControl.Name = "FilterContactsControl";
            this.FilterContactsControl.Size = new System.Drawing.Size(318, 23);
            this.FilterContactsControl.TabIndex = 2;
            // 
            // FilterTextControl
            // 
            this.FilterTextControl.AutoSize = true;
            this.FilterTextControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterText7.Contains = "";
            filterText7.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_TEXT;
            this.FilterTextControl.Filter = filterText7;
            this.FilterTextControl.Location = new System.Drawing.Point(0, 77);
            this.FilterTextControl.Margin = new System.Windows.Forms.Padding(0);
            this.FilterTextControl.Name = "FilterTextControl";
            this.FilterTextControl.Size = new System.Drawing.Size(298, 27);
            this.FilterTextControl.TabIndex = 2;
            // 
            // FilterDecimalControl
            // 
            this.FilterDecimalControl.AutoSize = true;
            this.FilterDecimalControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterDecimal5.Condition = SliQReportingLibrary.FilterDecimal.T_DECIMAL_CONDITION.DECIMAL_CONDITION_ANY;
            filterDecimal5.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_DECIMAL;
            filterDecimal5.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
            this.FilterDecimalControl.Filter = filterDecimal5;
            this.FilterDecimalControl.Location = new System.Drawing.Point(0, 104);
            this.FilterDecimalControl.Margin = new System.Windows.Forms.Padding(0);
            this.FilterDecimalControl.Name = "FilterDecimalControl";
            this.FilterDecimalControl.Size = new System.Drawing.Size(298, 27);
            this.FilterDecimalControl.TabIndex = 1;
            // 
            // FilterIntControl
            // 
            this.FilterIntControl.AutoSize = true;
            this.FilterIntControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterInt5.Condition = SliQReportingLibrary.FilterInt.T_INT_CONDITION.INT_CONDITION_ANY;
            filterInt5.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_INTEGER;
            filterInt5.Value = 0;
            this.FilterIntControl.Filter = filterInt5;
            this.FilterIntControl.Location = new System.Drawing.Point(0, 50);
            this.FilterIntControl.Margin = new System.Windows.Forms.Padding(0);
            this.FilterIntControl.Name = "FilterIntControl";
            this.FilterIntControl.Size = new System.Drawing.Size(298, 27);
            this.FilterIntControl.TabIndex = 2;
            // 
            // FilterPaidControl
            // 
            this.FilterPaidControl.AutoSize = true;
            this.FilterPaidControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterPaid5.Condition = SliQReportingLibrary.FilterPaid.T_PAID_CONDITION.PAID_CONDITION_ANY;
            filterPaid5.Kind = SliQReportingLibrary.Filter.T_FILTER_KIND.FILTER_KIND_TEXT;
            this.FilterPaidControl.Filter = filterPaid5;
            this.FilterPaidControl.Location = new System.Drawing.Point(0, 131);
            this.FilterPaidControl.Margin = new System.Windows.Forms.Padding(0);
            this.FilterPaidControl.Name = "FilterPaidControl";
            this.FilterPaidControl.Size = new System.Drawing.Size(207, 23);
            this.FilterPaidControl.TabIndex = 3;
            // 
            // FilterCriteriaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.FilterControls);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FilterCriteriaControl";
            this.Size = new System.Drawing.Size(318, 154);
            this.FilterControls.ResumeLayout(false);
            this.FilterControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Raised only from ControlUpdated, after the column's criterion has been replaced, with a
        /// new empty FilterEventArgs.
        /// </summary>
        public event PropertiesUpdatedHandler PropertiesUpdated;

        public SliQReportingLibrary.ReportColumn FilterColumn { get { return ColumnFilter; } }

        private void OnPropertiesUpdated()
        {
            if (PropertiesUpdated != null)
                PropertiesUpdated(this, new FilterEventArgs());
        }

        public delegate void PropertiesUpdatedHandler(object sender, FilterEventArgs e);

        /// <summary>
        /// The first matching type test decides which editor's Filter is copied; a sender of any
        /// other type leaves the criterion unchanged but still raises the event and takes focus.
        /// </summary>
        private void ControlUpdated(object sender,System.EventArgs e)
        {
            if (ColumnFilter != null)
            {
                if (sender is FilterIntControl)
                    ColumnFilter.FilterCriterion = (sender as FilterIntControl).Filter;
                else if (sender is FilterDecimalControl)
                    ColumnFilter.FilterCriterion = (sender as FilterDecimalControl).Filter;
                else if (sender is FilterTextControl)
                    ColumnFilter.FilterCriterion = (sender as FilterTextControl).Filter;
                else if (sender is FilterPaidControl)
                    ColumnFilter.FilterCriterion = (sender as FilterPaidControl).Filter;
                else if (sender is FilterContactsControl)
                    ColumnFilter.FilterCriterion = (sender as FilterContactsControl).Filter;
                else if (sender is FilterDateControl)
                    ColumnFilter.FilterCriterion = (sender as FilterDateControl).Filter;

                // The criterion is assigned before the event fires, so subscribers reading
                // FilterColumn see the edited filter.
                OnPropertiesUpdated();
                (sender as System.Windows.Forms.Control).Focus();
            }
        }

        /// <summary>
        /// Reflects the value last passed to ShowFilterControl, since that method stores it on the
        /// contacts editor.
        /// </summary>
        public SliQDataInterface.CDataAccess DataAccess{get{ return FilterContactsControl == null? null : FilterContactsControl.DataAccess;}}
        
        /// <summary>
        /// Returns true for a null filter; otherwise tests the first visible editor in the order
        /// below and returns true when its filter does not match, so a matching filter reports no
        /// update needed.
        /// </summary>
        public bool FilterNeedsUpdate(SliQReportingLibrary.Filter NewFilter)
        {
            if (NewFilter == null)
                return true;
            if (FilterContactsControl.Visible)
                return !NewFilter.FilterMatches(FilterContactsControl.Filter);
            else if (FilterIntControl.Visible)
                return !NewFilter.FilterMatches(FilterIntControl.Filter);
            else if (FilterDecimalControl.Visible)
                return !NewFilter.FilterMatches(FilterDecimalControl.Filter);
            else if (FilterDateControl.Visible)
                return !NewFilter.FilterMatches(FilterDateControl.Filter);
            else if (FilterTextControl.Visible)
                return !NewFilter.FilterMatches(FilterTextControl.Filter);
            else if (FilterPaidControl.Visible)
                return !NewFilter.FilterMatches(FilterPaidControl.Filter);

            // Reached when no editor reports Visible, for example after a column with no criterion
            // was shown; WinForms also reports false here while this control's parent is hidden.
            return true;
        }

		/// <summary>
		/// Returns false when Col or its FilterCriterion is null; a criterion of a type matched by
		/// none of the tests leaves every editor hidden yet still returns true.
		/// </summary>
		public bool ShowFilterControl(SliQDataInterface.CDataAccess DataAccess,SliQReportingLibrary.ReportColumn Col)
		{
            ColumnFilter = Col;
			// Hiding every editor first keeps at most one visible, which FilterNeedsUpdate relies
			// on when it picks the first visible editor.
			FilterContactsControl.Visible = false;
			FilterIntControl.Visible = false;
            FilterDecimalControl.Visible = false;
			FilterTextControl.Visible = false;
            FilterDateControl.Visible = false;
            FilterPaidControl.Visible = false;

            bool hasCriterion = true;

            if (FilterContactsControl != null)
                FilterContactsControl.DataAccess = DataAccess;
            
            if (Col != null)
            {
                if (Col.FilterCriterion != null)
                {
                    // Tests run in this order and the first match wins, so a criterion satisfying
                    // more than one test goes to the earlier editor.
                    if (Col.FilterCriterion is SliQReportingLibrary.FilterContact)
                    {
                        FilterContactsControl.Filter = (Col.FilterCriterion as SliQReportingLibrary.FilterContact);
                        FilterContactsControl.Visible = true;
                    }
                    else if (Col.FilterCriterion is SliQReportingLibrary.FilterInt)
                    {
                        FilterIntControl.Filter = (Col.FilterCriterion as SliQReportingLibrary.FilterInt);
                        FilterIntControl.Visible = true;
                    }
                    else if (Col.FilterCriterion is SliQReportingLibrary.FilterDecimal)
                    {
                        FilterDecimalControl.Filter = (Col.FilterCriterion as SliQReportingLibrary.FilterDecimal);
                        FilterDecimalControl.Visible = true;
                    }
                    else if (Col.FilterCriterion is SliQReportingLibrary.FilterDate)
                    {
                        FilterDateControl.Filter = (Col.FilterCriterion as SliQReportingLibrary.FilterDate);
                        FilterDateControl.Visible = true;
                    }
                    else if (Col.FilterCriterion is SliQReportingLibrary.FilterPaid)
                    {
                        FilterPaidControl.Filter = (Col.FilterCriterion as SliQReportingLibrary.FilterPaid);
                        FilterPaidControl.Visible = true;
                    }
                    else if (Col.FilterCriterion is SliQReportingLibrary.FilterText)
                    {
                        FilterTextControl.Filter = (Col.FilterCriterion as SliQReportingLibrary.FilterText);
                        FilterTextControl.Visible = true;
                    }
                }
                else
                    hasCriterion = false;
            }
            else
            {
                hasCriterion = false;
            }
            // Re-lays out the grow-and-shrink table so it fits the single visible editor.
            this.FilterControls.PerformLayout();
            return hasCriterion;
		}
    }
}
