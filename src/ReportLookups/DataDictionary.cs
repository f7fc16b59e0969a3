namespace ReportLookups
{
    /// <summary>
    /// Column data names that case labels need as constants. Each holds the placeholder of the
    /// EmbeddedResourceLoader.GetString offset that names the column, so it equals that name.
    /// </summary>
    public static class DataDictionary
    {
        /// <summary>Quantity collected column of the product reports: GetString(21368).</summary>
        public const string ReportDataPRODUCT_HEADER_QUANTITY_SOLD = "21368";

        /// <summary>Value collected column of the product reports: GetString(21399).</summary>
        public const string ReportDataPRODUCT_HEADER_TOTAL_SALES_VALUE = "21399";

        /// <summary>Average price column of the product reports: GetString(21900).</summary>
        public const string ReportDataPRODUCT_HEADER_AVERAGE_SELLING_PRICE = "21900";

        /// <summary>Percent of total column of the product reports: GetString(21935).</summary>
        public const string ReportDataPRODUCT_HEADER_PERCENTAGE_OF_SALES = "21935";

        /// <summary>Year column of the by-month reports: GetString(358).</summary>
        public const string REPORT_YEAR = "358";

        /// <summary>Month column of the by-month reports: GetString(327).</summary>
        public const string REPORT_MONTH = "327";

        /// <summary>Net total column: GetString(452).</summary>
        public const string NET = "452";

        /// <summary>Tax column: GetString(284).</summary>
        public const string TAX = "284";

        /// <summary>Gross total column: GetString(469).</summary>
        public const string GROSS = "469";

        /// <summary>Customer summary net column: GetString(21823).</summary>
        public const string CUSTOMER_NET = "21823";

        /// <summary>Customer summary gross column: GetString(21796).</summary>
        public const string CUSTOMER_GROSS = "21796";

        /// <summary>Customer summary tax column: GetString(21846).</summary>
        public const string CUSTOMER_TAX = "21846";

        /// <summary>Customer summary percent column: GetString(21869).</summary>
        public const string CUSTOMER_PERCENT = "21869";
    }
}
