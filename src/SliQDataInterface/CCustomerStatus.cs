using System.Collections.Generic;

namespace SliQDataInterface
{
    /// <summary>
    /// One customer's account: balance and unpaid amounts by days overdue, worked out when it is
    /// made (clearing Invoices afterwards changes none of them).
    /// </summary>
    public class CCustomerStatus
    {
        internal CCustomerStatus(CCustomerData Customer, List<CInvoiceData> Invoices)
        {
            this.Customer = Customer;
            this.Invoices = Invoices;
            foreach (CInvoiceData Invoice in Invoices)
            {
                decimal Amount = Invoice.Outstanding;
                int Days = Invoice.DaysOverdue;
                // A credit note is never overdue and its outstanding credit is negative.
                if (Days == 0)
                {
                    NotDue += Amount;
                }
                else if (Days <= 30)
                {
                    Overdue1To30 += Amount;
                }
                else if (Days <= 60)
                {
                    Overdue31To60 += Amount;
                }
                else if (Days <= 90)
                {
                    Overdue61To90 += Amount;
                }
                else
                {
                    OverdueOver90 += Amount;
                }
            }
            Balance = NotDue + Overdue1To30 + Overdue31To60 + Overdue61To90 + OverdueOver90;
        }

        /// <summary>
        /// The customer.
        /// </summary>
        public CCustomerData Customer { get; private set; }

        /// <summary>
        /// The customer's invoices and credit notes that are not void.
        /// </summary>
        public List<CInvoiceData> Invoices { get; private set; }

        /// <summary>
        /// Sum of the outstanding amounts; credit notes subtract.
        /// </summary>
        public decimal Balance { get; private set; }

        /// <summary>
        /// Outstanding on invoices not yet overdue, less the credit notes.
        /// </summary>
        public decimal NotDue { get; private set; }

        /// <summary>
        /// Outstanding on invoices 1 to 30 days overdue.
        /// </summary>
        public decimal Overdue1To30 { get; private set; }

        /// <summary>
        /// Outstanding on invoices 31 to 60 days overdue.
        /// </summary>
        public decimal Overdue31To60 { get; private set; }

        /// <summary>
        /// Outstanding on invoices 61 to 90 days overdue.
        /// </summary>
        public decimal Overdue61To90 { get; private set; }

        /// <summary>
        /// Outstanding on invoices more than 90 days overdue.
        /// </summary>
        public decimal OverdueOver90 { get; private set; }
    }
}
