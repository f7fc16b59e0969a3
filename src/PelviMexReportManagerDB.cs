/*
 * Supplies product-level rows to the report engine and builds the grouped result.
 * ProductReportColumnData wraps one ProductReportItem and answers column requests by name, as a
 * display string or as a raw value. Each request first goes to ProductFieldLookup, and only names
 * it does not handle reach the quantity, value, average and percentage cases here. The static
 * TotalSalesValue is shared by every row, so it must hold the grand total before percentage
 * columns are read. SortedProductDataReportData loads the rows, sorts them, groups them, and may
 * collapse and re-sort the groups.
 */
using System;
using SliQDataInterface;
using SliQReportingLibrary;
using SliQUtilities;
using ReportLookups;

namespace WeltaNo
{
    public sealed class ProductReportColumnData : InterfaceReportColumnData
    {
        private ProductReportItem m_ItemReturned;
        private CDataAccess m_DataAccess;

        public ProductReportColumnData(CDataAccess DataAccess, ProductReportItem Data)
        {
            m_DataAccess = DataAccess;
            m_ItemReturned = Data;
        }

        /// <summary>
        /// Shared by every instance, not per row; while it is zero every percentage column shows 0.
        /// </summary>
        private static decimal m_TotalSalesValue = 0.0M;
		/// <summary>
		/// Total value assigned here allows percentage of whole values to be calculated.
		/// </summary>
		public static decimal TotalSalesValue
		{
			get
			{
				return m_TotalSalesValue;
			}

			set
			{
				m_TotalSalesValue = value;
			}
		}

        /// <summary>
        /// Drops the time part; the new value has DateTimeKind.Unspecified whatever the input kind
        /// was.
        /// </summary>
        public static DateTime ToStartOfDate(DateTime Date)
        {
            return new DateTime(Date.Year, Date.Month, Date.Day);
        }

        public static string YesNo(bool Val)
        {
            if (Val)
                return ReportStrings.YES;
            else
                return ReportStrings.NO;
        }

        #region InterfaceReportColumnData

		/// <summary>
		/// Called whenever grouped data is being totalled.
		/// </summary>
		/// <param name="DataName">Name of item being shown</param>
		/// <param name="DataKind">Type of data as defined by ReportColumn.T_DATA_KIND</param>
		/// <param name="Value">Raw total value to be displayed - not null</param>
		/// <returns>String representation of same item for display.</returns>
		public string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value)
		{
			// The cast truncates toward zero, so a total of 3.7 shows as "3"; a total outside the
			// Int32 range throws OverflowException.
			if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
				return ((Int32)Value).ToString();

			if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
				return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value);

