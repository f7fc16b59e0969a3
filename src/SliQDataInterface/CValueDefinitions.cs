using ReportLookups;

namespace SliQDataInterface
{
    /// <summary>
    /// Names of common values.
    /// </summary>
    public static class CValueDefinitions
    {
        /// <summary>
        /// Data name of the transaction (payment) date.
        /// </summary>
        public static readonly string TransactionDate = EmbeddedResourceLoader.GetString(21989);
    }
}
