/*
 * Answers report value requests for one product count within a quote, order or invoice. A name is
 * tried against four sources in turn: the product's fields, then the document's own fields, then
 * the product count helpers, and last the customer's fields. The first match wins, so an earlier
 * source hides a same-named value in a later one. The document lookup is chosen by the document's
 * flags: quote first, then order, otherwise invoice. Display text and raw objects follow the same
 * order.
 */
using System ;
using SliQDataInterface ;
using SliQUtilities ;
using SliQReportingLibrary ;
using ReportLookups ;

namespace WeltaNo
{
	public sealed class ProductCountReportColumnData : InterfaceReportColumnData
	{
		// in this it is an invoice level..

		private ProductCount 	TheData ;
		/// <summary>
		/// The document supplies both its own fields and, through its customer, the customer
		/// fields.
		/// </summary>
		private CInvoiceData	Invoice ;
		private CDataAccess		DataAccess ;

		public ProductCountReportColumnData(CDataAccess DataAccess, ProductCount Data, CInvoiceData Invoice)
		{
			this.DataAccess = DataAccess ;
			this.TheData = Data	;
			this.Invoice = Invoice ;
		}

		// InterfaceReportColumnData

		/// <summary>
		/// method to return a string of the visual represenatation of the total
		/// </summary>
		public string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value)
		{
		    // The cast truncates toward zero, for example 4.99 gives "4". A total outside the int
		    // range makes it throw.
		    if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
		        return ((int)Value).ToString();
		    else if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
				return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value) ;

			return DataAccess.ControlData.CurrencySymbol + NumericConversions.FormattedDecimalToStringInt2DP(Value) ;
		}

		/// <summary>
		/// method to return a string of the visual represenatation of the data
		/// </summary>
		public string VisualRepresentationOfData(string Name)
		{
			// The product and the document's customer must both be present. Otherwise every name
			// gives an empty string, even one a document or helper lookup could answer.
			if ((TheData != null) && (Invoice != null))
			{
				if ((TheData.Product != null) && (Invoice.CustomerData != null))
				{
					bool Match = false ;
					string Value = "" ;

					// -----------------------------------------------

					Value = ProductFieldLookup.Data(DataAccess, Name, TheData.Product, false, out Match) ;
					if (Match) return Value ;

					// -----------------------------------------------

					if (Invoice.IsQuote)
						Value = QuoteFieldLookup.Data(Name, Invoice, out Match) ;
					else if (Invoice.IsOrder)
						Value = OrderLookup.Data(Name, Invoice, out Match)	;
					else
						Value = InvoiceLookup.Data(Name, Invoice, out Match)	;

					if (Match) return Value ;

					Value = ReportColumnHelpers.Data(DataAccess, Name, TheData, out Match) ;
					// Only customer fields remain. Orders read them through the customer values
					// lookup, while quotes and invoices use the named-key lookup that also takes
					// the data access.
					if (Match) return Value ;

					// ---------------------------------------------

					if (Invoice.IsOrder)
						Value = CustomerValues.Data(Name, Invoice.CustomerData, out Match) ;
					else
						Value = CustomerNameKeys.Data(DataAccess, Name, Invoice.CustomerData, out Match) ;

					if (Match) return Value ;
				}
			}

			return "" ;
		}

		/// <summary>
		/// method to return an object corresponding to the name..
		/// </summary>
		public object DataForName(string Name)
		{
			// Mirrors the lookup order of the display method, so a column's raw value and its text
			// come from the same source.
			if ((TheData != null) && (Invoice != null))
			{
				if ((TheData.Product != null) && (Invoice.CustomerData != null))
				{
					bool Match = false ;
					object Value = null ;

					// -----------------------------------------------

					Value = ProductFieldLookup.Object(DataAccess, Name, TheData.Product, false, out Match) ;
					if (Match) return Value ;

					// -----------------------------------------------
					
					if (Invoice.IsQuote)
						Value = QuoteFieldLookup.Object(Name, Invoice, out Match) ;
					else if (Invoice.IsOrder)
						Value = OrderLookup.Object(Name, Invoice, out Match)	;
					else
						Value = InvoiceLookup.Object(Name, Invoice, out Match)	;

					if (Match) return Value ;
					
					Value = ReportColumnHelpers.Object(DataAccess, Name, TheData, out Match) ;
					if (Match) return Value ;

					// ---------------------------------------------

					if (Invoice.IsOrder)
						Value = CustomerValues.Object(Name, Invoice.CustomerData, out Match) ;
					else
						Value = CustomerNameKeys.Object(DataAccess, Name, Invoice.CustomerData, out Match) ;

					if (Match) return Value ;
				}
			}

			// Null when the product, the document or its customer is missing, or when no source
			// knows the name.
			return null ;
		}
	}
}
