// Stand-in for a third-party list control (renamed copy in the original product, not available):
// the list's rows, their cells and the row collection.
using System.Collections.Generic;
using System.Windows.Forms;

namespace SliQListView
{
    /// <summary>
    /// A cell of a GLItem.
    /// </summary>
    public class GLSubItem
    {
        private readonly GLItem m_Item;
        private readonly int m_Index;
        private string m_Text = "";
        private bool m_Checked;

        internal GLSubItem(GLItem Item, int Index)
        {
            m_Item = Item;
            m_Index = Index;
        }

        /// <summary>
        /// Text of the cell; shown at once when the row is in a list.
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; m_Item.SubItemChanged(m_Index); }
        }

        /// <summary>
        /// Check box state of the cell (shown for the first cell); setting it raises no event.
        /// </summary>
        public bool Checked
        {
            get { return m_Checked; }
            set { m_Checked = value; m_Item.SubItemChanged(m_Index); }
        }
    }

    /// <summary>
    /// The cells of a GLItem; a cell is created when first asked for.
    /// </summary>
    public class GLSubItemCollection
    {
        private readonly GLItem m_Item;
        private readonly List<GLSubItem> m_SubItems = new List<GLSubItem>();

        internal GLSubItemCollection(GLItem Item)
        {
            m_Item = Item;
        }

        /// <summary>
        /// Number of cells created so far.
        /// </summary>
        public int Count { get { return m_SubItems.Count; } }

        /// <summary>
        /// Cell by column index, created (empty, unticked) when missing.
        /// </summary>
        public GLSubItem this[int Index]
        {
            get
            {
                while (m_SubItems.Count <= Index)
                    m_SubItems.Add(new GLSubItem(m_Item, m_SubItems.Count));
                return m_SubItems[Index];
            }
        }
    }

    /// <summary>
    /// A row of an SLList.
    /// </summary>
    public class GLItem
    {
        private SLList m_Owner;
        private ListViewItem m_ListViewItem;
        private bool m_Selected;

        /// <summary>
        /// Creates an empty row.
        /// </summary>
        public GLItem()
        {
            SubItems = new GLSubItemCollection(this);
        }

        /// <summary>
        /// The cells.
        /// </summary>
        public GLSubItemCollection SubItems { get; }

        /// <summary>
        /// User object.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Whether the row is selected; setting it selects the row without raising
        /// SLList.SelectedIndexChanged.
        /// </summary>
        public bool Selected
        {
            get { return m_ListViewItem != null ? m_ListViewItem.Selected : m_Selected; }
            set
            {
                m_Selected = value;
                if (m_Owner != null)
                    m_Owner.SelectItem(m_ListViewItem, value);
            }
        }

        /// <summary>
        /// Raised when the user ticks or unticks the row's check box.
        /// </summary>
        public event ChangedEventHandler ChangedEvent;

        internal ListViewItem ListViewItem { get { return m_ListViewItem; } }

        internal void Attach(SLList Owner, ListViewItem Item)
        {
            m_Owner = Owner;
            m_ListViewItem = Item;
        }

        internal void OnChanged(ChangedEventArgs e)
        {
            if (ChangedEvent != null)
                ChangedEvent(this, e);
        }

        internal void SubItemChanged(int Index)
        {
            if (m_ListViewItem == null)
                return;
            while (m_ListViewItem.SubItems.Count <= Index)
                m_ListViewItem.SubItems.Add("");
            m_ListViewItem.SubItems[Index].Text = SubItems[Index].Text;
            if (Index == 0)
                m_ListViewItem.Checked = SubItems[0].Checked;
        }
    }

    /// <summary>
    /// The rows of an SLList.
    /// </summary>
    public class GLItemCollection
    {
        private readonly SLList m_Owner;
        private readonly List<GLItem> m_Items = new List<GLItem>();

        internal GLItemCollection(SLList Owner)
        {
            m_Owner = Owner;
        }

        /// <summary>
        /// Number of rows.
        /// </summary>
        public int Count { get { return m_Items.Count; } }

        /// <summary>
        /// Row by index.
        /// </summary>
        public GLItem this[int Index] { get { return m_Items[Index]; } }

        /// <summary>
        /// Adds a row at the end and shows it.
        /// </summary>
        public void Add(GLItem Item)
        {
            m_Items.Add(Item);
            m_Owner.ItemAdded(Item);
        }

        /// <summary>
        /// Removes all rows.
        /// </summary>
        public void Clear()
        {
            foreach (GLItem item in m_Items)
                item.Attach(null, null);
            m_Items.Clear();
            m_Owner.ItemsCleared();
        }
    }
}
