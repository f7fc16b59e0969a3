namespace SliQDataInterface
{
    /// <summary>
    /// A customer statement. The reports only ask for one and do not read it.
    /// </summary>
    public class CCustomerStatement
    {
    }
}
