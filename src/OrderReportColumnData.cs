using System ;
using SliQDataInterface ;
using SliQUtilities ;
using SliQReportingLibrary ;
using ReportLookups ;

namespace WeltaNo
{
	/// <summary>
	/// class to hold an invoice column data item
	/// </summary>
	public sealed class OrderReportColumnData : InterfaceReportColumnData
	{
		// in this it is an order level..

		private CInvoiceData 	TheData ;
		private CDataAccess DataAccess ;

		public OrderReportColumnData(CDataAccess DataAccess, CInvoiceData Data)
		{
			this.DataAccess = DataAccess ;
			this.TheData = Data	;
		}

		// InterfaceReportColumnData

		/// <summary>
		/// method to return a string of the visual represenatation of a numeric name
		/// </summary>
		public string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value)
		{
		    // Integer totals are truncated, so 2.9 shows as "2". Qty shows up to 5 decimal places.
		    // Other kinds show as currency with 2 decimal places.
		    if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
		        return ((int)Value).ToString();
		    else if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
				return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value) ;
			return DataAccess.ControlData.CurrencySymbol + NumericConversions.FormattedDecimalToStringInt2DP(Value) ;
		}

		/// <summary>
		/// method to return a string of the visual represenatation
		/// </summary>
		public string VisualRepresentationOfData(string Name)
		{
			// Columns come out empty when the order has no customer.
			if (TheData != null)
			{
				if ((TheData.CustomerData != null))
				{
					bool Match = false ;
					string Value = "" ;

					// -----------------------------------------------

					Value = OrderLookup.Data(Name, TheData, out Match)	;
					if (Match) return Value ;

					Value = CustomerValues.Data(Name, TheData.CustomerData, out Match) ;
					if (Match) return Value ;
				}
			}

			return "" ;
		}
		/// <summary>
		/// method to return the data value for a given named value
		/// </summary>
		public object DataForName(string Name)
		{
			// Returns the raw value, using the same lookup order as VisualRepresentationOfData, or
			// null when there is no match.
			if (TheData != null)
			{
				if ((TheData.CustomerData != null))
				{
					bool Match = false ;
					object Value = null ;

					// -----------------------------------------------

					Value = OrderLookup.Object(Name, TheData, out Match)	;
					if (Match) return Value ;

					Value = CustomerValues.Object(Name, TheData.CustomerData, out Match) ;
					if (Match) return Value ;
				}
			}

			return null ;
		}
	}
}
