namespace SliQDataInterface
{
    /// <summary>
    /// A product, service or discount item.
    /// </summary>
    public class ProductData
    {
        /// <summary>
        /// Kind of item.
        /// </summary>
        public enum T_ITEM_KIND
        {
            /// <summary>A stocked product.</summary>
            IT_PRODUCT,
            /// <summary>A service.</summary>
            IT_SERVICE,
            /// <summary>A discount (lines carry a negative price).</summary>
            ITEM_DISCOUNT
        }

        /// <summary>
        /// Id of the product in the company file (CInvoiceItem.ProductID).
        /// </summary>
        public string UniqueID { get; internal set; }

        /// <summary>
        /// Product code.
        /// </summary>
        public string ItemCode { get; internal set; }

        /// <summary>
        /// Description.
        /// </summary>
        public string Description { get; internal set; }

        /// <summary>
        /// Unit sales price.
        /// </summary>
        public decimal SalesPrice { get; internal set; }

        /// <summary>
        /// Unit cost price.
        /// </summary>
        public decimal CostPrice { get; internal set; }

        /// <summary>
        /// Quantity in stock.
        /// </summary>
        public decimal StockLevel { get; internal set; }

        /// <summary>
        /// Kind of item.
        /// </summary>
        public T_ITEM_KIND ItemKind { get; internal set; }

        /// <summary>
        /// False only for product groups.
        /// </summary>
        public bool IsProduct { get; internal set; }
    }
}
