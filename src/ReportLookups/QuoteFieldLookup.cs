using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    /// <summary>
    /// Quote columns: adds them to a report and answers them for one quote.
    /// </summary>
    public static class QuoteFieldLookup
    {
        /// <summary>
        /// Adds the quote columns.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            ReportColumn.T_SOURCE Source = ReportColumn.T_SOURCE.SRC_INVOICE;
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_QUOTE_TITLE, 291, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_QUOTE_REFERENCE_TITLE, 22033, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_DATE_RAISED_TITLE, 306, ReportColumn.T_DATA_KIND.DK_DATE, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_STATUS_TITLE, 490, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_DATE_REQUIRED_TITLE, 747, ReportColumn.T_DATA_KIND.DK_DATE, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_SALES_PERSON_TITLE, 653, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_NET_TOTAL_TITLE, 452, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, DataAccess.ControlData.TaxName, 284, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, 469, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
        }

        /// <summary>
        /// Display text of a quote column for one quote; Match tells whether the name is one of them.
        /// </summary>
        public static string Data(string Name, CInvoiceData Quote, out bool Match)
        {
            return ReportColumnHelpers.Text(Object(Name, Quote, out Match));
        }

        /// <summary>
        /// Raw value of a quote column for one quote; Match tells whether the name is one of them.
        /// </summary>
        public static object Object(string Name, CInvoiceData Quote, out bool Match)
        {
            Match = true;
            if (Name == EmbeddedResourceLoader.GetString(291)) return Quote.Number;
            if (Name == EmbeddedResourceLoader.GetString(22033)) return Quote.Reference;
            if (Name == EmbeddedResourceLoader.GetString(306)) return Quote.Date;
            if (Name == EmbeddedResourceLoader.GetString(490)) return Quote.Status;
            if (Name == EmbeddedResourceLoader.GetString(747)) return Quote.DueDate;
            if (Name == EmbeddedResourceLoader.GetString(653)) return Quote.SalesPerson;
            if (Name == EmbeddedResourceLoader.GetString(452)) return Quote.Total;
            if (Name == EmbeddedResourceLoader.GetString(284)) return Quote.Tax;
            if (Name == EmbeddedResourceLoader.GetString(469)) return Quote.TotalIncVAT;
            Match = false;
            return null;
        }
    }
}
