using System;
using System.Collections.Generic;

namespace SliQDataInterface
{
    /// <summary>
    /// One invoice, credit note, quote, purchase order or recurring invoice template. Credit notes
    /// hold positive quantities and prices, so their totals are positive too.
    /// </summary>
    public class CInvoiceData
    {
        /// <summary>
        /// Kind of document.
        /// </summary>
        public enum T_KIND
        {
            /// <summary>A sales invoice (also a recurring invoice template).</summary>
            INVOICE,
            /// <summary>A credit note.</summary>
            CREDIT_NOTE,
            /// <summary>A quote.</summary>
            QUOTE,
            /// <summary>A purchase order to a supplier.</summary>
            ORDER
        }

        /// <summary>
        /// Kind of document.
        /// </summary>
        public T_KIND Kind { get; internal set; }

        /// <summary>
        /// Id of the document in the company file.
        /// </summary>
        public string UniqueID { get; internal set; }

        /// <summary>
        /// Document number.
        /// </summary>
        public string Number { get; internal set; }

        /// <summary>
        /// Reference.
        /// </summary>
        public string Reference { get; internal set; }

        /// <summary>
        /// Date raised.
        /// </summary>
        public DateTime Date { get; internal set; }

        /// <summary>
        /// Date due (quotes: date required).
        /// </summary>
        public DateTime DueDate { get; internal set; }

        /// <summary>
        /// Sales person.
        /// </summary>
        public string SalesPerson { get; internal set; }

        /// <summary>
        /// Status of a quote or order (free text).
        /// </summary>
        public string Status { get; internal set; }

        /// <summary>
        /// True when the document is void.
        /// </summary>
        public bool Void { get; internal set; }

        /// <summary>
        /// True when the unit prices include tax.
        /// </summary>
        public bool TaxInclusivePrices { get; internal set; }

        /// <summary>
        /// The customer (invoices, credit notes, quotes) or supplier (orders), or null.
        /// </summary>
        public CCustomerData CustomerData { get; internal set; }

        /// <summary>
        /// Lines of the document.
        /// </summary>
        public List<CInvoiceItem> Items { get; internal set; } = new List<CInvoiceItem>();

        /// <summary>
        /// Payments, oldest first.
        /// </summary>
        public List<CPayment> Payments { get; internal set; } = new List<CPayment>();

        /// <summary>
        /// The data access the document was read by.
        /// </summary>
        public CDataAccess DataAccess { get; internal set; }

        /// <summary>
        /// Recurring templates: how often the invoice is raised (e.g. "Monthly").
        /// </summary>
        public string Frequency { get; internal set; }

        /// <summary>
        /// Recurring templates: the date the next invoice is raised.
        /// </summary>
        public DateTime NextDate { get; internal set; }

        /// <summary>
        /// Recurring templates: true when invoices are raised from it.
        /// </summary>
        public bool Enabled { get; internal set; }

        /// <summary>
        /// Net total: the sum of the lines' net values (negative for a credit note).
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal Net, Gross;
                SumItems(out Net, out Gross);
                return Net;
            }
        }

        /// <summary>
        /// Gross total: the sum of the lines' values with tax (negative for a credit note).
        /// </summary>
        public decimal TotalIncVAT
        {
            get
            {
                decimal Net, Gross;
                SumItems(out Net, out Gross);
                return Gross;
            }
        }

        /// <summary>
        /// Tax total (TotalIncVAT - Total).
        /// </summary>
        public decimal Tax
        {
            get { return TotalIncVAT - Total; }
        }

        /// <summary>
        /// Sum of the payments (0 when none).
        /// </summary>
        public decimal TotalPayments
        {
            get
            {
                decimal Sum = 0.0M;
                foreach (CPayment Payment in Payments)
                {
                    Sum += Payment.Amount;
                }
                return Sum;
            }
        }

        /// <summary>
        /// Amount still to pay (TotalIncVAT - TotalPayments); for a credit note the credit not yet
        /// refunded (TotalIncVAT + TotalPayments), which is never above 0.
        /// </summary>
        public decimal Outstanding
        {
            get { return IsCreditNote ? TotalIncVAT + TotalPayments : TotalIncVAT - TotalPayments; }
        }

        /// <summary>
        /// True when nothing is outstanding.
        /// </summary>
        public bool Paid
        {
            get { return Outstanding <= 0.0M; }
        }

        /// <summary>
        /// Days since the due date when unpaid and past due, else 0.
        /// </summary>
        public int DaysOverdue
        {
            get
            {
                if (!Paid && DueDate < DateTime.Today)
                {
                    return (DateTime.Today - DueDate).Days;
                }
                return 0;
            }
        }

        /// <summary>
        /// True for a credit note.
        /// </summary>
        public bool IsCreditNote
        {
            get { return Kind == T_KIND.CREDIT_NOTE; }
        }

        /// <summary>
        /// True for a quote.
        /// </summary>
        public bool IsQuote
        {
            get { return Kind == T_KIND.QUOTE; }
        }

        /// <summary>
        /// True for a purchase order.
        /// </summary>
        public bool IsOrder
        {
            get { return Kind == T_KIND.ORDER; }
        }

        private void SumItems(out decimal Net, out decimal Gross)
        {
            Net = 0.0M;
            Gross = 0.0M;
            foreach (CInvoiceItem Item in Items)
            {
                decimal ItemGross, ItemNet, Discount, Tax, GrossTotal;
                Item.Totals(TaxInclusivePrices, 0.0M, out ItemGross, out ItemNet, out Discount, out Tax, out GrossTotal);
                Net += ItemNet;
                Gross += GrossTotal;
            }
            if (IsCreditNote)
            {
                Net = -Net;
                Gross = -Gross;
            }
        }
    }
}
