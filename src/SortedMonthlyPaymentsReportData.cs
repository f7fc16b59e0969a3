using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
	/// <summary>
	/// Builds the payments-by-month report groups.
	/// </summary>
	public sealed class SortedMonthlyPaymentsReportData
	{
		public SortedMonthlyPaymentsReportData()
		{
		}

		/// <summary>
		/// Sorts the monthly payment rows, groups them, and optionally collapses the groups into
		/// one summary.
		/// </summary>
		public static ReportGroups SetupData(CDataAccess DataAccess, ReportDefinition TheReport)
		{
			MonthlyPaymentsReportData rData = new MonthlyPaymentsReportData(DataAccess, TheReport);

			if (TheReport.SortingNeeded)
			{
				GenericComparer<InterfaceReportColumnData> comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
				rData.Sort(comparer);
			}

			ReportGroups rGroups = new ReportGroups(TheReport, rData);

			if (TheReport.CollapseGroupIndicated)
			{
				SortedInvoiceReportData.CollapseGroups(rGroups, DataAccess);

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
