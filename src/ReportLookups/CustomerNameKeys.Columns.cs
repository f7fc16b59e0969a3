/*
 * Adds the customer contact columns to a report's column list and answers their values for one
 * customer record. AddColumns and Object share five numeric offsets. A column added under an
 * offset is recognised later when its name equals EmbeddedResourceLoader.GetString of that offset,
 * which is the offset written as invariant text. Data turns Object's result into display text, and
 * Match tells a caller whether to try other lookups.
 */
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    internal sealed partial class CustomerNameKeys
    {
        /// <summary>
        /// Adds the customer columns.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            ReportColumn.T_SOURCE Source = ReportColumn.T_SOURCE.SRC_INVOICE;
            // Only the name column uses the contact kind; the other four are plain text, and all
            // five use the invoice source.
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_CUSTOMER_NAME_TITLE, 416, ReportColumn.T_DATA_KIND.DATA_KIND_CONTACT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_CUSTOMER_CONTACT_NAME_TITLE, 22661, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_CUSTOMER_PHONE_NUMBER_TITLE, 22700, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_CUSTOMER_EMAIL_ADDRESS_TITLE, 22739, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_CUSTOMER_ADDRESS_TITLE, 22780, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
        }

        /// <summary>
        /// Display text of a customer column; Match tells whether the name is one of them.
        /// </summary>
        public static string Data(CDataAccess DataAccess, string Name, CCustomerData Customer, out bool Match)
        {
            return ReportColumnHelpers.Text(Object(DataAccess, Name, Customer, out Match));
        }

        /// <summary>
        /// Raw value of a customer column; Match tells whether the name is one of them.
        /// </summary>
        public static object Object(CDataAccess DataAccess, string Name, CCustomerData Customer, out bool Match)
        {
            // Match starts true and is cleared only when no test matches. For example, a name of
            // "999" fails all five tests, so the method returns null with Match false.
            Match = true;
            if (Name == EmbeddedResourceLoader.GetString(416)) return Customer.CompanyName;
            if (Name == EmbeddedResourceLoader.GetString(22661)) return Customer.ContactName;
            if (Name == EmbeddedResourceLoader.GetString(22700)) return Customer.Phone;
            if (Name == EmbeddedResourceLoader.GetString(22739)) return Customer.Email;
            if (Name == EmbeddedResourceLoader.GetString(22780)) return Customer.Address;
            Match = false;
            return null;
        }
    }
}
