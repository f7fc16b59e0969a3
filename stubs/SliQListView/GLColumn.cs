// Stand-in for a third-party list control (renamed copy in the original product, not available):
// the list's column and column collection.
using System.Collections.Generic;
using System.Drawing;

namespace SliQListView
{
    /// <summary>
    /// A column of an SLList.
    /// </summary>
    public class GLColumn
    {
        /// <summary>
        /// How a column sorts.
        /// </summary>
        public enum T_SORT_COMPARE_KIND
        {
            Ordinal,
            eSortCompareString
        }

        /// <summary>
        /// Embedded editor type (kept).
        /// </summary>
        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }

        /// <summary>
        /// Whether the column shows check boxes; the list shows them in its first column only.
        /// </summary>
        public bool CheckBoxes { get; set; }

        /// <summary>
        /// Header image index (kept).
        /// </summary>
        public int ImageIndex { get; set; } = -1;

        /// <summary>
        /// Name of the column.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// How the column sorts (kept).
        /// </summary>
        public T_SORT_COMPARE_KIND SortCompareKind { get; set; }

        /// <summary>
        /// Header text.
        /// </summary>
        public string Text { get; set; } = "";

        /// <summary>
        /// Alignment of the text (kept).
        /// </summary>
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        /// <summary>
        /// Width in pixels.
        /// </summary>
        public int Width { get; set; } = 100;
    }

    /// <summary>
    /// The columns of an SLList.
    /// </summary>
    public class GLColumnCollection
    {
        private readonly SLList m_Owner;
        private readonly List<GLColumn> m_Columns = new List<GLColumn>();

        internal GLColumnCollection(SLList Owner)
        {
            m_Owner = Owner;
        }

        /// <summary>
        /// Number of columns.
        /// </summary>
        public int Count { get { return m_Columns.Count; } }

        /// <summary>
        /// Column by index.
        /// </summary>
        public GLColumn this[int Index] { get { return m_Columns[Index]; } }

        /// <summary>
        /// Adds the columns at the end and shows their headers.
        /// </summary>
        public void AddRange(GLColumn[] Columns)
        {
            m_Columns.AddRange(Columns);
            m_Owner.ColumnsAdded(Columns);
        }
    }
}
