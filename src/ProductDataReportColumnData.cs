using SliQDataInterface;
using SliQReportingLibrary;
using System.Windows.Forms;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// This class provides data access to product-based reports. 
	/// </summary>
	/// 
	public sealed class ProductDataReportColumnData: InterfaceReportColumnData
	{
		private ProductData m_Data;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over a product item
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Data">Product item data</param>
		///<returns>None</returns>
		/// 
		public ProductDataReportColumnData(CDataAccess DataAccess, ProductData Data)
		{
			m_DataAccess=DataAccess;
			m_Data=Data;
		}

		/// <summary>
		/// Same formatting as the other column data classes. DK_INT truncates, DK_DISCOUNT has no
		/// currency symbol, and everything else is currency with 2 decimal places.
		/// </summary>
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
			if(m_Data!=null)
			{
				bool matched;

				// The flag tells the lookup whether the item is a discount.
				string ReturnString=ProductFieldLookup.Data(m_DataAccess, Name,
						m_Data, m_Data.ItemKind == ProductData.T_ITEM_KIND.ITEM_DISCOUNT, out matched);

				if(matched)
					return ReturnString;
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
			// Returns null when there is no data or the lookup finds no match.
			if(m_Data!=null)
			{
				bool matched;

				// Passes the same product-kind flag as VisualRepresentationOfData, so the raw
				// value and the text come from the same rule.
				object returnObject=ProductFieldLookup.Object(
						m_DataAccess, Name, m_Data, 
						m_Data.ItemKind == ProductData.T_ITEM_KIND.ITEM_DISCOUNT, out matched);

				if(matched)
					return returnObject;
			}

			return null;
		}
    }
}
