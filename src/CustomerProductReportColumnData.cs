using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// Provides data access to one customer and product total of the customer product sales report.
	/// </summary>
	public sealed class CustomerProductReportColumnData : InterfaceReportColumnData
	{
		private CustomerProductReportItem m_Data;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over one customer and product total
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Data">Customer and product total</param>
		public CustomerProductReportColumnData(CDataAccess DataAccess, CustomerProductReportItem Data)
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
		/// Provides visual text representation of a data value: product fields, then quantity and
		/// value, then customer fields.
		///</summary>
		public string VisualRepresentationOfData(string Name)
		{
			if((m_Data!=null) && (m_Data.Customer!=null))
			{
				bool Found;
				string ReturnString=ProductFieldLookup.Data(m_DataAccess, Name, m_Data.Product, m_Data.IsDiscount, out Found);
				if(Found)
					return ReturnString;

				switch(Name)
				{
					case DataDictionary.ReportDataPRODUCT_HEADER_QUANTITY_SOLD:
						return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(m_Data.Quantity);
					case DataDictionary.ReportDataPRODUCT_HEADER_TOTAL_SALES_VALUE:
						return NumericConversions.FormattedDecimalToStringInt2DP(m_Data.Value);
				}

				ReturnString=CustomerNameKeys.Data(m_DataAccess, Name, m_Data.Customer, out Found);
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
			if((m_Data!=null) && (m_Data.Customer!=null))
			{
				bool Found;
				object OB=ProductFieldLookup.Object(m_DataAccess, Name, m_Data.Product, m_Data.IsDiscount, out Found);
				if(Found)
					return OB;

				switch(Name)
				{
					case DataDictionary.ReportDataPRODUCT_HEADER_QUANTITY_SOLD:
						return m_Data.Quantity;
					case DataDictionary.ReportDataPRODUCT_HEADER_TOTAL_SALES_VALUE:
						return m_Data.Value;
				}

				OB=CustomerNameKeys.Object(m_DataAccess, Name, m_Data.Customer, out Found);
				if(Found)
					return OB;
			}

			return null;
		}
	}
}
