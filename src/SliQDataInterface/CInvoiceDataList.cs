using System.Collections.Generic;

namespace SliQDataInterface
{
    /// <summary>
    /// Indexed list of invoices, quotes or orders.
    /// </summary>
    public class CInvoiceDataList
    {
        private readonly List<CInvoiceData> m_Invoices;

        internal CInvoiceDataList(List<CInvoiceData> Invoices)
        {
            m_Invoices = Invoices;
        }

        /// <summary>
        /// Number of documents in the list.
        /// </summary>
        public int NumberOfInvoices
        {
            get { return m_Invoices.Count; }
        }

        /// <summary>
        /// The document at Index.
        /// </summary>
        public CInvoiceData InvoiceAtIndex(int Index)
        {
            return m_Invoices[Index];
        }
    }
}
