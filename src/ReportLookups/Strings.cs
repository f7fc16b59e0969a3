namespace ReportLookups
{
    /// <summary>
    /// DateTime display formats of the report columns.
    /// </summary>
    public static class Strings
    {
        /// <summary>Format of month columns, e.g. "Mar 2024".</summary>
        public static readonly string DISPLAY_MONTH = "MMM yyyy";

        /// <summary>Format of year columns, e.g. "2024".</summary>
        public static readonly string DISPLAY_YEAR = "yyyy";
    }
}
