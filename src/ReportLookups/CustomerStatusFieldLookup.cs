using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    /// <summary>
    /// Aged debt columns of a customer's account status: adds them and answers them.
    /// </summary>
    public static class CustomerStatusFieldLookup
    {
        /// <summary>
        /// Adds the aged debt columns: balance, amount not yet due and the overdue amounts by age.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            ReportColumn.T_SOURCE Source = ReportColumn.T_SOURCE.SRC_INVOICE;
            ReportColumn.T_DATA_KIND Kind = ReportColumn.T_DATA_KIND.DK_DECIMAL;
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_CURRENT_BALANCE_TITLE, 22873, Kind, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_AMOUNT_DUE_TITLE, 22902, Kind, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_AMOUNT_OVERDUE_TITLE + " (1-30)", 22919, Kind, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_AMOUNT_OVERDUE_TITLE + " (31-60)", 22936, Kind, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_AMOUNT_OVERDUE_TITLE + " (61-90)", 22953, Kind, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_AMOUNT_OVERDUE_TITLE + " (90+)", 22978, Kind, Source);
        }

        /// <summary>
        /// Display text of an aged debt column; Match tells whether the name is one of them.
        /// </summary>
        public static string VisualRepresentationOfData(CDataAccess DataAccess, string Name, CCustomerStatus Status, out bool Match)
        {
            return ReportColumnHelpers.Text(DataForName(DataAccess, Name, Status, out Match));
        }

        /// <summary>
        /// Raw value of an aged debt column; Match tells whether the name is one of them.
        /// </summary>
        public static object DataForName(CDataAccess DataAccess, string Name, CCustomerStatus Status, out bool Match)
        {
            Match = true;
            if (Name == EmbeddedResourceLoader.GetString(22873)) return Status.Balance;
            if (Name == EmbeddedResourceLoader.GetString(22902)) return Status.NotDue;
            if (Name == EmbeddedResourceLoader.GetString(22919)) return Status.Overdue1To30;
            if (Name == EmbeddedResourceLoader.GetString(22936)) return Status.Overdue31To60;
            if (Name == EmbeddedResourceLoader.GetString(22953)) return Status.Overdue61To90;
            if (Name == EmbeddedResourceLoader.GetString(22978)) return Status.OverdueOver90;
            Match = false;
            return null;
        }
    }
}
