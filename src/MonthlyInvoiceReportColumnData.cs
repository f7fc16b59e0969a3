using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// Provides shared data access for a list of invoices from monthly invoice sales data
	/// </summary>
	/// 
	public sealed class MonthlyInvoiceReportColumnData : InterfaceReportColumnData
	{
		private InvoicesInMonth m_Data; 
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over one month of invoices
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Data">Data retrieved from one month</param>
		///<returns>None</returns>
		/// 
		public MonthlyInvoiceReportColumnData(CDataAccess DataAccess, InvoicesInMonth Data)
		{
			m_DataAccess=DataAccess;
			m_Data=Data;
		}

		///<summary>
		/// Provides visual text representation of the data value with prefix for symbols etc.
		///</summary>
		///<param name="DataName">Name of data value</param>
		///<param name="DataKind">Kind of data value - help the class understand how to represent the value visually</param>
		///<param name="Value">Numeric value to be represented visually</param>
		///<returns>Visual text representation of actual value</returns>
		/// 
		public string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value)
		{
			if (DataKind==ReportColumn.T_DATA_KIND.DK_INT)
				return ((int)Value).ToString();
			else if (DataKind==ReportColumn.T_DATA_KIND.DK_DISCOUNT)
				return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value);

			return m_DataAccess.ControlData.CurrencySymbol+NumericConversions.FormattedDecimalToStringInt2DP(Value);
		}

		///<summary>
		/// Provides visual text representation of a data value with prefix for symbols etc.
		///</summary>
		///<param name="Name">Name of data value</param>
		///<returns>Visual text representation</returns>
		/// 		
		public string VisualRepresentationOfData(string Name)
		{
			// Only the five names in the switch are supported. Any other name, or no data, gives
			// an empty string.
			if(m_Data!=null)
			{
				switch(Name)
				{
					case DataDictionary.REPORT_MONTH:
						// The month and year fields are the start of the month or year containing
						// MonthStart, formatted with the display patterns.
						return InvoiceLookup.StartOfMonth(m_Data.MonthStart).ToString(Strings.DISPLAY_MONTH);
					case DataDictionary.REPORT_YEAR:
						return InvoiceLookup.StartOfYear(m_Data.MonthStart).ToString(Strings.DISPLAY_YEAR);
					case DataDictionary.TAX:
						// Money values are shown with 2 decimal places and no currency symbol,
						// unlike VisualRepresentationOfTotal.
						return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.Tax);
					case DataDictionary.NET:
						return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.Net);
					case DataDictionary.GROSS:
						return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.Gross);
					default:
						break;
				}
            }

			return "";
		}

		///<summary>
		///Returns an object rather than a formatted (for visual indication) value. 
		///</summary>
		///<param name="Name">The string name of the value</param>
		///<returns>A value</returns>
		///

		public object DataForName(string Name)
		{
            // Raw counterpart of VisualRepresentationOfData: dates come back as DateTime and money
            // as decimal, with null for any unknown name.
            if (m_Data != null)
            {
                switch (Name)
                {
                    case DataDictionary.REPORT_MONTH:
                        return InvoiceLookup.StartOfMonth(m_Data.MonthStart);
                    case DataDictionary.REPORT_YEAR:
                        return InvoiceLookup.StartOfYear(m_Data.MonthStart);
                    case DataDictionary.TAX:
                        return m_Data.Tax;
                    case DataDictionary.NET:
                        return m_Data.Net;
                    case DataDictionary.GROSS:
                        return m_Data.Gross;
                    default:
                        break;
                }
            }

            return null;
		}
	}
}
