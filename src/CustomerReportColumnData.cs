using System ;
using SliQDataInterface ;
using SliQUtilities ;
using SliQReportingLibrary ;
using ReportLookups ;

namespace WeltaNo
{
	/// <summary>
	/// class to hold a customer column data item
	/// </summary>
	public sealed class CustomerReportColumnData : InterfaceReportColumnData
	{
		private CCustomerData 	TheData ;
		private CDataAccess DataAccess ;

		public CustomerReportColumnData(CDataAccess DataAccess, CCustomerData Data)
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
            // Integer totals are truncated, so 7.5 shows as "7". Qty shows up to 5 decimal places.
            // Other kinds show as currency with 2 decimal places.
            if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
                return ((int)Value).ToString();
            else if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
				return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value) ;

			return DataAccess.ControlData.CurrencySymbol + NumericConversions.FormattedDecimalToStringInt2DP(Value) ;
		}

		/// <summary>
		/// method to return a string of the visual represenatation of a data item
		/// </summary>
		public string VisualRepresentationOfData(string Name)
		{
			// A null customer gives an empty string for every column.
			if (TheData != null)
			{
				bool Match = false ;
				string Value = "" ;

				Value = CustomerNameKeys.Data(DataAccess, Name, TheData, out Match) ;
				if (Match) return Value ;
			}

			return "" ;
		}

		/// <summary>
		/// method to return a data object corresponding to a given Name
		/// </summary>
		public object DataForName(string Name)
		{
			// Returns null for a null customer or a name with no match.
			if (TheData != null)
			{
				bool Match = false ;
				object Value = null ;

				Value = CustomerNameKeys.Object(DataAccess, Name, TheData, out Match) ;
				if (Match) return Value ;
			}

			return null ;
		}
	}
}
