using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    /// <summary>
    /// Product columns: adds them to a report and answers them for one product.
    /// </summary>
    public static class ProductFieldLookup
    {
        /// <summary>
        /// Adds the product columns: item code, prices, stock level and stock values.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            ReportColumn.T_SOURCE Source = ReportColumn.T_SOURCE.SRC_INVOICE_ITEM;
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PRODUCT_ITEM_CODE_TITLE, 22101, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PRODUCT_COST_PRICE_TITLE, 22467, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PRODUCT_SALES_PRICE_TITLE, 22500, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PRODUCT_STOCK_LEVEL_TITLE, 22533, ReportColumn.T_DATA_KIND.DK_FLOAT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PRODUCT_STOCK_COST_VALUE_TITLE, 22568, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PRODUCT_STOCK_SALES_VALUE_TITLE, 22611, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
        }

        /// <summary>
        /// Display text of a product column; IsDiscount is true for a discount item, which has no
        /// prices or stock. Match tells whether the name is one of them.
        /// </summary>
        public static string Data(CDataAccess DataAccess, string Name, ProductData Product, bool IsDiscount, out bool Match)
        {
            object Value = Object(DataAccess, Name, Product, IsDiscount, out Match);
            if ((Value != null) && (Name == EmbeddedResourceLoader.GetString(22533)))
                return NumericConversions.FormattedDecimalToStringIntBetween0And5DP((decimal)Value);
            return ReportColumnHelpers.Text(Value);
        }

        /// <summary>
        /// Raw value of a product column; IsDiscount is true for a discount item, which has no
        /// prices or stock. Match tells whether the name is one of them.
        /// </summary>
        public static object Object(CDataAccess DataAccess, string Name, ProductData Product, bool IsDiscount, out bool Match)
        {
            Match = true;
            if (Name == EmbeddedResourceLoader.GetString(22101)) return Product == null ? null : Product.ItemCode;
            bool NoValue = (Product == null) || IsDiscount;
            if (Name == EmbeddedResourceLoader.GetString(22467)) return NoValue ? null : (object)Product.CostPrice;
            if (Name == EmbeddedResourceLoader.GetString(22500)) return NoValue ? null : (object)Product.SalesPrice;
            if (Name == EmbeddedResourceLoader.GetString(22533)) return NoValue ? null : (object)Product.StockLevel;
            if (Name == EmbeddedResourceLoader.GetString(22568)) return NoValue ? null : (object)(Product.StockLevel * Product.CostPrice);
            if (Name == EmbeddedResourceLoader.GetString(22611)) return NoValue ? null : (object)(Product.StockLevel * Product.SalesPrice);
            Match = false;
            return null;
        }
    }
}
