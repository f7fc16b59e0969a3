using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// This class provides data access to Invoice-based reports. 
	/// </summary>
	/// 
	public sealed class InvoiceReportColumnData : InterfaceReportColumnData
	{
		private CInvoiceData m_InvoiceData;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over an invoice
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Data">Invoice data</param>
		///<returns>None</returns>
		/// 
		public InvoiceReportColumnData(CDataAccess DataAccess, CInvoiceData Data)
		{
			m_DataAccess=DataAccess;
			m_InvoiceData=Data;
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
			// DK_INT truncates toward zero, so 3.7 shows as "3". DK_DISCOUNT shows 0 to 5 decimal
			// places with no symbol. Every other kind gets the currency symbol and 2 decimal
			// places.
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
			// Lookups run only when the invoice has customer data. Otherwise the result is an
			// empty string.
			if(m_InvoiceData!=null)
			{
				if(m_InvoiceData.CustomerData!=null)
				{
					bool Found;
				    // The lookups run in a fixed order: invoice fields, then customer fields, then
				    // payment fields. The first one that matches the name wins.
				    string ReturnString=InvoiceLookup.Data(Name, m_InvoiceData, out Found);
					if(Found)
						return ReturnString;

					ReturnString=CustomerNameKeys.Data(m_DataAccess, Name, m_InvoiceData.CustomerData, out Found);
					if(Found)
						return ReturnString;

					// The payment passed on is the last item of the Payments list. It is null when
					// the invoice has no payments.
					CPayment LastPayment=null;
					if (m_InvoiceData.Payments!=null)
					    if (m_InvoiceData.Payments.Count>0)
						LastPayment=m_InvoiceData.Payments[m_InvoiceData.Payments.Count-1];

					ReturnString=PaymentAmountLookup.VisualRepresentationOfData(Name, m_InvoiceData, LastPayment, m_DataAccess, out Found);
					if(Found)
						return ReturnString;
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
			// Same lookup order as VisualRepresentationOfData, but it returns raw values and null
			// when nothing matches.
			if(m_InvoiceData!=null)
			{
				if(m_InvoiceData.CustomerData!=null)
				{
					bool Found;
					object OB=InvoiceLookup.Object(Name, m_InvoiceData, out Found);
					if(Found)
						return OB;

					// The customer lookup here uses the invoice's own DataAccess rather than
					// m_DataAccess.
					OB=CustomerNameKeys.Object(m_InvoiceData.DataAccess, Name, m_InvoiceData.CustomerData, out Found);
					if(Found)
						return OB;

					CPayment LastPayment=null;
					if (m_InvoiceData.Payments != null)
                        if (m_InvoiceData.Payments.Count > 0)
						    LastPayment=m_InvoiceData.Payments[m_InvoiceData.Payments.Count-1];

					OB=PaymentAmountLookup.DataForName(Name, m_InvoiceData, LastPayment, m_DataAccess, out Found);
					if(Found)
						return OB;
				}
			}

			return null;
		}
    }
}
