namespace SliQDataInterface
{
    /// <summary>
    /// The company's own details.
    /// </summary>
    public class CCompanyData
    {
        /// <summary>
        /// Name of the company.
        /// </summary>
        public string CompanyName { get; internal set; }

        /// <summary>
        /// True when the company is registered for VAT (tax columns are shown).
        /// </summary>
        public bool VATRegistered { get; internal set; }
    }
}
