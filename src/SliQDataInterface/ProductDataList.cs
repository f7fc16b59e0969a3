using System.Collections.Generic;

namespace SliQDataInterface
{
    /// <summary>
    /// Indexed list of products.
    /// </summary>
    public class ProductDataList
    {
        private readonly List<ProductData> m_Products;

        internal ProductDataList(List<ProductData> Products)
        {
            m_Products = Products;
        }

        /// <summary>
        /// Number of products in the list.
        /// </summary>
        public int NumberOfProducts
        {
            get { return m_Products.Count; }
        }

        /// <summary>
        /// The product at Index.
        /// </summary>
        public ProductData ProductAtIndex(int Index)
        {
            return m_Products[Index];
        }

        /// <summary>
        /// The product with that id, or null.
        /// </summary>
        public ProductData ProductWithID(string ProductID)
        {
            return m_Products.Find(Product => Product.UniqueID == ProductID);
        }
    }
}
