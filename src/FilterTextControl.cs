/*
 * Implements a small filter editor with a comparison drop-down and a text box laid out side by
 * side. Any edit to either control raises Updated, so listeners can re-read Filter. The Filter
 * getter lazily creates one FilterText, refreshes its Contains with the trimmed text, and returns
 * that same instance on every call. The setter detaches both handlers while it copies the filter's
 * text into the box, so loading a filter from code raises no Updated event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SliQUtilities;
using SliQReportingLibrary;

namespace WeltaNo 
{
#region Filter data to do "Contains" string comparison
	public sealed class FilterTextControl : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.ComboBox comboBoxStringComparisonType;
		private System.Windows.Forms.TextBox textBoxValue;
		/// <summary>
		/// Reused across reads, so a caller holding the returned object sees later text once Filter
		/// is read again.
		/// </summary>
		private FilterText m_FilterToUse = null;

		public FilterTextControl()
		{
			InitializeComponent();

			comboBoxStringComparisonType.SelectedIndex = 0; // Always "Contains"
			// Handlers are attached only after the initial index is chosen, so construction itself
			// never fires Updated.
			comboBoxStringComparisonType.SelectedIndexChanged += new EventHandler(comboBoxStringComparisonType_SelectedIndexChanged);
			textBoxValue.TextChanged += new EventHandler(textBoxValue_TextChanged);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxStringComparisonType = new System.Windows.Forms.ComboBox();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.tableLayoutPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMain.ColumnCount = 2;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMain.Controls.Add(this.comboBoxStringComparisonType, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.textBoxValue, 1, 0);
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 1;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(298, 27);
			this.tableLayoutPanelMain.TabIndex = 0;
			// 
			// comboBoxStringComparisonType
			// 
			this.comboBoxStringComparisonType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxStringComparisonType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStringComparisonType.FormattingEnabled = true;
			this.comboBoxStringComparisonType.Items.AddRange(new object[] {
            "Contains"});
			this.comboBoxStringComparisonType.Location = new System.Drawing.Point(3, 3);
			this.comboBoxStringComparisonType.Name = "comboBoxStringComparisonType";
			this.comboBoxStringComparisonType.Size = new System.Drawing.Size(175, 21);
			this.comboBoxStringComparisonType.TabIndex = 1;
			// 
			// textBoxValue
			// 
			this.textBoxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxValue.Location = new System.Drawing.Point(184, 3);
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.Size = new System.Drawing.Size(111, 20);
			this.textBoxValue.TabIndex = 2;
			// 
			// FilterTextControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Name = "FilterTextControl";
			this.Size = new System.Drawing.Size(298, 27);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Public 

		public event EventHandler Updated;

		public void SetFocus()
		{
			textBoxValue.Focus();
		}

		/// <summary>
		/// Get/set Filter currently set by control
		/// </summary>
		public FilterText Filter
		{
			get
			{
				if (m_FilterToUse == null)
					m_FilterToUse = new FilterText();

				// Trimmed on every read, so "  abc " is stored as "abc"; the combo box choice is
				// not copied into the filter.
				m_FilterToUse.Contains = textBoxValue.Text.Trim();

				return m_FilterToUse;
			}

			set
			{
				// Removing a freshly built delegate works because delegates compare equal by
				// target and method.
				comboBoxStringComparisonType.SelectedIndexChanged -= new EventHandler(comboBoxStringComparisonType_SelectedIndexChanged);
				textBoxValue.TextChanged -= new EventHandler(textBoxValue_TextChanged);

				m_FilterToUse = value;
				// value must not be null, because Contains is read from it straight away. The same
				// text is not set again, so the caret stays where the user is typing.
				if (textBoxValue.Text != m_FilterToUse.Contains)
					textBoxValue.Text = m_FilterToUse.Contains;

				comboBoxStringComparisonType.SelectedIndexChanged += new EventHandler(comboBoxStringComparisonType_SelectedIndexChanged); 
				textBoxValue.TextChanged += new EventHandler(textBoxValue_TextChanged);
			}
		}

		#endregion

		#region Private

		private void textBoxValue_TextChanged(object sender, EventArgs e)
		{
			// With no subscribers nothing is raised.
			if (Updated != null)
				Updated(this, new EventArgs());
		}

		private void comboBoxStringComparisonType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Updated != null)
				Updated(this, new EventArgs());
		}

		#endregion
	}
#endregion 
}
