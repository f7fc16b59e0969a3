using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SliQListView;

namespace SliQUtilities
{
    /// <summary>
    /// A list of rows with text columns, each row holding a tag object and a check box in its
    /// first column.
    /// </summary>
    public class SimpleDataListView : UserControl
    {
        private readonly SLList m_List = new SLList();

        /// <summary>
        /// Creates an empty list filling the control.
        /// </summary>
        public SimpleDataListView()
        {
            m_List.Dock = DockStyle.Fill;
            Controls.Add(m_List);
        }

        /// <summary>
        /// Whether several rows can be selected.
        /// </summary>
        public bool AllowMultiSelect
        {
            get { return m_List.AllowMultiselect; }
            set { m_List.AllowMultiselect = value; }
        }

        /// <summary>
        /// Whether events are held back (the list raises none of its own).
        /// </summary>
        public bool BlockEvents { get; set; }

        /// <summary>
        /// Index of the first selected row, -1 for none; setting -1 clears the selection.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < m_List.Items.Count; i++)
                    if (m_List.Items[i].Selected)
                        return i;
                return -1;
            }
            set
            {
                for (int i = 0; i < m_List.Items.Count; i++)
                    m_List.Items[i].Selected = (i == value);
            }
        }

        /// <summary>
        /// The list's background colour is the control's.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            m_List.BackColor = BackColor;
        }

        /// <summary>
        /// Adds a column per header, sharing the width; the first column holds the check boxes.
        /// </summary>
        public void AddColumns(string[] Headers, GLColumn.T_SORT_COMPARE_KIND[] Kinds)
        {
            GLColumn[] columns = new GLColumn[Headers.Length];
            int width = Math.Max(60, (ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4) / Math.Max(1, Headers.Length));
            for (int i = 0; i < Headers.Length; i++)
            {
                columns[i] = new GLColumn();
                columns[i].Text = Headers[i];
                columns[i].SortCompareKind = Kinds[i];
                columns[i].CheckBoxes = (i == 0);
                columns[i].Width = width;
            }
            m_List.Columns.AddRange(columns);
        }

        /// <summary>
        /// Stops redrawing while rows are added.
        /// </summary>
        public void BeginUpdate()
        {
            m_List.BeginUpdate();
        }

        /// <summary>
        /// Redraws again after BeginUpdate.
        /// </summary>
        public void EndUpdate()
        {
            m_List.EndUpdate();
        }

        /// <summary>
        /// Adds a row with the given cell texts and tag, ticked or not in the given column.
        /// </summary>
        public void AddRow(bool Checked, int CheckColumn, string[] Texts, object Tag)
        {
            GLItem item = new GLItem();
            for (int i = 0; i < Texts.Length; i++)
                item.SubItems[i].Text = Texts[i];
            item.SubItems[CheckColumn].Checked = Checked;
            item.Tag = Tag;
            m_List.Items.Add(item);
        }

        /// <summary>
        /// Ticks or unticks every row in the given column.
        /// </summary>
        public void SetCheckedState(int Column, bool Checked)
        {
            for (int i = 0; i < m_List.Items.Count; i++)
                m_List.Items[i].SubItems[Column].Checked = Checked;
        }

        /// <summary>
        /// Tags of the rows ticked in the given column, in list order.
        /// </summary>
        public List<object> CheckedItems(int Column)
        {
            List<object> tags = new List<object>();
            for (int i = 0; i < m_List.Items.Count; i++)
                if (m_List.Items[i].SubItems[Column].Checked)
                    tags.Add(m_List.Items[i].Tag);
            return tags;
        }
    }
}
