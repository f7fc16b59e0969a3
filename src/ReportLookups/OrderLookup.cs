using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    /// <summary>
    /// Purchase order columns: adds them to a report and answers them for one order.
    /// </summary>
    public static class OrderLookup
    {
        /// <summary>
        /// Adds the order columns.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            ReportColumn.T_SOURCE Source = ReportColumn.T_SOURCE.SRC_ORDER;
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ID_TITLE, 22024, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ORDER_REFERENCE_TITLE, 22076, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ORDER_DATE_TITLE, 306, ReportColumn.T_DATA_KIND.DK_DATE, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_STATUS_TITLE, 490, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_NET_TOTAL_TITLE, 452, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, DataAccess.ControlData.TaxName, 284, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, 469, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PAID_TITLE, 22012, ReportColumn.T_DATA_KIND.DK_PAID, Source);
        }

        /// <summary>
        /// Display text of an order column for one order; Match tells whether the name is one of them.
        /// </summary>
        public static string Data(string Name, CInvoiceData Order, out bool Match)
        {
            return ReportColumnHelpers.Text(Object(Name, Order, out Match));
        }

        /// <summary>
        /// Raw value of an order column for one order; Match tells whether the name is one of them.
        /// </summary>
        public static object Object(string Name, CInvoiceData Order, out bool Match)
        {
            Match = true;
            if (Name == EmbeddedResourceLoader.GetString(22024)) return Order.Number;
            if (Name == EmbeddedResourceLoader.GetString(22076)) return Order.Reference;
            if (Name == EmbeddedResourceLoader.GetString(306)) return Order.Date;
            if (Name == EmbeddedResourceLoader.GetString(490)) return Order.Status;
            if (Name == EmbeddedResourceLoader.GetString(452)) return Order.Total;
            if (Name == EmbeddedResourceLoader.GetString(284)) return Order.Tax;
            if (Name == EmbeddedResourceLoader.GetString(469)) return Order.TotalIncVAT;
            if (Name == EmbeddedResourceLoader.GetString(22012)) return Order.Paid;
            Match = false;
            return null;
        }
    }
}
