using System ;
using System.Collections.Generic;
using SliQReportingLibrary ;
using SliQDataInterface ;

namespace WeltaNo
{
	public sealed class CustomerStatementReportData : List<InterfaceReportColumnData>       // class to hold a customer statement report column data item
	{
		// constructors etc

        public CustomerStatementReportData(CDataAccess DataAccess, ReportDefinition Report)
		{
			PopulateData(DataAccess, Report) ;
		}

		// --------------------------------------------------------------

		private void PopulateData(CDataAccess DataAccess, ReportDefinition Report)
		{
			// The None filter takes every customer status, whether or not the customer owes
			// anything.
			CCustomerStatementData TheStatementData = new CCustomerStatementData(DataAccess, CCustomerStatementData.T_OWED_FILTER.None) ;

			foreach (CCustomerStatus TheStatus in TheStatementData.Values)
			{
				// The statement is taken as of today, whatever date range the report has. The
				// result is not used here.
				CCustomerStatement TheData = TheStatementData.CustomerStatement(DataAccess, TheStatus.Customer, DateTime.Today) ;	// has to be!!
				
				// gets rid of the redundant list of invoices contained by all customer status classes - otherwise consumes memory
				
				TheStatus.Invoices.Clear() ;

				CustomerStatementReportColumnData ColumnData = new CustomerStatementReportColumnData(DataAccess, TheStatus) ;

				if (Report == null)
	                this.Add(ColumnData);
				else
				{
					// The filter runs on the status row after its invoices have been cleared.
					bool	FilterMatch = DataMatchReportFilter.Match(ColumnData, Report) ;
					if (FilterMatch)
		                this.Add(ColumnData);
				}

			}
		}
	}
}
