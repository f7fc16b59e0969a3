using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
    // Used when reporting on products in default report
    public sealed class ProductDataReportData : List<InterfaceReportColumnData>
    {
        /// <summary>
        /// Lists products that match the report filter; product groups are left out.
        /// </summary>
        public ProductDataReportData(CDataAccess DataAccess, ReportDefinition Report)
        {
            PopulateData(DataAccess, DataAccess.ProductList, Report);
        } //end ProductDataReportData

        //-------------------------Private procedures ------------------------------------------------------------

        private void PopulateData(CDataAccess DataAccess, ProductDataList DataList, ReportDefinition Report)
        {
            // Report is passed to the matcher as it stands, with no null test like the one in the
            // invoice and order lists.
            for (int i = 0; i < DataList.NumberOfProducts; i++)
            {
                ProductData CurrentProductData = DataList.ProductAtIndex(i);
                // No groups here
                if (CurrentProductData.IsProduct) // Don't include product groups
                {
                    ProductDataReportColumnData RColumnData = new ProductDataReportColumnData(DataAccess, CurrentProductData);
                    bool Matched = DataMatchReportFilter.Match(RColumnData, Report);
                    if (Matched)
                    {
                        Add(RColumnData);
                    } //end if Matched
                } //end if IsProduct only, not product groups
            } //end for i
        } //end PopulateData
    } // end ProductDataReportData
} //namespace WeltaNo
