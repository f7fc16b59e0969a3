using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Scrolling control that draws the grouped, totalled rows of a report: the report title, the
    /// visible columns' titles, per group a title line, its rows and its totals, then the overall
    /// totals, in the colours of the report's options.
    /// </summary>
    public class ReportPaintControl : UserControl
    {
        private enum T_LINE { TITLE, COLUMN_TITLES, GROUP_TITLE, ROW, GROUP_TOTALS, OVERALL_TOTALS }

        /// <summary>One drawn line: its kind, its group and the row it shows or formats totals with.</summary>
        private struct Line
        {
            public T_LINE Kind;
            public ReportGroup Group;
            public InterfaceReportColumnData Row;
            public bool Alternate;
        }

        private const int MARGIN = 4;

        private ReportGroups m_Groups = null;
        private List<Line> m_Lines = new List<Line>();
        private List<ReportColumn> m_Columns = new List<ReportColumn>();
        private Font m_BoldFont = null;
        private Font m_TitleFont = null;
        private int m_LineHeight = 0;
        private int m_TitleHeight = 0;

        /// <summary>
        /// Creates an empty, double-buffered, scrolling report panel.
        /// </summary>
        public ReportPaintControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
        }

        /// <summary>
        /// True when the report's layout was changed and not yet saved; the screen sets and clears it.
        /// </summary>
        public bool Dirty { get; set; }

        /// <summary>
        /// Shows the given groups; null clears the panel.
        /// </summary>
        public void Initialise(ReportGroups Groups)
        {
            m_Groups = Groups;
            AutoScrollPosition = new Point(0, 0);
            Reinitialise();
        }

        /// <summary>
        /// Lays the current groups out again (after a change of the definition) without rebuilding them.
        /// </summary>
        public void Reinitialise()
        {
            m_Lines.Clear();
            m_Columns.Clear();
            if (m_BoldFont != null) m_BoldFont.Dispose();
            if (m_TitleFont != null) m_TitleFont.Dispose();
            m_BoldFont = new Font(Font, FontStyle.Bold);
            m_TitleFont = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold);
            m_LineHeight = Font.Height + 4;
            m_TitleHeight = m_TitleFont.Height + 8;

            if (m_Groups != null)
            {
                foreach (ReportColumn Column in m_Groups.Definition.Columns.Columns)
                    if (Column.Visible)
                        m_Columns.Add(Column);

                m_Lines.Add(new Line { Kind = T_LINE.TITLE });
                m_Lines.Add(new Line { Kind = T_LINE.COLUMN_TITLES });
                InterfaceReportColumnData AnyRow = null;
                foreach (ReportGroup Group in m_Groups.Groups)
                {
                    if (!String.IsNullOrEmpty(Group.Title))
                        m_Lines.Add(new Line { Kind = T_LINE.GROUP_TITLE, Group = Group });
                    bool Alternate = false;
                    foreach (InterfaceReportColumnData Row in Group.GroupData)
                    {
                        m_Lines.Add(new Line { Kind = T_LINE.ROW, Group = Group, Row = Row, Alternate = Alternate });
                        Alternate = !Alternate;
                    }
                    // A single group's totals are the overall totals, which follow anyway.
                    if (Group.GroupData.Count > 0 && m_Groups.Groups.Count > 1)
                        m_Lines.Add(new Line { Kind = T_LINE.GROUP_TOTALS, Group = Group, Row = Group.GroupData[0] });
                    if (AnyRow == null && Group.GroupData.Count > 0)
                        AnyRow = Group.GroupData[0];
                }
                if (AnyRow != null)
                    m_Lines.Add(new Line { Kind = T_LINE.OVERALL_TOTALS, Row = AnyRow });
            }

            int Height = m_Lines.Count == 0 ? 0 : m_TitleHeight + (m_Lines.Count - 1) * m_LineHeight + 2 * MARGIN;
            AutoScrollMinSize = new Size(0, Height);
            Invalidate();
        }

        /// <summary>Releases the fonts made for the layout.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_BoldFont != null) m_BoldFont.Dispose();
                if (m_TitleFont != null) m_TitleFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Lays the report out again in the new font.</summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Reinitialise();
        }

        /// <summary>Draws the lines that fall in the clip rectangle.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Groups == null)
                return;

            ReportOptions Options = m_Groups.Definition.Options;
            // DisplayRectangle leaves out the vertical scroll bar on every platform (ClientSize does not on Mono).
            int Width = DisplayRectangle.Width - 2 * MARGIN;
            int[] Lefts = new int[m_Columns.Count + 1];
            float Sum = 0;
            foreach (ReportColumn Column in m_Columns)
                Sum += Column.PreferredProportionalWidth;
            float X = 0;
            for (int C = 0; C < m_Columns.Count; C++)
            {
                Lefts[C] = MARGIN + (int)X;
                X += Sum > 0 ? Width * m_Columns[C].PreferredProportionalWidth / Sum : Width / (float)m_Columns.Count;
            }
            Lefts[m_Columns.Count] = MARGIN + Width;

            for (int I = 0; I < m_Lines.Count; I++)
            {
                int Top = AutoScrollPosition.Y + MARGIN + (I == 0 ? 0 : m_TitleHeight + (I - 1) * m_LineHeight);
                int Height = I == 0 ? m_TitleHeight : m_LineHeight;
                if (Top + Height < e.ClipRectangle.Top)
                    continue;
                if (Top > e.ClipRectangle.Bottom)
                    break;

                Line L = m_Lines[I];
                Rectangle Full = new Rectangle(MARGIN, Top, Width, Height);
                switch (L.Kind)
                {
                    case T_LINE.TITLE:
                        DrawText(e.Graphics, m_Groups.Definition.Title, m_TitleFont, Full, Options.ReportTitleColour, false);
                        break;
                    case T_LINE.COLUMN_TITLES:
                        for (int C = 0; C < m_Columns.Count; C++)
                            DrawText(e.Graphics, m_Columns[C].Title, m_BoldFont, Cell(Lefts, C, Top), Options.ColumnTitleColour, IsNumeric(m_Columns[C]));
                        using (Pen P = new Pen(Options.ColumnTitleColour))
                            e.Graphics.DrawLine(P, Full.Left, Full.Bottom - 1, Full.Right, Full.Bottom - 1);
                        break;
                    case T_LINE.GROUP_TITLE:
                        DrawText(e.Graphics, L.Group.Title, m_BoldFont, Full, Options.GroupTitleColour, false);
                        break;
                    case T_LINE.ROW:
                        if (L.Alternate)
                            using (SolidBrush B = new SolidBrush(Options.AlternateLineColour))
                                e.Graphics.FillRectangle(B, Full);
                        for (int C = 0; C < m_Columns.Count; C++)
                            DrawText(e.Graphics, L.Row.VisualRepresentationOfData(m_Columns[C].DataName), Font, Cell(Lefts, C, Top), ForeColor, IsNumeric(m_Columns[C]));
                        break;
                    case T_LINE.GROUP_TOTALS:
                        DrawTotals(e.Graphics, L.Group.Totals, L.Group.TotalsDataNames, L.Row, Lefts, Top, Options.GroupTotalsColour);
                        break;
                    case T_LINE.OVERALL_TOTALS:
                        DrawTotals(e.Graphics, m_Groups.Totals, m_Groups.TotalsDataNames, L.Row, Lefts, Top, Options.OverallTotalsColour);
                        break;
                }
            }
        }

        /// <summary>Draws the totals of the ShowTotal columns, each under its column.</summary>
        private void DrawTotals(Graphics G, List<decimal?> Totals, List<string> DataNames, InterfaceReportColumnData Row, int[] Lefts, int Top, Color Colour)
        {
            if (Totals == null || DataNames == null)
                return;
            for (int C = 0; C < m_Columns.Count; C++)
            {
                ReportColumn Column = m_Columns[C];
                int Index = DataNames.IndexOf(Column.DataName);
                if (!Column.ShowTotal || Index < 0 || Index >= Totals.Count || !Totals[Index].HasValue)
                    continue;
                string Text = Row.VisualRepresentationOfTotal(Column.DataName, Column.DataKind, Totals[Index].Value);
                DrawText(G, Text, m_BoldFont, Cell(Lefts, C, Top), Colour, true);
            }
        }

        private Rectangle Cell(int[] Lefts, int C, int Top)
        {
            return new Rectangle(Lefts[C] + 2, Top, Lefts[C + 1] - Lefts[C] - 4, m_LineHeight);
        }

        private static bool IsNumeric(ReportColumn Column)
        {
            return Column.DataKind == ReportColumn.T_DATA_KIND.DK_DECIMAL || Column.DataKind == ReportColumn.T_DATA_KIND.DK_FLOAT
                || Column.DataKind == ReportColumn.T_DATA_KIND.DK_INT || Column.DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT;
        }

        private static void DrawText(Graphics G, string Text, Font TextFont, Rectangle Bounds, Color Colour, bool RightAligned)
        {
            // Text too wide for its cell starts at the left, so its beginning stays readable.
            RightAligned &= TextRenderer.MeasureText(Text ?? "", TextFont).Width <= Bounds.Width;
            TextFormatFlags Flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (RightAligned ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(G, Text ?? "", TextFont, Bounds, Colour, Flags);
        }
    }
}
