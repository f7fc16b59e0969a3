using System.Collections.Generic;
using System.Linq;

namespace SliQReportingLibrary
{
    /// <summary>
    /// One group of report rows with its totals.
    /// </summary>
    public class ReportGroup
    {
        private readonly List<string> m_TotalsDataNames;

        /// <summary>
        /// Empty group for a definition: no rows, no title, one null total per ShowTotal column.
        /// </summary>
        public ReportGroup(ReportDefinition Definition)
        {
            m_TotalsDataNames = Definition.Columns.Columns.Where(Column => Column.ShowTotal).Select(Column => Column.DataName).ToList();
            Totals = m_TotalsDataNames.Select(Name => (decimal?)null).ToList();
            GroupData = new List<InterfaceReportColumnData>();
            Title = "";
        }

        /// <summary>
        /// Rows of the group.
        /// </summary>
        public List<InterfaceReportColumnData> GroupData { get; set; }

        /// <summary>
        /// Totals, aligned by index with TotalsDataNames; null where nothing was summed.
        /// </summary>
        public List<decimal?> Totals { get; set; }

        /// <summary>
        /// Data names of the totalled (ShowTotal) columns.
        /// </summary>
        public List<string> TotalsDataNames
        {
            get { return m_TotalsDataNames; }
        }

        /// <summary>
        /// The group's GroupBy column value(s) as shown text ("" when the report is not grouped).
        /// </summary>
        public string Title { get; set; }
    }
}
