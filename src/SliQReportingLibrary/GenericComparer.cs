using System;
using System.Collections.Generic;
using System.Linq;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Compares report rows by the report's sorted columns, using the rows' DataForName values.
    /// FirstPass (the sort of the flat rows) puts the group columns first, ascending unless they
    /// say descending, so that each group's rows are contiguous, then the other sorted columns in
    /// column order. The second pass (re-sorting the summary rows of a collapsed report) uses the
    /// sorted non-group columns first and the group columns last, so a summary can be ranked by a
    /// total.
    /// </summary>
    public class GenericComparer<T> : IComparer<T> where T : InterfaceReportColumnData
    {
        private readonly List<ReportColumn> m_SortColumns;

        /// <summary>
        /// Comparer over the given columns; FirstPass true for the flat rows, false for the
        /// summary rows of a collapsed report.
        /// </summary>
        public GenericComparer(List<ReportColumn> Columns, bool FirstPass)
        {
            List<ReportColumn> Grouped = Columns.Where(Column => Column.GroupBy).ToList();
            List<ReportColumn> Sorted = Columns.Where(Column => !Column.GroupBy && Column.SortDirection != ReportColumn.T_SORT_DIRECTION.SD_NONE).ToList();
            m_SortColumns = FirstPass ? Grouped.Concat(Sorted).ToList() : Sorted.Concat(Grouped).ToList();
        }

        /// <summary>
        /// Negative when x sorts before y, zero when equal on every sorted column.
        /// </summary>
        public int Compare(T x, T y)
        {
            foreach (ReportColumn Column in m_SortColumns)
            {
                int Result = CompareValues(x.DataForName(Column.DataName), y.DataForName(Column.DataName));
                if (Result != 0)
                    return Column.SortDirection == ReportColumn.T_SORT_DIRECTION.SD_DESCENDING ? -Result : Result;
            }
            return 0;
        }

        /// <summary>
        /// Sorts Data[Low..High], both bounds included; nothing to do when High &lt; Low.
        /// </summary>
        public void sort(List<T> Data, int Low, int High)
        {
            if (High > Low)
                Data.Sort(Low, High - Low + 1, this);
        }

        /// <summary>
        /// Compares two raw column values: null first; numbers by value; dates, bools naturally;
        /// text ordinally ignoring case; anything else by its text.
        /// </summary>
        public static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a is DateTime && b is DateTime)
                return ((DateTime)a).CompareTo((DateTime)b);
            if (a is bool && b is bool)
                return ((bool)a).CompareTo((bool)b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsNumber(object Value)
        {
            return Value is decimal || Value is int || Value is long || Value is short || Value is double || Value is float;
        }
    }
}
