using System.Collections.Generic;
using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
	/// <summary>
	/// One row per product line of the non-void orders in the date range that pass the report
	/// filter.
	/// </summary>
	public sealed class ProductCountOnOrderReportData : List<InterfaceReportColumnData>
	{
		/// <summary>
		/// A null DateFilter accepts every date.
		/// </summary>
		public ProductCountOnOrderReportData(CDataAccess DataAccess, CInvoiceDataList DataList, FilterDate DateFilter, ReportDefinition Report)
		{
			for (int i = 0; i < DataList.NumberOfInvoices; i++)
			{
				CInvoiceData Order = DataList.InvoiceAtIndex(i);
				if (Order.Void || (Order.Items == null) || ((DateFilter != null) && !DateFilter.DateMatches(Order.Date)))
					continue;

				foreach (CInvoiceItem Item in Order.Items)
				{
					if (Item.Product == null)
						continue;

					ProductCount Count = new ProductCount();
					Count.Product = Item.Product;
					Count.Quantity = Item.Quantity;
					Count.Item = Item;

					ProductCountReportColumnData RColumnData = new ProductCountReportColumnData(DataAccess, Count, Order);
					if (DataMatchReportFilter.Match(RColumnData, Report))
						Add(RColumnData);
				}
			}
		}
	}
}