			// Every kind other than integer and discount is formatted as money: the currency
			// symbol followed by the value to two decimal places.
			return m_DataAccess.ControlData.CurrencySymbol +
							 NumericConversions.FormattedDecimalToStringInt2DP(Value);
		}

        public string VisualRepresentationOfData(string Name)
        {
            if (m_ItemReturned != null)
            {
                bool Done;
                // Done tells whether the lookup recognised the name; only when it is false does
                // the switch below run.
                string SpecialName = ProductFieldLookup.Data(m_DataAccess, Name, m_ItemReturned.Product, m_ItemReturned.IsDiscount, out Done);

                if (Done)
                    return SpecialName;

                switch (Name)
                {
                    case DataDictionary.ReportDataPRODUCT_HEADER_QUANTITY_SOLD:
                    {
                        return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(m_ItemReturned.Quantity);
                    }

                    case DataDictionary.ReportDataPRODUCT_HEADER_TOTAL_SALES_VALUE:
                    {
                        return NumericConversions.FormattedDecimalToStringInt2DP(m_ItemReturned.Value);
                    }

                    case DataDictionary.ReportDataPRODUCT_HEADER_AVERAGE_SELLING_PRICE:
                    {
                        // The zero-quantity guard prevents a divide by zero. For example, a value
                        // of 50 over a quantity of 4 gives 12.5, shown to two decimal places.
                        if (m_ItemReturned.Quantity == 0.0M || m_ItemReturned.Value == 0.0M)
                            return NumericConversions.FormattedDecimalToStringInt2DP(0.0M);

                        return NumericConversions.FormattedDecimalToStringInt2DP(m_ItemReturned.Value / m_ItemReturned.Quantity);
                    }

                    case DataDictionary.ReportDataPRODUCT_HEADER_PERCENTAGE_OF_SALES:
                    {
                        if (TotalSalesValue == 0.0M)
                            return NumericConversions.FormattedDecimalToStringInt2DP(0.0M);

                        // For example, a value of 25 against a total of 200 gives 25 * 100 / 200 =
                        // 12.5.
                        return NumericConversions.FormattedDecimalToStringInt2DP(m_ItemReturned.Value * 100.0M / TotalSalesValue);
                    }
                }
            }

            // Returned when there is no item or when the name matches no case.
            return "";
        }

        public object DataForName(string Name)
        {
            if (m_ItemReturned != null)
            {
                bool Done;
                // Mirrors VisualRepresentationOfData with the same guards, but returns unformatted
                // decimals instead of strings.
                object SpecialName = ProductFieldLookup.Object(m_DataAccess, Name, m_ItemReturned.Product, m_ItemReturned.IsDiscount, out Done);

                if (Done)
                    return SpecialName;

                switch (Name)
                {
                    case DataDictionary.ReportDataPRODUCT_HEADER_QUANTITY_SOLD:
                    {
                        return m_ItemReturned.Quantity;
                    }

                    case DataDictionary.ReportDataPRODUCT_HEADER_TOTAL_SALES_VALUE:
                    {
                        return m_ItemReturned.Value;
                    }

                    case DataDictionary.ReportDataPRODUCT_HEADER_AVERAGE_SELLING_PRICE:
                    {
                        if (m_ItemReturned.Quantity == 0.0M || m_ItemReturned.Value == 0.0M)
                            return 0.0M;

                        return m_ItemReturned.Value / m_ItemReturned.Quantity;
                    }

                    case DataDictionary.ReportDataPRODUCT_HEADER_PERCENTAGE_OF_SALES:
                    {
                        if (TotalSalesValue == 0.0M)
                            return 0.0M;

                        return m_ItemReturned.Value * 100.0M / TotalSalesValue;
                    }
                }
            }

            // Null rather than an empty string marks a missing item or an unknown name.
            return null;
        }

        #endregion
    }

    public sealed class SortedProductDataReportData
    {
        public SortedProductDataReportData()
        {
        }

        public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
        {
            ProductDataReportData DataToReport = new ProductDataReportData(DataAccess, TheReport);
            GenericComparer<InterfaceReportColumnData> SortByColumns;

            // Rows are sorted before grouping, because ReportGroups receives them in the order
            // they are in at that point.
            if (TheReport.SortingNeeded)
            {
                SortByColumns = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
                DataToReport.Sort(SortByColumns);
            }

            ReportGroups TheGroups = new ReportGroups(TheReport, DataToReport);

            if (TheReport.CollapseGroupIndicated)
            {
                // Collapsing reuses the invoice report's routine, which can change the contents of
                // the groups.
                SortedInvoiceReportData.CollapseGroups(TheGroups, DataAccess);

                if (TheReport.SortingNeeded)
                {
                    // The Count check avoids indexing into an empty group list. Only the first
                    // group is re-sorted, using a comparer built with false instead of true.
                    if (TheGroups.Groups.Count > 0)
                    {
                        GenericComparer<InterfaceReportColumnData> SortByColumns2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
                        TheGroups.Groups[0].GroupData.Sort(SortByColumns2);
                    }
                }
            }

            return TheGroups;
        }
    }
}
