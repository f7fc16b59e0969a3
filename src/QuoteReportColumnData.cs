using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// This class presents quote data as report data
	/// </summary>
	/// 
	public sealed class QuoteReportColumnData : InterfaceReportColumnData
	{
		private CInvoiceData m_InvoiceData;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over an invoice
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Data">Invoice with quote details</param>
		///<returns>None</returns>
		/// 
		public QuoteReportColumnData(CDataAccess DataAccess, CInvoiceData Data)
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
			// Quote rows look up only quote fields and then customer fields, with no payment
			// lookup. Without customer data the result is always an empty string.
			if(m_InvoiceData!=null)
			{
				if(m_InvoiceData.CustomerData!=null)
				{
					bool Found;
				    // Quote fields are tried first, so they win over a customer field with the
				    // same name.
				    string ReturnString=QuoteFieldLookup.Data(Name, m_InvoiceData, out Found);
					if(Found)
						return ReturnString;

					ReturnString=CustomerNameKeys.Data(m_DataAccess, Name, m_InvoiceData.CustomerData, out Found);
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
			// Raw-value counterpart of VisualRepresentationOfData. It returns null when there is
			// no invoice, no customer data or no match.
			if(m_InvoiceData!=null)
			{
				if(m_InvoiceData.CustomerData!=null)
				{
					bool Found;
					object OB=QuoteFieldLookup.Object(Name, m_InvoiceData, out Found);
					if(Found)
						return OB;

					OB=CustomerNameKeys.Object(m_InvoiceData.DataAccess, Name, m_InvoiceData.CustomerData, out Found);
					if(Found)
						return OB;
				}
			}

			return null;
		}
    }
}
