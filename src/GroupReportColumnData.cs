using System;
using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
	/// <summary>
	/// This class provides data access to a group of report items. It allows access to group data columns (totals including number of items). It allows access to shared fields within a group.
	///</summary>
	public sealed	class GroupReportColumnData: InterfaceReportColumnData
	{
		private ReportGroup m_Group;
		private CDataAccess m_DataAccess;

		/// <summary>
		/// Report column access over a report group
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Group">Report group column</param>
		///<returns>None</returns>
		/// 		
		public GroupReportColumnData(CDataAccess DataAccess, ReportGroup Group)
		{
			m_Group=Group;
			m_DataAccess=DataAccess;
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
			// Group totals come back as decimals. Any other field is read from the first item in
			// the group, since all items share it.
			object This=DataForName(Name); //Total data or non-total data - the shared data will be duplicated across the collection

			if(This==null)
				return ""; //No data for this item

			// Every decimal is shown in DK_DISCOUNT format, so group values appear without a
			// currency symbol.
			if(This is decimal)
				return VisualRepresentationOfTotal(Name, ReportColumn.T_DATA_KIND.DK_DISCOUNT, (decimal)This);

			// This line is reached only when DataForName returned a non-decimal value. That value
			// came from GroupData[0], so the group is not empty here.
			return m_Group.GroupData[0].VisualRepresentationOfData(Name);
		}
			
		///<summary>
		///Returns an object rather than a formatted (for visual indication) value. 
		///</summary>
		///<param name="Name">The string name of the value</param>
		///<returns>A value</returns>
		/// 
		public object DataForName(string Name)
		{
			// Names listed in TotalsDataNames are read from Totals at the same index, so the two
			// lists must stay aligned.
			int Index=m_Group.TotalsDataNames.IndexOf(Name);//Check if Group levels have this data

			// An empty group gives null for any field that is not a total.
			if(Index==-1) {//Group totals don't have this data item, we'll use the shared data item to get the data.
				if(m_Group.GroupData.Count==0)
					return null;//No data for this item

				return m_Group.GroupData[0].DataForName(Name);
			}

			// A null total gives null rather than zero.
			decimal? TotalValue=m_Group.Totals[Index];
			if(TotalValue==null)
				return null;

			return m_Group.Totals[Index].Value;
		}
	}
}
