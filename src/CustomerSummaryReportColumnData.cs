/*
 * Supplies report values for one customer summary row, which pairs a customer with net, tax, gross
 * and percent figures. A name is looked up among the customer's fields first, then compared with
 * the four summary figure names. A name that matches neither gives an empty string or null. Net,
 * tax and gross are shown with up to five decimals, and the percent with two. Totals are formatted
 * by data kind: truncated integers, discounts with up to five decimals, and everything else as
 * currency.
 */
using System ;
using SliQDataInterface ;
using SliQUtilities ;
using SliQReportingLibrary ;
using ReportLookups ;

namespace WeltaNo
{
	/// <summary>
	/// class to hold a customer summary column data item
	/// </summary>
	public sealed class CustomerSummaryReportColumnData : InterfaceReportColumnData
	{
		private CustomerSummaryReportItem 	TheData ;
		private CDataAccess DataAccess ;

		public CustomerSummaryReportColumnData(CDataAccess DataAccess, CustomerSummaryReportItem Data)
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
            // The cast truncates toward zero, so 12.9 gives "12" and -3.7 gives "-3". A total
            // outside the int range makes the cast throw an OverflowException.
            if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
                return ((int)Value).ToString();
            else if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
				return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value) ;

			// Any kind other than int or discount is treated as money: the configured currency
			// symbol is prefixed to a two-decimal figure.
			return DataAccess.ControlData.CurrencySymbol + NumericConversions.FormattedDecimalToStringInt2DP(Value) ;
		}

		/// <summary>
		/// method to return a string of the visual represenatation
		/// </summary>
		public string VisualRepresentationOfData(string Name)
		{
			// The figure checks sit inside the customer check, so a row with no customer gives an
			// empty string even for net, tax, gross or percent.
			if (TheData != null)
			{
				if (TheData.Customer != null)
				{
					bool Match  = false ;
					string Value = "" ;

					// Customer fields are checked first, so a customer field with the name of one of
					// the figures below hides it.
					Value = CustomerNameKeys.Data(DataAccess, Name, TheData.Customer, out Match) ;
					if (Match) return Value ;
					
					// ------------------------------------------------------

	            	if (Name == DataDictionary.CUSTOMER_NET)
	            	{
	            		if (TheData == null)	return "";
	            		return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(TheData.Net) ;
	            	}
	            	else if (Name == DataDictionary.CUSTOMER_GROSS)
	            	{
	            		if (TheData == null)	return "";
	            		return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(TheData.Gross) ;
	            	}	
	            	else if (Name == DataDictionary.CUSTOMER_TAX)
	            	{
	            		if (TheData == null)	return "";
	            		return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(TheData.Vat) ;
	            	}	
	            	else if (Name == DataDictionary.CUSTOMER_PERCENT)
	            	{
	            		if (TheData == null)	return "";
	            		return NumericConversions.FormattedDecimalToStringInt2DP(TheData.Percent) ;
	            	}
				}
			}
				
			// Reached when the row or its customer is missing or no name matched.
			return "" ;
		}
		/// <summary>
		/// method to return the data value for a given named value
		/// </summary>
		public object DataForName(string Name)
		{
			if (TheData != null)
			{
				if (TheData.Customer != null)
				{
					bool Match  = false ;
					Object Value = null ;

					// Same lookup order as the display method, but raw values are returned, so the
					// summary figures come back as decimals instead of formatted text.
					Value = CustomerNameKeys.Object(DataAccess, Name, TheData.Customer, out Match) ;
					if (Match) return Value ;
					
					// ------------------------------------------------------

	            	if (Name == DataDictionary.CUSTOMER_NET)
	            	{
	            		if (TheData == null)	return 0.0m ;
	            		return TheData.Net ;
	            	}
	            	else if (Name == DataDictionary.CUSTOMER_GROSS)
	            	{
	            		if (TheData == null)	return 0.0m ;
	            		return TheData.Gross ;
	            	}	
	            	else if (Name == DataDictionary.CUSTOMER_TAX)
	            	{
	            		if (TheData == null)	return 0.0m ;
	            		return TheData.Vat ;
	            	}	
	            	else if (Name == DataDictionary.CUSTOMER_PERCENT)
	            	{
	            		if (TheData == null)	return 0.0m ;
	            		return TheData.Percent ;
	            	}

				}
			}

			// Null means no match, which callers can tell apart from a figure that is zero.
			return null ;
		}
	}
}
