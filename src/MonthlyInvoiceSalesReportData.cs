using System;
using System.Collections.Generic;
using SliQReportingLibrary;
using SliQDataInterface;
using ES_LanguageExtension;

namespace WeltaNo
{
	/// <summary>
	/// One row per calendar month, holding the totals of the non-void invoices that pass the
	/// report filter; credit notes subtract.
	/// </summary>
	public sealed class MonthlyInvoiceSalesReportData : List<InterfaceReportColumnData>
	{
		private List<InvoicesInMonth> _listPerMonth = new List<InvoicesInMonth>();

		public MonthlyInvoiceSalesReportData(CDataAccess DataAccess, ReportDefinition Report)
		{
			SetUpListPerMonth(DataAccess, DataAccess.InvoiceDataList, Report);
		}

		/// <summary>
		/// Adds one invoice to its calendar month; a credit note's totals are negative, so it is taken off.
		/// </summary>
		private void UpdatePerMonthInvoiceList(CInvoiceData invItem)
		{
			DateTime mStart = new DateTime(invItem.Date.Year, invItem.Date.Month, 1);

			decimal invNet = invItem.Total;
			decimal invGross = invItem.TotalIncVAT;
			decimal invTax = invGross - invNet;

			foreach (InvoicesInMonth mItem in _listPerMonth)
			{
				if (mItem.MonthStart.Equals(mStart))
				{
					mItem.Net += invNet;
					mItem.Tax += invTax;
					mItem.Gross += invGross;
					return;
				}
			}
			InvoicesInMonth nItem = new InvoicesInMonth();
			nItem.MonthStart = mStart;
			nItem.Net = invNet;
			nItem.Tax = invTax;
			nItem.Gross = invGross;
			_listPerMonth.Add(nItem);
		}

		/// <summary>
		/// The date range is the report's extra date filter, year to date by default.
		/// </summary>
		private void SetUpListPerMonth(CDataAccess DataAccess, CInvoiceDataList Data, ReportDefinition Report)
		{
			FilterDate dFilter = new FilterDate();
			dFilter.Condition = FilterDate.T_DATE_CONDITION.T_YEAR_TO_DATE;
			if ((Report != null) && (Report.ExtraFilter != null))
			{
				if (Report.ExtraFilter.DataName.Equals(Language.SRD_A5_DATE))
				{
					if (Report.ExtraFilter.FilterCriterion != null)
					{
						if (Report.ExtraFilter.FilterCriterion.Kind == Filter.T_FILTER_KIND.FK_DATE)
						{
							dFilter = Report.ExtraFilter.FilterCriterion as FilterDate;
						}
					}
				}
			}

			for (int cnt = 0; cnt < Data.NumberOfInvoices; ++cnt)
			{
				CInvoiceData invItem = Data.InvoiceAtIndex(cnt);
				if (!invItem.Void)
				{
					if ((Report == null) || DataMatchReportFilter.Match(new InvoiceReportColumnData(DataAccess, invItem), Report))
					{
						if ((dFilter == null) || dFilter.DateMatches(invItem.Date))
							UpdatePerMonthInvoiceList(invItem);
					}
				}
			}

			foreach (InvoicesInMonth mItem in _listPerMonth)
				Add(new MonthlyInvoiceReportColumnData(DataAccess, mItem));
		}
	}
}
