using ReportLookups;

namespace SliQDataInterface
{
    /// <summary>
    /// A contact: a customer or a supplier.
    /// </summary>
    public class CCustomerData
    {
        /// <summary>
        /// Contact list type.
        /// </summary>
        public enum T_TYPE
        {
            /// <summary>Customers.</summary>
            T_STANDARD,
            /// <summary>Suppliers.</summary>
            T_POTENTIAL
        }

        /// <summary>
        /// Data name of the customer-name column.
        /// </summary>
        public static readonly string CUSTOMER_IDENTIFIER_NAME = EmbeddedResourceLoader.GetString(416);

        /// <summary>
        /// Data name of the supplier-name column.
        /// </summary>
        public static readonly string CUSTOMER_KEYWORDS_NAME = EmbeddedResourceLoader.GetString(1225);

        /// <summary>
        /// Id of the contact in the company file.
        /// </summary>
        public string UniqueID { get; internal set; }

        /// <summary>
        /// Customer (T_STANDARD) or supplier (T_POTENTIAL).
        /// </summary>
        public T_TYPE Type { get; internal set; }

        /// <summary>
        /// Company name.
        /// </summary>
        public string CompanyName { get; internal set; }

        /// <summary>
        /// Name of the contact person.
        /// </summary>
        public string ContactName { get; internal set; }

        /// <summary>
        /// Phone number.
        /// </summary>
        public string Phone { get; internal set; }

        /// <summary>
        /// Email address.
        /// </summary>
        public string Email { get; internal set; }

        /// <summary>
        /// Postal address.
        /// </summary>
        public string Address { get; internal set; }
    }
}
