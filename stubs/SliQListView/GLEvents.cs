// Stand-in for a third-party list control (renamed copy in the original product, not available):
// the list's event arguments and delegates.
using System;

namespace SliQListView
{
    /// <summary>
    /// Handler of GLItem.ChangedEvent.
    /// </summary>
    public delegate void ChangedEventHandler(object source, ChangedEventArgs e);

    /// <summary>
    /// Arguments of GLItem.ChangedEvent.
    /// </summary>
    public class ChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for a change of the given kind to the given item.
        /// </summary>
        public ChangedEventArgs(ChangedTypes ChangedType, GLItem Item)
        {
            this.ChangedType = ChangedType;
            this.Item = Item;
        }

        /// <summary>
        /// What changed.
        /// </summary>
        public ChangedTypes ChangedType { get; }

        /// <summary>
        /// The item that changed.
        /// </summary>
        public GLItem Item { get; }
    }

    /// <summary>
    /// Arguments of SLList.SelectedIndexChanged.
    /// </summary>
    public class ClickEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for the row at the given index.
        /// </summary>
        public ClickEventArgs(int ItemIndex)
        {
            this.ItemIndex = ItemIndex;
        }

        /// <summary>
        /// Index of the selected row.
        /// </summary>
        public int ItemIndex { get; }
    }
}
