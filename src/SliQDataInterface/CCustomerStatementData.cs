using System;
using System.Collections.Generic;

namespace SliQDataInterface
{
    /// <summary>
    /// The account status of the customers.
    /// </summary>
    public class CCustomerStatementData
    {
        /// <summary>
        /// Which customers to take.
        /// </summary>
        public enum T_OWED_FILTER
        {
            /// <summary>Every customer.</summary>
            None,
            /// <summary>Customers with a balance above 0.</summary>
            Owing
        }

        private readonly List<CCustomerStatus> m_Values = new List<CCustomerStatus>();

        /// <summary>
        /// Builds one status per customer selected by Filter, from the customer's invoices and
        /// credit notes that are not void.
        /// </summary>
        public CCustomerStatementData(CDataAccess DataAccess, T_OWED_FILTER Filter)
        {
            CCustomerDataList Customers = DataAccess.CustomerDataList;
            for (int i = 0; i < Customers.NumberOfCustomers; i++)
            {
                CCustomerData Customer = Customers.CustomerAtIndex(i);
                List<CInvoiceData> Invoices = new List<CInvoiceData>();
                for (int j = 0; j < DataAccess.InvoiceDataList.NumberOfInvoices; j++)
                {
                    CInvoiceData Invoice = DataAccess.InvoiceDataList.InvoiceAtIndex(j);
                    if (!Invoice.Void && Invoice.CustomerData == Customer)
                    {
                        Invoices.Add(Invoice);
                    }
                }
                CCustomerStatus Status = new CCustomerStatus(Customer, Invoices);
                if (Filter == T_OWED_FILTER.None || Status.Balance > 0.0M)
                {
                    m_Values.Add(Status);
                }
            }
        }

        /// <summary>
        /// One status per customer, in the order of the customer list.
        /// </summary>
        public IEnumerable<CCustomerStatus> Values
        {
            get { return m_Values; }
        }

        /// <summary>
        /// The statement of Customer as of AsOf.
        /// </summary>
        public CCustomerStatement CustomerStatement(CDataAccess DataAccess, CCustomerData Customer, DateTime AsOf)
        {
            return new CCustomerStatement();
        }
    }
}
