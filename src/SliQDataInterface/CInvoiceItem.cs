using System;

namespace SliQDataInterface
{
    /// <summary>
    /// One line of an invoice, credit note, quote or order.
    /// </summary>
    public class CInvoiceItem
    {
        /// <summary>
        /// Id of the line's product ("" when the line has none).
        /// </summary>
        public string ProductID { get; internal set; }

        /// <summary>
        /// The line's product, or null.
        /// </summary>
        public ProductData Product { get; internal set; }

        /// <summary>
        /// Text of the line.
        /// </summary>
        public string Description { get; internal set; }

        /// <summary>
        /// Quantity.
        /// </summary>
        public decimal Quantity { get; internal set; }

        /// <summary>
        /// Unit price (tax included when the document's prices are tax inclusive).
        /// </summary>
        public decimal UnitPrice { get; internal set; }

        /// <summary>
        /// Tax rate in percent (e.g. 20).
        /// </summary>
        public decimal TaxRate { get; internal set; }

        /// <summary>
        /// True for a carriage line.
        /// </summary>
        public bool IsCarriageInvoiceItem { get; internal set; }

        /// <summary>
        /// A carriage line with no price or no quantity.
        /// </summary>
        public bool IsUnusedCarriageInvoiceItem
        {
            get { return IsCarriageInvoiceItem && (UnitPrice == 0.0M || Quantity == 0.0M); }
        }

        /// <summary>
        /// True for a sub-total line (it adds nothing to the document).
        /// </summary>
        public bool IsSubTotal { get; internal set; }

        /// <summary>
        /// Values of the line, rounded to pence: Net is Quantity * UnitPrice less Discount percent
        /// (without tax, or with tax taken out when TaxInclusivePrices); Tax = Gross - Net; Gross and
        /// GrossTotal are both the line value with tax; DiscountAmount is what Discount took off.
        /// A sub-total line gives 0 for all.
        /// </summary>
        public void Totals(bool TaxInclusivePrices, decimal Discount, out decimal Gross, out decimal Net,
                           out decimal DiscountAmount, out decimal Tax, out decimal GrossTotal)
        {
            Gross = Net = DiscountAmount = Tax = GrossTotal = 0.0M;
            if (IsSubTotal)
            {
                return;
            }
            decimal Value = Quantity * UnitPrice;
            DiscountAmount = Pence(Value * Discount / 100.0M);
            Value = Pence(Value - DiscountAmount);
            if (TaxInclusivePrices)
            {
                Gross = Value;
                Net = Pence(Gross * 100.0M / (100.0M + TaxRate));
            }
            else
            {
                Net = Value;
                Gross = Net + Pence(Net * TaxRate / 100.0M);
            }
            Tax = Gross - Net;
            GrossTotal = Gross;
        }

        private static decimal Pence(decimal Value)
        {
            return Math.Round(Value, 2, MidpointRounding.AwayFromZero);
        }
    }
}
