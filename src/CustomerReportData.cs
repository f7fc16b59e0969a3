/*
 * Builds the customer report rows: one column-data wrapper per customer in the data access's
 * customer list, in list order. With no report every customer is kept; otherwise each wrapper is
 * kept only if the report's filter accepts it.
 */
using System.Collections.Generic;
using SliQReportingLibrary ;
using SliQDataInterface ;

namespace WeltaNo
{
	public sealed class CustomerReportData : List<InterfaceReportColumnData>       // class to hold the customer column data items
	{
		// constructors etc

        public CustomerReportData(CDataAccess DataAccess, ReportDefinition Report)
		{
			PopulateData(DataAccess, DataAccess.CustomerDataList, Report) ;
		}

		// --------------------------------------------------------------

		private void PopulateData(CDataAccess DataAccess, CCustomerDataList List, ReportDefinition Report)
		{
			for (int Count = 0 ; Count < List.NumberOfCustomers ; Count++)
			{
				CCustomerData TheCustomer = List.CustomerAtIndex(Count) ;

				CustomerReportColumnData ColumnData = new CustomerReportColumnData(DataAccess, TheCustomer) ;

				// match custom filter if any
				if (Report == null)
	                this.Add(ColumnData);
				else
				{
					// The filter is matched against the wrapper rather than the raw customer
					// record, which is why the wrapper is built before the test.
					bool	FilterMatch = DataMatchReportFilter.Match(ColumnData, Report) ;
					if (FilterMatch)
		                this.Add(ColumnData);
				}
			}
		}
	}
}
