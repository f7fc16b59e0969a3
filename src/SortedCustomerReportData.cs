/*
 * Builds the grouped data for a customer report. Rows are loaded, sorted by the report's columns
 * when sorting is needed, and then grouped. If the report asks for collapsed groups, all groups
 * are replaced by a single group with one summary row per former group, and those summary rows are
 * sorted again.
 */
using System;
using System.Collections.Generic;

using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
  public sealed class SortedCustomerReportData
  {
    public SortedCustomerReportData()
    {
    }

    public static ReportGroups SetupData(CDataAccess DataAccess,
                                  ReportDefinition TheReport)
    {
      CustomerReportData data = new CustomerReportData(DataAccess, TheReport);

      if (TheReport.SortingNeeded)
      {
        GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
        // The sort covers the whole list, from index 0 to the last index.
        Comparer.sort(data, 0, data.Count - 1);
      }

      // Grouping runs after the sort so that it sees the rows in sorted order.
      ReportGroups Groups = new ReportGroups(TheReport, data);

      if (TheReport.CollapseGroupIndicated)
      {
        CollapseGroups(Groups, DataAccess);
        if (TheReport.SortingNeeded)
        {
          if (Groups.Groups.Count > 0)
          {
            GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
            // After collapsing, the only group holds the summary rows, so sorting it orders the
            // former groups.
            Groups.Groups[0].GroupData.Sort(Comparer);
          }
        }
      }
      return Groups;
    }//SetupData

    /// <summary>
    /// Replaces every group with a single group. Each former group becomes one row in it, and the
    /// overall totals carry over unchanged.
    /// </summary>
    public static void CollapseGroups(SliQReportingLibrary.ReportGroups Groups, CDataAccess DataAccess)
    {
      List<InterfaceReportColumnData> data = new List<InterfaceReportColumnData>();

      foreach (ReportGroup g in Groups.Groups)
      {
        GroupReportColumnData groupColumn = new GroupReportColumnData(DataAccess, g);
        data.Add(groupColumn);
      }
      ReportGroup theGroup = new ReportGroup(Groups.Definition);
      theGroup.GroupData = data;
      theGroup.Totals = Groups.Totals;
      // The summary rows are built from the groups before the list is cleared, because clearing
      // first would leave nothing to summarise.
      Groups.Groups.Clear();
      Groups.Groups.Add(theGroup);
    }//collapseGroups
  }
}
