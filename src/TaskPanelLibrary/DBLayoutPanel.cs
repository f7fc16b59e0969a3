using System.Windows.Forms;

namespace TaskPanelLibrary
{
    /// <summary>
    /// A TableLayoutPanel that paints double-buffered, so it does not flicker while resized.
    /// </summary>
    public class DBLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Creates the panel with double buffering on.
        /// </summary>
        public DBLayoutPanel()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Windows Forms gives the height left over to the last row whatever its size type, while
        /// Mono gives it to the last row that is not of absolute size; with no percent row, the
        /// last row is made to take it on both.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int Last = RowStyles.Count - 1;
            if (Last > 0 && RowStyles[Last].SizeType == SizeType.Absolute)
            {
                bool AnyPercent = false;
                foreach (RowStyle Style in RowStyles)
                {
                    AnyPercent |= Style.SizeType == SizeType.Percent;
                }
                if (!AnyPercent)
                {
                    RowStyles[Last] = new RowStyle(SizeType.Percent, 100F);
                }
            }
            base.OnLayout(levent);
        }
    }
}
