using ReportLookups;

namespace ES_LanguageExtension
{
    /// <summary>
    /// Names shared with the language tables.
    /// </summary>
    public static class Language
    {
        /// <summary>Data name of the invoice date extra filter: GetString(261).</summary>
        public static readonly string SRD_A5_DATE = EmbeddedResourceLoader.GetString(261);
    }
}
