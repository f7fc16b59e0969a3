/*
 * Shows a contact filter as a Select button next to a label, and lets the user edit the filter's
 * contact list in a modal FormSelectContacts dialog. Kind and the filter's kind are kept in step:
 * reading Filter creates a contact or supplier-contact filter from Kind, and assigning Filter sets
 * Kind from the filter's kind. The button does nothing until Filter has been read or assigned.
 * After the user accepts the dialog, the label is refreshed and Updated is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    /// <summary>
    /// This control provides a view of a Filter Contact
    /// and provides access to a Form where we can choose
    /// any number of Contacts used for the Filter condition.
    /// </summary>
    ///
    public sealed class FilterContactsControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayout;
        private Button bButton;
        private Label filterLabel;
		/// <summary>
		/// Null until Filter is read or assigned, and ButtonClicked ignores clicks while it is
		/// null.
		/// </summary>
		private FilterContact filterData;
        /// <summary>
        /// Decides both the contacts listed in the dialog and the kind of filter that the Filter
        /// getter creates lazily.
        /// </summary>
        private CCustomerData.T_TYPE filterKind;
        private CDataAccess theDataAccess;

        public FilterContactsControl()
        {
            this.InitializeComponent();
            // A new control builds a standard contact filter unless Kind or Filter is changed
            // before Filter is first read.
            Kind = CCustomerData.T_TYPE.T_STANDARD; // Default
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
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
            this.tableLayout = new TableLayoutPanel();
            this.bButton = new Button();
            this.filterLabel = new Label();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            this.tableLayout.AutoSize = true;
            this.tableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayout.ColumnCount = 2;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle());
            this.tableLayout.ColumnStyles.Add(new ColumnStyle());
            this.tableLayout.Controls.Add(this.bButton, 0, 0);
            this.tableLayout.Controls.Add(this.filterLabel, 1, 0);
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Location = new System.Drawing.Point(0, 0);
            this.tableLayout.Margin = new Padding(0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 1;
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.Size = new System.Drawing.Size(139, 23);
            this.tableLayout.TabIndex = 0;
            // 
            // button
            // 
            this.bButton.AutoSize = true;
            this.bButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bButton.Location = new System.Drawing.Point(3, 0);
            this.bButton.Margin = new Padding(3, 0, 3, 0);
            this.bButton.Name = "bButton";
            this.bButton.Size = new System.Drawing.Size(65, 23);
            this.bButton.TabIndex = 0;
            this.bButton.Text = "Select";
            this.bButton.UseVisualStyleBackColor = true;
            this.bButton.Click += new EventHandler(ButtonClicked);
            // 
            // filterLabel
            // 
            this.filterLabel.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.filterLabel.AutoSize = true;
            this.filterLabel.Location = new System.Drawing.Point(74, 5);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(62, 13);
            this.filterLabel.TabIndex = 1;
            this.filterLabel.Text = "(No Filter)";
            // 
            // ReportPickCustomerControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayout);
            this.Name = "ReportPickCustomerControl";
            this.Size = new System.Drawing.Size(139, 23);
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
        #region Events

        /// <summary>
        /// Raised only from ButtonClicked after the user accepts the dialog, never from the Filter
        /// setter.
        /// </summary>
        public event EventHandler Updated;

        #endregion Events
        #region Properties

        public CCustomerData.T_TYPE Kind
        {
            get
            {
                return this.filterKind;
            }
            set
            {
                this.filterKind = value;
            }
        }

        public CDataAccess DataAccess
        {
            get
            {
                return this.theDataAccess;
            }
            set
            {
                this.theDataAccess = value;
            }
        }

        public FilterContact Filter
        {
            get
            {

                // The kind chosen depends on Kind at the first read, and later changes to Kind do
                // not alter an existing filter. The label is not updated here, so it keeps its
                // previous text.
                if (this.filterData == null)
                {
                    if (this.Kind == CCustomerData.T_TYPE.T_STANDARD)
                    {
                        this.filterData = new FilterContact(SliQReportingLibrary.Filter.T_FILTER_KIND.FT_CONTACT);
                    }
                    else
                    {
                        this.filterData = new FilterContact(SliQReportingLibrary.Filter.T_FILTER_KIND.FT_CONTACT_SUPPLIER);
                    }
                }
                return this.filterData;
            }
            set
            {
                this.filterData = value;
                // Assigning null restores the placeholder text, and the next read of Filter
                // creates a new empty filter from the current Kind.
                this.filterLabel.Text = value != null ? value.ToString() : "(No Filter)";
                if (value != null)
                {
                    // For example, assigning a filter of kind FT_CONTACT_SUPPLIER switches Kind to
                    // T_POTENTIAL, and any other filter kind gives T_STANDARD.
                    if (value.Kind == SliQReportingLibrary.Filter.T_FILTER_KIND.FT_CONTACT_SUPPLIER)
                    {
                        this.Kind = CCustomerData.T_TYPE.T_POTENTIAL;
                    }
                    else
                    {
                        this.Kind = CCustomerData.T_TYPE.T_STANDARD;
                    }
                }
            }
        }

        #endregion Properties
        #region Events

        private void ButtonClicked(object sender, EventArgs e)
        {
            if (this.filterData != null)
            {
                FormSelectContacts dialog = new FormSelectContacts(this.DataAccess, this.Kind, this.filterData.Contacts);
                // Only OK applies the dialog's selection; closing it otherwise changes nothing.
                DialogResult dialogResult = dialog.ShowDialog();
                // The selection is read before Dispose, while the dialog object is still intact.
                List<string> selectedContacts = dialog.SelectedContacts;
                dialog.Dispose();
                if (dialogResult != DialogResult.OK)
                    return;
                this.filterData.Contacts = selectedContacts;
                this.filterLabel.Text = this.filterData.ToString();

                // Invoke Back
                if (this.Updated != null)
                {
                    // Raised after every OK, even when the selection did not change.
                    this.Updated(this, new EventArgs());
                }
            }
        }

        #endregion Events
    }
}
