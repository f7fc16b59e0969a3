namespace SliQDataInterface
{
    /// <summary>
    /// The company's control settings.
    /// </summary>
    public class CControlData
    {
        /// <summary>
        /// Currency symbol put before money totals (e.g. "£").
        /// </summary>
        public string CurrencySymbol { get; internal set; }

        /// <summary>
        /// Name of the tax (e.g. "VAT"), the title of tax columns.
        /// </summary>
        public string TaxName { get; internal set; }
    }
}
