using SliQDataInterface;

namespace WeltaNo
{
    /// <summary>
    /// A product and the quantity of it on one order line (a row of the products on order report).
    /// </summary>
    public sealed class ProductCount
    {
        public ProductData Product = null;
        public decimal Quantity = 0.0M;
        public CInvoiceItem Item = null;
    }
}
