namespace SliQReportingLibrary
{
    /// <summary>
    /// Number formatting for report cells and totals (no currency symbol).
    /// </summary>
    public static class NumericConversions
    {
        /// <summary>
        /// The value with thousands separators and exactly 2 decimal places.
        /// </summary>
        public static string FormattedDecimalToStringInt2DP(decimal Value)
        {
            return Value.ToString("#,##0.00");
        }

        /// <summary>
        /// The value with thousands separators and 0 to 5 decimal places.
        /// </summary>
        public static string FormattedDecimalToStringIntBetween0And5DP(decimal Value)
        {
            return Value.ToString("#,##0.#####");
        }
    }
}
