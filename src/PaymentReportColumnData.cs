using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// Provides data access to one payment of an invoice.
	/// </summary>
	public sealed class PaymentReportColumnData : InterfaceReportColumnData
	{
		private CInvoiceData m_InvoiceData;
		private CPayment m_Payment;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over a payment and the invoice it was made against
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Invoice">Invoice paid</param>
		///<param name="Payment">Payment</param>
		public PaymentReportColumnData(CDataAccess DataAccess, CInvoiceData Invoice, CPayment Payment)
		{
			m_DataAccess=DataAccess;
			m_InvoiceData=Invoice;
			m_Payment=Payment;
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
		/// Provides visual text representation of a data value: payment fields, then invoice
		/// fields, then customer fields.
		///</summary>
		public string VisualRepresentationOfData(string Name)
		{
			if((m_InvoiceData!=null) && (m_InvoiceData.CustomerData!=null))
			{
				bool Found;
				string ReturnString=PaymentAmountLookup.VisualRepresentationOfData(Name, m_InvoiceData, m_Payment, m_DataAccess, out Found);
				if(Found)
					return ReturnString;

				ReturnString=InvoiceLookup.Data(Name, m_InvoiceData, out Found);
				if(Found)
					return ReturnString;

				ReturnString=CustomerNameKeys.Data(m_DataAccess, Name, m_InvoiceData.CustomerData, out Found);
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
			if((m_InvoiceData!=null) && (m_InvoiceData.CustomerData!=null))
			{
				bool Found;
				object OB=PaymentAmountLookup.DataForName(Name, m_InvoiceData, m_Payment, m_DataAccess, out Found);
				if(Found)
					return OB;

				OB=InvoiceLookup.Object(Name, m_InvoiceData, out Found);
				if(Found)
					return OB;

				OB=CustomerNameKeys.Object(m_DataAccess, Name, m_InvoiceData.CustomerData, out Found);
				if(Found)
					return OB;
			}

			return null;
		}
	}
}
