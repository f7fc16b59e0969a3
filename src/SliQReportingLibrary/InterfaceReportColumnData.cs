namespace SliQReportingLibrary
{
    /// <summary>
    /// One report row: answers the column data names with display text and raw values.
    /// </summary>
    public interface InterfaceReportColumnData
    {
        /// <summary>
        /// Text of a column total; the data kind decides the format.
        /// </summary>
        string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value);

        /// <summary>
        /// Display text of the named column for this row ("" when unknown).
        /// </summary>
        string VisualRepresentationOfData(string Name);

        /// <summary>
        /// Raw value of the named column for this row (null when unknown): DateTime, decimal,
        /// int, string or bool.
        /// </summary>
        object DataForName(string Name);
    }
}
