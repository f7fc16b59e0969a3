namespace SliQReportingLibrary
{
    /// <summary>
    /// Decides whether a row passes the column filters of a report.
    /// </summary>
    public static class DataMatchReportFilter
    {
        /// <summary>
        /// True for a null report; otherwise true when the row passes the FilterCriterion of every
        /// column in Report.Columns.Columns. A row that gives no value (null) for a filtered
        /// column passes that filter: the builders test invoice rows and line rows against the
        /// same report, and each row only answers its own names. ExtraFilter is not tested here,
        /// the builders apply it themselves.
        /// </summary>
        public static bool Match(InterfaceReportColumnData Data, ReportDefinition Report)
        {
            if (Report == null)
                return true;
            foreach (ReportColumn Column in Report.Columns.Columns)
            {
                if (Column.FilterCriterion == null)
                    continue;
                object Value = Data.DataForName(Column.DataName);
                if (Value != null && !Column.FilterCriterion.Matches(Value))
                    return false;
            }
            return true;
        }
    }
}
