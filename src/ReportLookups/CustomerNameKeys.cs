/*
 * Holds the lookup key used for a customer's name field.
 */
namespace ReportLookups
{
    internal sealed partial class CustomerNameKeys
    {
        public const string CustomerName = "CUSTOMERNAME";

        public CustomerNameKeys()
        {
        }
    }
}
