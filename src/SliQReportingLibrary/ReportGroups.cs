using System;
using System.Collections.Generic;
using System.Linq;

namespace SliQReportingLibrary
{
    /// <summary>
    /// The grouped, totalled rows of one report. Rows must already be sorted: a group is a run of
    /// consecutive rows with equal values in the GroupBy columns (one group when none is grouped).
    /// </summary>
    public class ReportGroups
    {
        private readonly ReportDefinition m_Definition;
        private readonly List<ReportGroup> m_Groups = new List<ReportGroup>();
        private readonly List<decimal?> m_Totals;
        private readonly List<string> m_TotalsDataNames;

        /// <summary>
        /// Groups the rows and computes the group and overall totals of the ShowTotal columns.
        /// No rows give no groups.
        /// </summary>
        public ReportGroups(ReportDefinition Definition, List<InterfaceReportColumnData> Data)
        {
            m_Definition = Definition;
            List<ReportColumn> GroupColumns = Definition.Columns.Columns.Where(Column => Column.GroupBy).ToList();
            ReportGroup Current = null;
            foreach (InterfaceReportColumnData Row in Data)
            {
                if (Current == null || !SameGroup(GroupColumns, Current.GroupData[0], Row))
                {
                    Current = new ReportGroup(Definition);
                    Current.Title = string.Join(", ", GroupColumns.Select(Column => Row.VisualRepresentationOfData(Column.DataName)));
                    m_Groups.Add(Current);
                }
                Current.GroupData.Add(Row);
            }
            foreach (ReportGroup Group in m_Groups)
                Group.Totals = Sum(Group.TotalsDataNames, Group.GroupData);
            m_TotalsDataNames = Definition.Columns.Columns.Where(Column => Column.ShowTotal).Select(Column => Column.DataName).ToList();
            m_Totals = Sum(m_TotalsDataNames, Data);
        }

        /// <summary>
        /// The groups, in row order.
        /// </summary>
        public List<ReportGroup> Groups
        {
            get { return m_Groups; }
        }

        /// <summary>
        /// The definition the groups were built for.
        /// </summary>
        public ReportDefinition Definition
        {
            get { return m_Definition; }
        }

        /// <summary>
        /// Overall totals, aligned with TotalsDataNames; null where nothing was summed.
        /// </summary>
        public List<decimal?> Totals
        {
            get { return m_Totals; }
        }

        /// <summary>
        /// Data names of the totalled (ShowTotal) columns, as in every ReportGroup.
        /// </summary>
        public List<string> TotalsDataNames
        {
            get { return m_TotalsDataNames; }
        }

        private static bool SameGroup(List<ReportColumn> GroupColumns, InterfaceReportColumnData First, InterfaceReportColumnData Row)
        {
            return GroupColumns.All(Column =>
                GenericComparer<InterfaceReportColumnData>.CompareValues(First.DataForName(Column.DataName), Row.DataForName(Column.DataName)) == 0);
        }

        private static List<decimal?> Sum(List<string> DataNames, List<InterfaceReportColumnData> Rows)
        {
            List<decimal?> Totals = new List<decimal?>();
            foreach (string Name in DataNames)
            {
                decimal? Total = null;
                foreach (InterfaceReportColumnData Row in Rows)
                {
                    object Value = Row.DataForName(Name);
                    if (Value is decimal || Value is int || Value is long || Value is short || Value is double || Value is float)
                        Total = (Total ?? 0.0M) + Convert.ToDecimal(Value);
                }
                Totals.Add(Total);
            }
            return Totals;
        }
    }
}
