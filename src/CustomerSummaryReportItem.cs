/*
 * Holds one customer's summary figures. Every amount starts at zero and the customer at null until
 * the fields are filled in.
 */
using SliQUtilities ;
using SliQDataInterface;

namespace WeltaNo
{
    public sealed class CustomerSummaryReportItem
    {
    	// member variables
    	
    	public bool IsDiscount ;
    	
    	public CCustomerData Customer = null ;
    	public decimal Net = 0.0m;
    	public decimal Vat = 0.0m;
    	public decimal Gross = 0.0m;
    	public decimal Percent = 0.0m;
    }
}
