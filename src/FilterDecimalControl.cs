using System;
using System.Windows.Forms;
using SliQReportingLibrary;

namespace WeltaNo
{
    /// <summary>
    /// UserControl for a decimal filter: a condition ("Any" or "Greater than") and a value.
    /// </summary>
    public sealed class FilterDecimalControl : UserControl
    {
        private readonly ComboBox comboBoxCondition = new ComboBox();
        private readonly NumericUpDown numericValue = new NumericUpDown();
        private FilterDecimal m_Filter = new FilterDecimal();

        /// <summary>
        /// Raised, with this control as sender, after each edit once the filter holds it.
        /// </summary>
        public event EventHandler Updated;

        public FilterDecimalControl()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoSize = true;
            table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            table.ColumnCount = 2;
            table.RowCount = 1;
            table.Margin = new Padding(0);

            comboBoxCondition.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCondition.Width = 175;
            comboBoxCondition.Items.AddRange(new object[] { "Any", "Greater than" });
            numericValue.Anchor = AnchorStyles.Left;
            numericValue.Width = 111;
            numericValue.Minimum = int.MinValue;
            numericValue.Maximum = int.MaxValue;
            numericValue.DecimalPlaces = 2;

            table.Controls.Add(comboBoxCondition, 0, 0);
            table.Controls.Add(numericValue, 1, 0);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(table);

            ShowFilter();
        }

        /// <summary>
        /// The filter being edited; setting it shows its values without raising Updated.
        /// </summary>
        public FilterDecimal Filter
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
            // The handlers are detached while the controls are loaded, so this raises no Updated.
            comboBoxCondition.SelectedIndexChanged -= new EventHandler(ValueChanged);
            numericValue.ValueChanged -= new EventHandler(ValueChanged);
            comboBoxCondition.SelectedIndex = (m_Filter.Condition == FilterDecimal.T_DECIMAL_CONDITION.DC_GREATER_THAN) ? 1 : 0;
            numericValue.Value = m_Filter.Value;
            numericValue.Enabled = (comboBoxCondition.SelectedIndex != 0);
            comboBoxCondition.SelectedIndexChanged += new EventHandler(ValueChanged);
            numericValue.ValueChanged += new EventHandler(ValueChanged);
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            m_Filter.Condition = (comboBoxCondition.SelectedIndex == 1) ? FilterDecimal.T_DECIMAL_CONDITION.DC_GREATER_THAN : FilterDecimal.T_DECIMAL_CONDITION.DECIMAL_CONDITION_ANY;
            m_Filter.Value = numericValue.Value;
            numericValue.Enabled = (comboBoxCondition.SelectedIndex != 0);
            if (Updated != null)
                Updated(this, new EventArgs());
        }
    }
}
