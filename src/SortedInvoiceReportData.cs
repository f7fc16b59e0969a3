using System.Collections.Generic;
using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
	/// <summary>
	/// Builds the invoice report groups; its CollapseGroups is shared by the other builders.
	/// </summary>
	public sealed class SortedInvoiceReportData
	{
		public SortedInvoiceReportData()
		{
		}

		/// <summary>
		/// Sorts the invoice rows that pass the report filter, groups them, and optionally collapses
		/// the groups into one summary.
		/// </summary>
		public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
		{
			List<InterfaceReportColumnData> rData = new List<InterfaceReportColumnData>();
			foreach (CInvoiceData Invoice in new InvoiceDataFiltered(DataAccess, null, TheReport))
				rData.Add(new InvoiceReportColumnData(DataAccess, Invoice));

			if (TheReport.SortingNeeded)
			{
				GenericComparer<InterfaceReportColumnData> comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
				rData.Sort(comparer);
			}

			ReportGroups rGroups = new ReportGroups(TheReport, rData);

			if (TheReport.CollapseGroupIndicated)
			{
				CollapseGroups(rGroups, DataAccess);

				// Only the single collapsed group is left to re-sort.
				if (TheReport.SortingNeeded &&
					rGroups.Groups.Count > 0)
				{
					GenericComparer<InterfaceReportColumnData> comparer2 = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
					rGroups.Groups[0].GroupData.Sort(comparer2);
				}
			}
			return rGroups;
		}

		/// <summary>
		/// Replaces all groups by one group holding a summary row per former group and the overall
		/// totals: the same collapse as the payment report's.
		/// </summary>
		public static void CollapseGroups(ReportGroups Groups, CDataAccess DataAccess)
		{
			SortedPaymentReportData.CollapseGroups(Groups, DataAccess);
		}
	}
}
