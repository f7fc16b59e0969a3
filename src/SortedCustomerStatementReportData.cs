/*
 * Builds the grouped data for a customer statement report. Statement rows are loaded and, when the
 * report needs sorting, sorted over their full index range before grouping. When collapsing is
 * requested, all groups are merged into a single group. That group holds one summary row per
 * original group and keeps the overall totals, and its rows are sorted again if sorting applies.
 */
using System;
using System.Collections.Generic;

using SliQReportingLibrary;
using SliQDataInterface;

namespace WeltaNo
{
  public sealed class SortedCustomerStatementReportData
  {
    public SortedCustomerStatementReportData()
    {
    }

    public static ReportGroups SetupData(CDataAccess DataAccess,
                                  ReportDefinition TheReport)
    {
      CustomerStatementReportData data = new CustomerStatementReportData(DataAccess, TheReport);

      if (TheReport.SortingNeeded)
      {
        GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, true);
        // Sorting must happen before the ReportGroups is built, since grouping works on the rows
        // in the order they are given.
        Comparer.sort(data, 0, data.Count - 1);
      }

      ReportGroups Groups = new ReportGroups(TheReport, data);

      if (TheReport.CollapseGroupIndicated)
      {
        // Collapsing comes before the second sort, so that sort orders the per-group summary rows
        // rather than the individual statement rows.
        CollapseGroups(Groups, DataAccess);
        if (TheReport.SortingNeeded)
        {
          if (Groups.Groups.Count > 0)
          {
            GenericComparer<InterfaceReportColumnData> Comparer = new GenericComparer<InterfaceReportColumnData>(TheReport.Columns.Columns, false);
            Groups.Groups[0].GroupData.Sort(Comparer);
          }
        }
      }
      return Groups;
    }//SetupData

    /// <summary>
    /// Turns each existing group into one summary row and leaves Groups holding exactly one group
    /// of those rows, with the original totals.
    /// </summary>
    public static void CollapseGroups(SliQReportingLibrary.ReportGroups Groups, CDataAccess DataAccess)
    {
      List<InterfaceReportColumnData> data = new List<InterfaceReportColumnData>();

      foreach (ReportGroup g in Groups.Groups)
      {
        GroupReportColumnData groupColumn = new GroupReportColumnData(DataAccess,
                                                                      g);
        data.Add(groupColumn);
      }
      ReportGroup theGroup = new ReportGroup(Groups.Definition);
      theGroup.GroupData = data;
      theGroup.Totals = Groups.Totals;
      // The old groups are read into summary rows before this clear, so they are not lost.
      Groups.Groups.Clear();
      Groups.Groups.Add(theGroup);
    }//collapseGroups
  }        
}
