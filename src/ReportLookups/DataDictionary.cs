namespace ReportLookups
{
    /// <summary>
    /// Column data names that case labels need as constants. Each holds the placeholder of the
    /// EmbeddedResourceLoader.bj offset that names the column, so it equals that name.
    /// </summary>
    public static class DataDictionary
    {
        /// <summary>Quantity collected column of the product reports: bj(21368).</summary>
        public const string ReportDataPRODUCT_HEADER_QUANTITY_SOLD = "21368";

        /// <summary>Value collected column of the product reports: bj(21399).</summary>
        public const string ReportDataPRODUCT_HEADER_TOTAL_SALES_VALUE = "21399";

        /// <summary>Average price column of the product reports: bj(21900).</summary>
        public const string ReportDataPRODUCT_HEADER_AVERAGE_SELLING_PRICE = "21900";

        /// <summary>Percent of total column of the product reports: bj(21935).</summary>
        public const string ReportDataPRODUCT_HEADER_PERCENTAGE_OF_SALES = "21935";

        /// <summary>Year column of the by-month reports: bj(358).</summary>
        public const string REPORT_YEAR = "358";

        /// <summary>Month column of the by-month reports: bj(327).</summary>
        public const string REPORT_MONTH = "327";

        /// <summary>Net total column: bj(452).</summary>
        public const string NET = "452";

        /// <summary>Tax column: bj(284).</summary>
        public const string TAX = "284";

        /// <summary>Gross total column: bj(469).</summary>
        public const string GROSS = "469";

        /// <summary>Customer summary net column: bj(21823).</summary>
        public const string CUSTOMER_NET = "21823";

        /// <summary>Customer summary gross column: bj(21796).</summary>
        public const string CUSTOMER_GROSS = "21796";

        /// <summary>Customer summary tax column: bj(21846).</summary>
        public const string CUSTOMER_TAX = "21846";

        /// <summary>Customer summary percent column: bj(21869).</summary>
        public const string CUSTOMER_PERCENT = "21869";
    }
}
