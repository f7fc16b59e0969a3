using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// Provides data access to one outstanding invoice or credit note of the debtors report.
	/// </summary>
	public sealed class DebtorReportColumnData : InterfaceReportColumnData
	{
		private static readonly string OUTSTANDING = EmbeddedResourceLoader.GetString(21424);
		private static readonly string PAYMENTS = EmbeddedResourceLoader.GetString(21455);

		private PaymentData m_Data;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over an invoice and the payments counted against it
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Data">Invoice with its total and counted payments</param>
		public DebtorReportColumnData(CDataAccess DataAccess, PaymentData Data)
		{
			m_DataAccess=DataAccess;
			m_Data=Data;
		}

		/// <summary>
		/// Amount still owed; a credit note's remaining credit counts against the customer.
		/// </summary>
		private decimal Outstanding
		{
			get
			{
				if (m_Data.Invoice.IsCreditNote)
					return m_Data.Total + m_Data.TotalPayments;
				return m_Data.Total - m_Data.TotalPayments;
			}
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
		/// Provides visual text representation of a data value: outstanding and payments, then
		/// invoice fields, then customer fields.
		///</summary>
		public string VisualRepresentationOfData(string Name)
		{
			if((m_Data!=null) && (m_Data.Invoice!=null) && (m_Data.Invoice.CustomerData!=null))
			{
				if(Name==OUTSTANDING)
					return NumericConversions.FormattedDecimalToStringInt2DP(Outstanding);
				if(Name==PAYMENTS)
					return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.TotalPayments);

				bool Found;
				string ReturnString=InvoiceLookup.Data(Name, m_Data.Invoice, out Found);
				if(Found)
					return ReturnString;

				ReturnString=CustomerNameKeys.Data(m_DataAccess, Name, m_Data.Invoice.CustomerData, out Found);
				if(Found)
					return ReturnString;
			}

			return "";
		}

		///<summary>
		///Returns an object rather than a formatted (for visual indication) value. 
		///</summary>
		public object DataForName(string Name)
		{
			if((m_Data!=null) && (m_Data.Invoice!=null) && (m_Data.Invoice.CustomerData!=null))
			{
				if(Name==OUTSTANDING)
					return Outstanding;
				if(Name==PAYMENTS)
					return m_Data.TotalPayments;

				bool Found;
				object OB=InvoiceLookup.Object(Name, m_Data.Invoice, out Found);
				if(Found)
					return OB;

				OB=CustomerNameKeys.Object(m_DataAccess, Name, m_Data.Invoice.CustomerData, out Found);
				if(Found)
					return OB;
			}

			return null;
		}
	}
}
