using System.Drawing;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Colour scheme of a report (ReportDefinition.Options).
    /// </summary>
    public class ReportOptions
    {
        /// <summary>
        /// Black text on white, light grey alternate lines.
        /// </summary>
        public ReportOptions()
        {
            ReportTitleColour = Color.Black;
            ColumnTitleColour = Color.Black;
            AlternateLineColour = Color.WhiteSmoke;
            GroupTotalsColour = Color.Black;
            OverallTotalsColour = Color.Black;
            GroupTitleColour = Color.Black;
        }

        /// <summary>
        /// Report title colour.
        /// </summary>
        public Color ReportTitleColour { get; set; }

        /// <summary>
        /// Column titles and line totals colour.
        /// </summary>
        public Color ColumnTitleColour { get; set; }

        /// <summary>
        /// Background of every other row.
        /// </summary>
        public Color AlternateLineColour { get; set; }

        /// <summary>
        /// Group totals colour.
        /// </summary>
        public Color GroupTotalsColour { get; set; }

        /// <summary>
        /// Report totals colour.
        /// </summary>
        public Color OverallTotalsColour { get; set; }

        /// <summary>
        /// Group title colour.
        /// </summary>
        public Color GroupTitleColour { get; set; }

        /// <summary>
        /// Writes the colours as ARGB numbers.
        /// </summary>
        public void Save(CSimpleXmlElement Element)
        {
            Element.SetAttribute("ReportTitle", ReportTitleColour.ToArgb());
            Element.SetAttribute("ColumnTitle", ColumnTitleColour.ToArgb());
            Element.SetAttribute("AlternateLine", AlternateLineColour.ToArgb());
            Element.SetAttribute("GroupTotals", GroupTotalsColour.ToArgb());
            Element.SetAttribute("OverallTotals", OverallTotalsColour.ToArgb());
            Element.SetAttribute("GroupTitle", GroupTitleColour.ToArgb());
        }

        /// <summary>
        /// Reads back what Save wrote; a missing colour keeps its current value.
        /// </summary>
        public void Load(CSimpleXmlElement Element)
        {
            ReportTitleColour = Color.FromArgb(Element.GetAttribute("ReportTitle", ReportTitleColour.ToArgb()));
            ColumnTitleColour = Color.FromArgb(Element.GetAttribute("ColumnTitle", ColumnTitleColour.ToArgb()));
            AlternateLineColour = Color.FromArgb(Element.GetAttribute("AlternateLine", AlternateLineColour.ToArgb()));
            GroupTotalsColour = Color.FromArgb(Element.GetAttribute("GroupTotals", GroupTotalsColour.ToArgb()));
            OverallTotalsColour = Color.FromArgb(Element.GetAttribute("OverallTotals", OverallTotalsColour.ToArgb()));
            GroupTitleColour = Color.FromArgb(Element.GetAttribute("GroupTitle", GroupTitleColour.ToArgb()));
        }
    }
}
