using System;
using System.Windows.Forms;
using SliQReportingLibrary;

namespace WeltaNo
{
    /// <summary>
    /// UserControl for a paid filter: "Paid or unpaid", "Paid" or "Unpaid".
    /// </summary>
    public sealed class FilterPaidControl : UserControl
    {
        private readonly ComboBox comboBoxCondition = new ComboBox();
        private FilterPaid m_Filter = new FilterPaid();

        /// <summary>
        /// Raised, with this control as sender, after each edit once the filter holds it.
        /// </summary>
        public event EventHandler Updated;

        public FilterPaidControl()
        {
            comboBoxCondition.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCondition.Width = 175;
            comboBoxCondition.Location = new System.Drawing.Point(3, 3);
            comboBoxCondition.Items.AddRange(new object[] { "Paid or unpaid", "Paid", "Unpaid" });
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(comboBoxCondition);

            ShowFilter();
        }

        /// <summary>
        /// The filter being edited; setting it shows its condition without raising Updated.
        /// </summary>
        public FilterPaid Filter
        {
            get { return m_Filter; }
            set
            {
                m_Filter = value;
                ShowFilter();
            }
        }

        private void ShowFilter()
        {
            // The handler is detached while the combo is loaded, so this raises no Updated.
            comboBoxCondition.SelectedIndexChanged -= new EventHandler(ConditionChanged);
            switch (m_Filter.Condition)
            {
                case FilterPaid.T_PAID_CONDITION.PC_PAID:
                    comboBoxCondition.SelectedIndex = 1;
                    break;
                case FilterPaid.T_PAID_CONDITION.PC_UNPAID:
                    comboBoxCondition.SelectedIndex = 2;
                    break;
                default:
                    comboBoxCondition.SelectedIndex = 0;
                    break;
            }
            comboBoxCondition.SelectedIndexChanged += new EventHandler(ConditionChanged);
        }

        private void ConditionChanged(object sender, EventArgs e)
        {
            switch (comboBoxCondition.SelectedIndex)
            {
                case 1:
                    m_Filter.Condition = FilterPaid.T_PAID_CONDITION.PC_PAID;
                    break;
                case 2:
                    m_Filter.Condition = FilterPaid.T_PAID_CONDITION.PC_UNPAID;
                    break;
                default:
                    m_Filter.Condition = FilterPaid.T_PAID_CONDITION.PAID_CONDITION_ANY;
                    break;
            }
            if (Updated != null)
                Updated(this, new EventArgs());
        }
    }
}
