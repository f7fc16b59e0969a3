using System;
using System.Collections.Generic;
using SliQReportingLibrary;
using SliQDataInterface;
using ReportLookups;

namespace WeltaNo
{
    /// <summary>
    /// Running totals for a single calendar month, keyed by its first day.
    /// </summary>
    public sealed class PaymentsInMonth
    {
		// Member  Variables

		public DateTime MonthStart = DateTime.Today ;

		public decimal Net = 0.0m ;
		public decimal Tax = 0.0m ;
		public decimal Gross = 0.0m ;
    }

	/// <summary>
	/// One row per calendar month, holding payment totals summed from all invoices that are not
	/// void.
	/// </summary>
	public sealed class MonthlyPaymentsReportData :  List<InterfaceReportColumnData>       // class to hold a money  report column data item
	{
		// Member variables -----------

		private List<PaymentsInMonth> PaymentsPerMonthList = new List<PaymentsInMonth>() ;

		// constructors etc

        public MonthlyPaymentsReportData(CDataAccess DataAccess, ReportDefinition Report)
		{
			PopulateData(DataAccess, DataAccess.InvoiceDataList, Report) ;
		}

		private void AddPaymentToList(CPayment Payment, CInvoiceData Invoice)
		{
			// is there a data already present for this month..?
			
			DateTime MonthStart = new DateTime(Payment.Date.Year, Payment.Date.Month, 1) ;
			decimal NetPayment = PaymentAmountLookup.GetNetForPaymentOnInvoice(Payment, Invoice) ;
			decimal GrossPayment =  PaymentAmountLookup.GetGrossForPaymentOnInvoice(Payment, Invoice) ;
			// Tax comes from the difference, so gross 120.00 with net 100.00 gives tax 20.00.
			decimal TaxPayment = GrossPayment - NetPayment ;
			
			// A linear search over the months, which is fine for a small number of them.
			foreach (PaymentsInMonth Old in PaymentsPerMonthList)
			{
				if (Old.MonthStart.Equals(MonthStart))
				{
					// add data to the existing
					Old.Net += NetPayment ;
					Old.Tax += TaxPayment ;
					Old.Gross += GrossPayment ;
					return ;
				}
			}
			
			// create a new set of data..
			
			PaymentsInMonth New = new PaymentsInMonth() ;
			New.MonthStart = MonthStart ;
			New.Net = NetPayment ;
			New.Tax = TaxPayment ;
			New.Gross = GrossPayment ;
			
			// Months keep the order of their first payment, not calendar order.
			PaymentsPerMonthList.Add(New) ; // will always be added to the END		
		}

		private void PopulateData(CDataAccess DataAccess, CInvoiceDataList List, ReportDefinition Report)
		{
			FilterDate	DateFilter = new FilterDate() ;
			DateFilter.Condition = FilterDate.T_DATE_CONDITION.ThisMonth ;
			if ((Report != null) && (Report.ExtraFilter != null))
			{
				// This report looks for an extra filter on the payment date.
				if (Report.ExtraFilter.DataName.Equals(CValueDefinitions.TransactionDate))
				{
					if (Report.ExtraFilter.FilterCriterion != null)
					{
						if (Report.ExtraFilter.FilterCriterion.Kind == Filter.T_FILTER_KIND.FK_DATE)
						{
							DateFilter = Report.ExtraFilter.FilterCriterion as FilterDate ;
						}
					}
				}			
			}

			for (int Count = 0 ; Count < List.NumberOfInvoices ; Count++)
			{
				CInvoiceData 		Data = List.InvoiceAtIndex(Count) ;
				if (Data.Void == false)
				{
					foreach (CPayment Payment in Data.Payments)
					{
						PaymentReportColumnData ColumnData = new PaymentReportColumnData(DataAccess, Data, Payment) ;

						// match custom filter if any
						if (Report == null)
			                AddPaymentToList(Payment, Data);
						else
						{
							bool	FilterMatch = DataMatchReportFilter.Match(ColumnData, Report) ;
							if (FilterMatch)
							{
								// A date criterion that fails the cast leaves DateFilter null, and
								// then every date matches.
								if ((DateFilter == null) || (DateFilter.DateMatches(Payment.Date)))
					                AddPaymentToList(Payment, Data);
							}
						}
					}
				}
			}
			
			// populate the data from the Payments in month data
			foreach (PaymentsInMonth Item in PaymentsPerMonthList)
			{
				this.Add(new MonthlyPaymentReportColumnData(DataAccess, Item)) ;
			}
		}		
    }
}
