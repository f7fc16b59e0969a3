using System;

namespace SliQDataInterface
{
    /// <summary>
    /// One payment recorded against an invoice or order.
    /// </summary>
    public class CPayment
    {
        /// <summary>
        /// Date of the payment.
        /// </summary>
        public DateTime Date { get; internal set; }

        /// <summary>
        /// Amount paid, tax included.
        /// </summary>
        public decimal Amount { get; internal set; }

        /// <summary>
        /// How it was paid (e.g. "Cheque", "BACS").
        /// </summary>
        public string Method { get; internal set; }
    }
}
