using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;
using WeltaNo;

namespace ReportLookups
{
    /// <summary>
    /// Columns of a ProductCount row (products on order), and the helpers the lookups share to add
    /// a column and to show a value.
    /// </summary>
    public static class ReportColumnHelpers
    {
        /// <summary>
        /// Adds the ProductCount columns: the quantity on order.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            Add(Columns, ReportStrings.DEFAULT_PRODUCT_COUNT_TITLE, 22435, ReportColumn.T_DATA_KIND.DK_DISCOUNT, ReportColumn.T_SOURCE.SRC_ORDER);
        }

        /// <summary>
        /// Display text of a ProductCount column; Match tells whether the name is one of them.
        /// </summary>
        public static string Data(CDataAccess DataAccess, string Name, ProductCount Count, out bool Match)
        {
            object Value = Object(DataAccess, Name, Count, out Match);
            return Value == null ? "" : NumericConversions.FormattedDecimalToStringIntBetween0And5DP((decimal)Value);
        }

        /// <summary>
        /// Raw value of a ProductCount column; Match tells whether the name is one of them.
        /// </summary>
        public static object Object(CDataAccess DataAccess, string Name, ProductCount Count, out bool Match)
        {
            Match = Name == EmbeddedResourceLoader.GetString(22435);
            return Match ? (object)Count.Quantity : null;
        }

        /// <summary>
        /// Adds a visible, unsorted, ungrouped column of width 0.2 named EmbeddedResourceLoader.GetString(Offset).
        /// </summary>
        internal static void Add(List<ReportColumn> Columns, string Title, int Offset, ReportColumn.T_DATA_KIND Kind, ReportColumn.T_SOURCE Source)
        {
            Columns.Add(new ReportColumn(Title, Title, EmbeddedResourceLoader.GetString(Offset), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, Kind, Source, true));
        }

        /// <summary>
        /// Display text of a column value: dates short, money with 2 decimal places, yes/no for
        /// booleans, "" for null. Quantities are shown by their lookups.
        /// </summary>
        internal static string Text(object Value)
        {
            if (Value == null)
                return "";
            if (Value is DateTime)
                return ((DateTime)Value).ToShortDateString();
            if (Value is decimal)
                return NumericConversions.FormattedDecimalToStringInt2DP((decimal)Value);
            if (Value is bool)
                return (bool)Value ? ReportStrings.YES : ReportStrings.NO;
            return Value.ToString();
        }
    }
}
