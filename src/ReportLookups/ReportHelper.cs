using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;
using WeltaNo;

namespace ReportLookups
{
    /// <summary>
    /// Line columns of invoices, quotes and orders: adds them to a report, splits a document into
    /// its lines and answers the columns for one line.
    /// </summary>
    public static class ReportHelper
    {
        /// <summary>
        /// Adds the line columns with the given source.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns, ReportColumn.T_SOURCE Source)
        {
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ITEM_DESCRIPTION_TITLE, 22266, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ITEM_QUANTITY_TITLE, 22299, ReportColumn.T_DATA_KIND.DK_FLOAT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ITEM_EACH_TITLE, 22326, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ITEM_NET_TOTAL_TITLE, 22345, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, DataAccess.ControlData.TaxName, 22372, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ITEM_GROSS_TOTAL_TITLE, 22389, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
        }

        /// <summary>
        /// One InvoiceItemData per line of the document, sub-total lines left out, numbered from 1;
        /// a credit note's line values are negative, like its totals. Null when the document has
        /// no item list.
        /// </summary>
        public static List<InvoiceItemData> ItemsOfInvoice(CInvoiceData Invoice, CDataAccess DataAccess)
        {
            if (Invoice.Items == null)
                return null;

            List<InvoiceItemData> Rows = new List<InvoiceItemData>();
            foreach (CInvoiceItem Item in Invoice.Items)
            {
                if (Item.IsSubTotal)
                    continue;

                decimal Gross, Net, DiscountAmount, Tax, GrossTotal;
                Item.Totals(Invoice.TaxInclusivePrices, 0.0M, out Gross, out Net, out DiscountAmount, out Tax, out GrossTotal);
                decimal Sign = Invoice.IsCreditNote ? -1.0M : 1.0M;

                InvoiceItemData Row = new InvoiceItemData();
                Row.Invoice = Invoice;
                Row.Item = Item;
                Row.ItemNumber = Rows.Count + 1;
                Row.IncVat = Sign * Gross;
                Row.ExcVat = Sign * Net;
                Row.Vat = Sign * Tax;
                Rows.Add(Row);
            }
            return Rows;
        }

        /// <summary>
        /// Display text of a line column; Match tells whether the name is one of them.
        /// </summary>
        public static string VisualRepresentationOfData(CDataAccess DataAccess, string Name, InvoiceItemData Item, out bool Match)
        {
            object Value = DataForName(DataAccess, Name, Item, out Match);
            if ((Value != null) && (Name == EmbeddedResourceLoader.GetString(22299)))
                return NumericConversions.FormattedDecimalToStringIntBetween0And5DP((decimal)Value);
            return ReportColumnHelpers.Text(Value);
        }

        /// <summary>
        /// Raw value of a line column; Match tells whether the name is one of them.
        /// </summary>
        public static object DataForName(CDataAccess DataAccess, string Name, InvoiceItemData Item, out bool Match)
        {
            Match = true;
            if (Name == EmbeddedResourceLoader.GetString(22266)) return Item.Item.Description;
            if (Name == EmbeddedResourceLoader.GetString(22299)) return Item.Item.Quantity;
            if (Name == EmbeddedResourceLoader.GetString(22326)) return Item.Item.UnitPrice;
            if (Name == EmbeddedResourceLoader.GetString(22345)) return Item.ExcVat;
            if (Name == EmbeddedResourceLoader.GetString(22372)) return Item.Vat;
            if (Name == EmbeddedResourceLoader.GetString(22389)) return Item.IncVat;
            Match = false;
            return null;
        }
    }
}
