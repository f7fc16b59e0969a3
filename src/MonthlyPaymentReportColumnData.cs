using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// Provides data access to one month of payments.
	/// </summary>
	public sealed class MonthlyPaymentReportColumnData : InterfaceReportColumnData
	{
		private static readonly string YEAR = EmbeddedResourceLoader.GetString(1202);
		private static readonly string MONTH = EmbeddedResourceLoader.GetString(1177);

		private PaymentsInMonth m_Data;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over one month of payments
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Data">Payments of one month</param>
		public MonthlyPaymentReportColumnData(CDataAccess DataAccess, PaymentsInMonth Data)
		{
			m_DataAccess=DataAccess;
			m_Data=Data;
		}

		///<summary>
		/// Provides visual text representation of the data value with prefix for symbols etc.
		///</summary>
		public string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value)
		{
			if (DataKind==ReportColumn.T_DATA_KIND.DK_INT)
				return ((int)Value).ToString();
			else if (DataKind==ReportColumn.T_DATA_KIND.DK_DISCOUNT)
				return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value);

			return m_DataAccess.ControlData.CurrencySymbol+NumericConversions.FormattedDecimalToStringInt2DP(Value);
		}

		///<summary>
		/// Provides visual text representation of a data value: year, month, net, tax and gross.
		///</summary>
		public string VisualRepresentationOfData(string Name)
		{
			if(m_Data!=null)
			{
				if(Name==YEAR)
					return InvoiceLookup.StartOfYear(m_Data.MonthStart).ToString(Strings.DISPLAY_YEAR);
				if(Name==MONTH)
					return InvoiceLookup.StartOfMonth(m_Data.MonthStart).ToString(Strings.DISPLAY_MONTH);
				if(Name==DataDictionary.NET)
					return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.Net);
				if(Name==DataDictionary.TAX)
					return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.Tax);
				if(Name==DataDictionary.GROSS)
					return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.Gross);
			}

			return "";
		}

		///<summary>
		///Returns an object rather than a formatted (for visual indication) value. 
		///</summary>
		public object DataForName(string Name)
		{
			if(m_Data!=null)
			{
				if(Name==YEAR)
					return InvoiceLookup.StartOfYear(m_Data.MonthStart);
				if(Name==MONTH)
					return InvoiceLookup.StartOfMonth(m_Data.MonthStart);
				if(Name==DataDictionary.NET)
					return m_Data.Net;
				if(Name==DataDictionary.TAX)
					return m_Data.Tax;
				if(Name==DataDictionary.GROSS)
					return m_Data.Gross;
			}

			return null;
		}
	}
}
