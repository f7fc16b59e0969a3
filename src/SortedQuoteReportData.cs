/*
 * Builds the report groups for quotes by collecting column data for each non-void quote that
 * matches the report filter. It sorts the rows when the report needs sorting, then groups them.
 * When the report asks for collapsing, it uses the invoice report's shared collapse and re-sorts
 * the first remaining group.
 */
using System.Collections.Generic;
using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
	/// <summary>
	/// Builds the quote report groups.
	/// </summary>
	public sealed class SortedQuoteReportData
	{
		public SortedQuoteReportData()
		{
		}

		/// <summary>
		/// Sorts the non-void quotes that pass the report filter, groups them, and optionally
		/// collapses the groups into one summary.
		/// </summary>
		public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
		{
			List<InterfaceReportColumnData> rData = new List<InterfaceReportColumnData>();
			for (int i = 0; i < DataAccess.QuoteDataList.NumberOfInvoices; i++)
			{
				CInvoiceData Quote = DataAccess.QuoteDataList.InvoiceAtIndex(i);
				// Void quotes are skipped before their column data is built, so the filter never
				// sees them.
				if (!Quote.Void)
				{
					QuoteReportColumnData RColumnData = new QuoteReportColumnData(DataAccess, Quote);
					if (DataMatchReportFilter.Match(RColumnData, TheReport))
						rData.Add(RColumnData);
				}
			}

			if (TheReport.SortingNeeded)
			{
				GenericComparer<InterfaceReportColumnData> comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
				rData.Sort(comparer);
			}

			ReportGroups rGroups = new ReportGroups(TheReport, rData);

			if (TheReport.CollapseGroupIndicated)
			{
				SortedInvoiceReportData.CollapseGroups(rGroups, DataAccess);

				// The count check guards Groups[0] when there are no groups, for example when no
				// quote matched the filter.
				if (TheReport.SortingNeeded &&
					rGroups.Groups.Count > 0)
				{
					GenericComparer<InterfaceReportColumnData> comparer2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
					rGroups.Groups[0].GroupData.Sort(comparer2);
				}
			}
			return rGroups;
		}
	}
}
