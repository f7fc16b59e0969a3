using System.Collections.Generic;
using System.Linq;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// The ordered column set of a report and the data names of its three filter columns.
    /// </summary>
    public class ReportColumns
    {
        private readonly List<ReportColumn> m_Columns = new List<ReportColumn>();

        /// <summary>
        /// Empty set with no filter columns.
        /// </summary>
        public ReportColumns()
        {
            PrimaryFilterDataName = "";
            SecondaryFilterDataName = "";
            TertiaryFilterDataName = "";
        }

        /// <summary>
        /// The columns in report order.
        /// </summary>
        public List<ReportColumn> Columns
        {
            get { return m_Columns; }
        }

        /// <summary>
        /// Data name of the primary filter column ("" = none).
        /// </summary>
        public string PrimaryFilterDataName { get; set; }

        /// <summary>
        /// Data name of the secondary filter column ("" = none).
        /// </summary>
        public string SecondaryFilterDataName { get; set; }

        /// <summary>
        /// Data name of the tertiary filter column ("" = none).
        /// </summary>
        public string TertiaryFilterDataName { get; set; }

        /// <summary>
        /// The first column with that data name, or null.
        /// </summary>
        public ReportColumn ColumnWithDataName(string DataName)
        {
            return m_Columns.FirstOrDefault(Column => Column.DataName == DataName);
        }

        /// <summary>
        /// True when both sets hold the same data names (order ignored).
        /// </summary>
        public bool SetMatch(ReportColumns Other)
        {
            List<string> Mine = m_Columns.Select(Column => Column.DataName).OrderBy(Name => Name, System.StringComparer.Ordinal).ToList();
            List<string> Theirs = Other.Columns.Select(Column => Column.DataName).OrderBy(Name => Name, System.StringComparer.Ordinal).ToList();
            return Mine.SequenceEqual(Theirs);
        }

        /// <summary>
        /// Writes the filter names and one "Column" child per column.
        /// </summary>
        public void Save(CSimpleXmlElement Element)
        {
            Element.SetAttribute("PrimaryFilter", PrimaryFilterDataName);
            Element.SetAttribute("SecondaryFilter", SecondaryFilterDataName);
            Element.SetAttribute("TertiaryFilter", TertiaryFilterDataName);
            foreach (ReportColumn Column in m_Columns)
                Column.Save(Element.AddChild("Column"));
        }

        /// <summary>
        /// Reads back what Save wrote, replacing the current columns.
        /// </summary>
        public void Load(CSimpleXmlElement Element)
        {
            PrimaryFilterDataName = Element.GetAttribute("PrimaryFilter", "");
            SecondaryFilterDataName = Element.GetAttribute("SecondaryFilter", "");
            TertiaryFilterDataName = Element.GetAttribute("TertiaryFilter", "");
            m_Columns.Clear();
            foreach (CSimpleXmlElement ColumnElement in Element.FindChildren("Column"))
            {
                ReportColumn Column = new ReportColumn();
                Column.Load(ColumnElement);
                m_Columns.Add(Column);
            }
        }
    }
}
