using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    /// <summary>
    /// Contact columns of the order reports (the supplier): adds them and answers them.
    /// </summary>
    public static class CustomerValues
    {
        /// <summary>
        /// Adds the supplier columns.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_SUPPLIER_NAME_TITLE, 1225, ReportColumn.T_DATA_KIND.DATA_KIND_CONTACT, ReportColumn.T_SOURCE.SRC_ORDER);
        }

        /// <summary>
        /// Display text of a supplier column; Match tells whether the name is one of them.
        /// </summary>
        public static string Data(string Name, CCustomerData Customer, out bool Match)
        {
            return ReportColumnHelpers.Text(Object(Name, Customer, out Match));
        }

        /// <summary>
        /// Raw value of a supplier column; Match tells whether the name is one of them.
        /// </summary>
        public static object Object(string Name, CCustomerData Customer, out bool Match)
        {
            Match = Name == EmbeddedResourceLoader.GetString(1225);
            return Match ? Customer.CompanyName : null;
        }
    }
}
