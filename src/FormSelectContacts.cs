/*
 * Builds a dialog that lists the contacts of one kind, either customers or suppliers, each with a
 * checkbox, and reports the checked company names back to the caller. The constructor loads the
 * rows through FillContactsList and pre-checks any names passed in. The All checkbox and the
 * Select All and Clear All buttons change which rows are checked. Callers read SelectedContacts
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SliQDataInterface;
using SliQUtilities;
using C1.Win.C1Ribbon;
using SliQListView;

namespace WeltaNo
{
    public partial class FormSelectContacts : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region Instance Variables

		/// <summary>
		/// Holds the contact source that FillContactsList reads the rows from.
		/// </summary>
		private SliQDataInterface.CDataAccess m_DataAccess;

        #endregion

        #region Construction & Destruction

        public FormSelectContacts(CDataAccess DataAccess, CCustomerData.T_TYPE Kind, List<string> SelectedContacts)
        {
            InitializeComponent();

            // Only one of the two info icons stays visible: info1_pbox for the standard kind,
            // info_pbox for any other kind.
            if (Kind == CCustomerData.T_TYPE.T_STANDARD)
            {
                info_pbox.Visible = false;
            }
            else
            {
                info1_pbox.Visible = false;
            }

            // This must be set before FillContactsList runs, because that method reads
            // m_DataAccess.
            m_DataAccess = DataAccess;
            FillContactsList(Kind,SelectedContacts);
        }

        #endregion

        #region Instance Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Private

        #region Events

        /// <summary>
        /// This handler is attached only at the end of FillContactsList, so it reacts to the user
        /// and not to setup. Ticking All disables the list and buttons and unchecks the rows, so
        /// SelectedContacts then returns an empty list. Passing that empty list back into the
        /// constructor reopens the dialog with All ticked.
        /// </summary>
        private void SelectAllCheckbox_CheckedChanged(object sender, EventArgs e)
        {
			ContactSelectPanel.Enabled = !SelectAllCheckbox.Checked;

            if (SelectAllCheckbox.Checked == true)
            {
                ContactsList.SetCheckedState(0, false);
            }          
        }

		private void OKButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void SelectAllButton_Click(object sender, EventArgs e)
		{
			ContactsList.SetCheckedState(0, true);
		}

		private void ClearAllButton_Click(object sender, EventArgs e)
		{
			ContactsList.SetCheckedState(0, false);
		}

		#endregion

		#region Private Methods

		private void FillContactsList(CCustomerData.T_TYPE Type, List<string> SelectedContacts)
		{
			// Detached so that setting Checked below does not run the handler, which would clear
			// row checks.
			SelectAllCheckbox.CheckedChanged -= SelectAllCheckbox_CheckedChanged;

			if (Type == CCustomerData.T_TYPE.T_STANDARD)
			{
				this.Text = ReportLookups.ReportStrings.SELECT_CUSTOMERS;
			}
			else
			{
				this.Text = ReportLookups.ReportStrings.SELECT_SUPPLIERS;
			}

            // A null or empty selection is shown as All ticked.
            if ((SelectedContacts == null) || (SelectedContacts.Count == 0))
            {
                SelectAllCheckbox.Checked = true;
				ContactSelectPanel.Enabled = false;
            }
            else
            {
				SelectAllCheckbox.Checked = false;
				ContactSelectPanel.Enabled = true;
			}

			string[] ColumnHeaders = new string[] { ReportLookups.ReportStrings.INCLUDE_CUSTOMER };
			SliQListView.GLColumn.T_SORT_COMPARE_KIND[] ColumnTypes = new SliQListView.GLColumn.T_SORT_COMPARE_KIND[] { SliQListView.GLColumn.T_SORT_COMPARE_KIND.eSortCompareString };

			ContactsList.AddColumns(ColumnHeaders, ColumnTypes);

			ContactsList.BeginUpdate();
            for (int i = 0; i < m_DataAccess.ContactsList(Type).NumberOfCustomers; i++)
            {
                CCustomerData Row = m_DataAccess.ContactsList(Type).CustomerAtIndex(i);

				// Rows are matched by company name, so every row with a listed name starts
				// checked.
				if ((SelectedContacts != null) && SelectedContacts.Contains(Row.CompanyName))
				{
					ContactsList.AddRow(true, 0, new string[] { Row.CompanyName }, Row);
				}
				else
				{
					ContactsList.AddRow(false, 0, new string[] { Row.CompanyName }, Row);
				}
            }
            ContactsList.EndUpdate();

			SelectAllCheckbox.CheckedChanged += SelectAllCheckbox_CheckedChanged;
        }
        #endregion

        #endregion

        #region Properties

        public List<string> SelectedContacts
        {
			get
			{
				List<string> CheckedItems = new List<string>();
				// Only checked items that are CCustomerData add a name; each read builds a new
				// list.
				foreach (object item in ContactsList.CheckedItems(0))
				{
					switch (item)
					{                        
						case CCustomerData Customer:
							CheckedItems.Add(Customer.CompanyName);
							break;
					}
				}
				return CheckedItems;
			}
        }

        #endregion

        #endregion

    }
}
