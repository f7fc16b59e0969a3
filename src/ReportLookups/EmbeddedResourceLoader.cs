using System.Globalization;

namespace ReportLookups
{
    /// <summary>
    /// Entry point of the hidden string table. The table is not part of the module: each offset
    /// stands for itself, as its invariant text, so the names stay distinct and stable.
    /// </summary>
    public static class EmbeddedResourceLoader
    {
        /// <summary>
        /// The string at an offset of the table: its placeholder, the offset as text.
        /// </summary>
        public static string GetString(int Offset)
        {
            return Offset.ToString(CultureInfo.InvariantCulture);
        }
    }
}
