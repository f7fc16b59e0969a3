using System.Collections.Generic;

namespace SliQDataInterface
{
    /// <summary>
    /// Indexed list of contacts.
    /// </summary>
    public class CCustomerDataList
    {
        private readonly List<CCustomerData> m_Customers;

        internal CCustomerDataList(List<CCustomerData> Customers)
        {
            m_Customers = Customers;
        }

        /// <summary>
        /// Number of contacts in the list.
        /// </summary>
        public int NumberOfCustomers
        {
            get { return m_Customers.Count; }
        }

        /// <summary>
        /// The contact at Index.
        /// </summary>
        public CCustomerData CustomerAtIndex(int Index)
        {
            return m_Customers[Index];
        }
    }
}
