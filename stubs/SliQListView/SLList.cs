// Stand-in for a third-party list control (renamed copy in the original product, not available):
// a small working list over a System.Windows.Forms.ListView in Details view, with check boxes in
// the first column, cell texts, selection and change events.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SliQListView
{
    /// <summary>
    /// A list with columns, rows and check boxes in the first column.
    /// </summary>
    public class SLList : Control
    {
        private readonly ListView m_ListView = new ListView();
        private bool m_SelectingInCode = false;

        /// <summary>
        /// Handler of SelectedIndexChanged.
        /// </summary>
        public delegate void ClickedEventHandler(object source, ClickEventArgs e);

        /// <summary>
        /// Raised when the user selects a row, with the row's index.
        /// </summary>
        public event ClickedEventHandler SelectedIndexChanged;

        /// <summary>
        /// Creates an empty list.
        /// </summary>
        public SLList()
        {
            Columns = new GLColumnCollection(this);
            Items = new GLItemCollection(this);
            m_ListView.View = View.Details;
            m_ListView.FullRowSelect = true;
            m_ListView.HideSelection = false;
            m_ListView.MultiSelect = false;
            m_ListView.Dock = DockStyle.Fill;
            m_ListView.ItemChecked += new ItemCheckedEventHandler(ListViewItemChecked);
            m_ListView.SelectedIndexChanged += new EventHandler(ListViewSelectedIndexChanged);
            Controls.Add(m_ListView);
        }

        #region Properties

        /// <summary>
        /// The columns.
        /// </summary>
        public GLColumnCollection Columns { get; }

        /// <summary>
        /// The rows.
        /// </summary>
        public GLItemCollection Items { get; }

        /// <summary>
        /// The selected rows (GLItem), in list order.
        /// </summary>
        public ArrayList SelectedItems
        {
            get
            {
                ArrayList selected = new ArrayList();
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i].Selected)
                        selected.Add(Items[i]);
                return selected;
            }
        }

        /// <summary>
        /// Whether several rows can be selected.
        /// </summary>
        public bool AllowMultiselect
        {
            get { return m_ListView.MultiSelect; }
            set { m_ListView.MultiSelect = value; }
        }

        /// <summary>
        /// Whether a click anywhere on the row selects it.
        /// </summary>
        public bool FullRowSelect
        {
            get { return m_ListView.FullRowSelect; }
            set { m_ListView.FullRowSelect = value; }
        }

        /// <summary>
        /// Whether the column headers are shown.
        /// </summary>
        public bool HeaderVisible
        {
            get { return m_ListView.HeaderStyle != ColumnHeaderStyle.None; }
            set { m_ListView.HeaderStyle = value ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None; }
        }

        /// <summary>
        /// Whether a border is drawn around the list.
        /// </summary>
        public bool ShowBorder
        {
            get { return m_ListView.BorderStyle != BorderStyle.None; }
            set { m_ListView.BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; }
        }

        /// <summary>
        /// Images of the rows.
        /// </summary>
        public ImageList ImageList
        {
            get { return m_ListView.SmallImageList; }
            set { m_ListView.SmallImageList = value; }
        }

        // Designer properties of the original list, kept but not drawn.
        /// <summary>Kept.</summary>
        public bool AllowColumnResize { get; set; }
        /// <summary>Kept.</summary>
        public Color AlternateBackground { get; set; }
        /// <summary>Kept.</summary>
        public bool AlternatingColors { get; set; }
        /// <summary>Kept.</summary>
        public bool AutoHeight { get; set; }
        /// <summary>Kept.</summary>
        public bool BackgroundStretchToFit { get; set; }
        /// <summary>Kept.</summary>
        public GLControlStyles ControlStyle { get; set; }
        /// <summary>Kept.</summary>
        public Color GridColor { get; set; }
        /// <summary>Kept.</summary>
        public GLGridLines GridLines { get; set; }
        /// <summary>Kept.</summary>
        public GLGridLineStyles GridLineStyle { get; set; }
        /// <summary>Kept.</summary>
        public GLGridTypes GridTypes { get; set; }
        /// <summary>Kept.</summary>
        public int HeaderHeight { get; set; }
        /// <summary>Kept.</summary>
        public bool HeaderWordWrap { get; set; }
        /// <summary>Kept.</summary>
        public bool HotColumnTracking { get; set; }
        /// <summary>Kept.</summary>
        public bool HotItemTracking { get; set; }
        /// <summary>Kept.</summary>
        public Color HotTrackingColor { get; set; }
        /// <summary>Kept.</summary>
        public bool HoverEvents { get; set; }
        /// <summary>Kept.</summary>
        public int HoverTime { get; set; }
        /// <summary>Kept.</summary>
        public int ItemHeight { get; set; }
        /// <summary>Kept.</summary>
        public bool ItemWordWrap { get; set; }
        /// <summary>Kept.</summary>
        public int LastSortColumn { get; set; }
        /// <summary>Kept.</summary>
        public bool Selectable { get; set; }
        /// <summary>Kept.</summary>
        public Color SelectedTextColor { get; set; }
        /// <summary>Kept.</summary>
        public Color SelectionColor { get; set; }
        /// <summary>Kept.</summary>
        public bool ShowFocusRect { get; set; }
        /// <summary>Kept.</summary>
        public SortTypes SortType { get; set; }
        /// <summary>Kept.</summary>
        public Color SuperFlatHeaderColor { get; set; }
        /// <summary>Kept.</summary>
        public object VirtualList { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Stops redrawing while rows are added.
        /// </summary>
        public void BeginUpdate()
        {
            m_ListView.BeginUpdate();
        }

        /// <summary>
        /// Redraws again after BeginUpdate.
        /// </summary>
        public void EndUpdate()
        {
            m_ListView.EndUpdate();
        }

        /// <summary>
        /// The list's background colour is the control's.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            m_ListView.BackColor = BackColor;
        }

        internal void ColumnsAdded(GLColumn[] Columns)
        {
            foreach (GLColumn column in Columns)
                m_ListView.Columns.Add(column.Name, column.Text, column.Width);
            m_ListView.CheckBoxes = this.Columns.Count > 0 && this.Columns[0].CheckBoxes;
        }

        internal void ItemAdded(GLItem Item)
        {
            bool selected = Item.Selected; // not yet attached: the value set before adding
            ListViewItem ViewItem = new ListViewItem(Item.SubItems[0].Text);
            for (int i = 1; i < Math.Max(Columns.Count, Item.SubItems.Count); i++)
                ViewItem.SubItems.Add(Item.SubItems[i].Text);
            ViewItem.Checked = Item.SubItems[0].Checked;
            ViewItem.Tag = Item;
            m_ListView.Items.Add(ViewItem);
            Item.Attach(this, ViewItem);
            if (selected)
                SelectItem(ViewItem, true);
        }

        internal void ItemsCleared()
        {
            m_ListView.Items.Clear();
        }

        internal void SelectItem(ListViewItem Item, bool Selected)
        {
            m_SelectingInCode = true;
            try
            {
                if (Selected && !m_ListView.MultiSelect)
                    m_ListView.SelectedItems.Clear();
                Item.Selected = Selected;
                if (Selected)
                {
                    Item.Focused = true;
                    Item.EnsureVisible();
                }
            }
            finally
            {
                m_SelectingInCode = false;
            }
        }

        private void ListViewItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Only a tick that differs from the cell is the user's: setting a cell in code shows
            // it here too, already equal.
            GLItem item = e.Item.Tag as GLItem;
            if (item == null || item.SubItems[0].Checked == e.Item.Checked)
                return;
            item.SubItems[0].Checked = e.Item.Checked;
            // The ticked row becomes the selected one, as a click on it would make it.
            if (!e.Item.Selected)
                SelectItem(e.Item, true);
            item.OnChanged(new ChangedEventArgs(ChangedTypes.Subitem, item));
        }

        private void ListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_SelectingInCode || m_ListView.SelectedIndices.Count == 0)
                return;
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, new ClickEventArgs(m_ListView.SelectedIndices[0]));
        }

        #endregion
    }
}
