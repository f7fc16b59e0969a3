/*
 * Builds standard reports over a small company the way the reports screen does and checks their
 * rows and totals; the static helpers are shared with the monthly tests. Build resolves the
 * report's id, lets the caller edit its definition, then hands it to a ReportControl initialised
 * on an emptied manager and returns the groups DataForReport makes. Rows, Column and Total flatten
 * and read those groups, and Decimals boxes expected values to compare with them. The cases cover
 * per-item sums, per-customer sums, order lines, stock value, document lines and a date filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReportLookups;
using SliQDataInterface;
using SliQReportingLibrary;
using Xunit;

namespace WeltaNo.Tests
{
    /// <summary>
    /// Rows of the product and item reports, built as the program builds them.
    /// </summary>
    [Collection("WinForms")]
    public class ProductReportsTests
    {
        // {0} today, {1} two years ago. D1 is a discount item, G1 a product group, CN a credit
        // note; the void documents must add nothing.
        private const string Company =
            "<ContactsList><Contact UniqueID='C1' CompanyName='Alpha Ltd' /><Contact UniqueID='C2' CompanyName='Beta Ltd' />" +
            "<Contact UniqueID='S1' Type='T_POTENTIAL' CompanyName='Supplies Co' /></ContactsList>" +
            "<ProductList><Product UniqueID='P1' ItemCode='A1' SalesPrice='10' CostPrice='6' StockLevel='5' />" +
            "<Product UniqueID='P2' ItemCode='B2' SalesPrice='10' CostPrice='2.5' StockLevel='4' />" +
            "<Product UniqueID='D1' ItemCode='D1' ItemKind='ITEM_DISCOUNT' SalesPrice='1' CostPrice='1' StockLevel='3' />" +
            "<Product UniqueID='G1' ItemCode='G1' IsProduct='false' SalesPrice='100' CostPrice='100' StockLevel='1' /></ProductList>" +
            "<InvoiceDataList><Invoice UniqueID='I1' Date='{0}' CustomerID='C1'><Item ProductID='P1' Quantity='3' UnitPrice='10' TaxRate='20' />" +
            "<Item ProductID='P2' Quantity='5' UnitPrice='10' TaxRate='20' /><Item ProductID='D1' Quantity='1' UnitPrice='-10' TaxRate='20' /></Invoice>" +
            "<Invoice UniqueID='I2' Date='{1}' CustomerID='C2'><Item ProductID='P1' Quantity='4' UnitPrice='10' TaxRate='20' /></Invoice>" +
            "<Invoice UniqueID='CN' Kind='CREDIT_NOTE' Date='{0}' CustomerID='C1'><Item ProductID='P1' Quantity='1' UnitPrice='10' TaxRate='20' /></Invoice>" +
            "<Invoice UniqueID='V' Void='true' Date='{0}' CustomerID='C2'><Item ProductID='P2' Quantity='100' UnitPrice='10' TaxRate='20' /></Invoice></InvoiceDataList>" +
            "<QuoteDataList><Quote UniqueID='Q1' Date='{0}' CustomerID='C1'><Item ProductID='P1' Quantity='2' UnitPrice='10' TaxRate='20' /></Quote>" +
            "<Quote UniqueID='Q2' Void='true' Date='{0}' CustomerID='C1'><Item ProductID='P1' Quantity='9' UnitPrice='10' TaxRate='20' /></Quote></QuoteDataList>" +
            "<OrdersDataList><Order UniqueID='O1' Date='{0}' CustomerID='S1'><Item ProductID='P1' Quantity='10' UnitPrice='6' TaxRate='20' />" +
            "<Item ProductID='P2' Quantity='4' UnitPrice='2.5' TaxRate='20' /></Order>" +
            "<Order UniqueID='O2' Date='{1}' CustomerID='S1'><Item ProductID='P1' Quantity='5' UnitPrice='6' TaxRate='20' /></Order>" +
            "<Order UniqueID='O3' Void='true' Date='{0}' CustomerID='S1'><Item ProductID='P2' Quantity='99' UnitPrice='2.5' TaxRate='20' /></Order></OrdersDataList>";

        /// <summary>
        /// The rows ReportControl.DataForReport builds for the standard report with the given id,
        /// after Change (if any) has edited its definition.
        /// </summary>
        internal static ReportGroups Build(string Xml, int ReportID, Action<ReportDefinition> Change = null)
        {
            CDataAccess DataAccess = DatedCompany(Xml);
            ReportsManager Manager = new ReportsManager(DataAccess, new DefaultReportDefinitions(DataAccess));
            // Single throws when no standard report, or more than one, carries the resolved id, so
            // an id missing from the definitions fails here.
            SliQReport Report = Manager.TheReports.Single(R => R.Definition.UniqueID == EmbeddedResourceLoader.GetString(ReportID));
            // Edits go to the same definition object passed to DataForReport below, so a changed
            // filter is the one the build uses.
            Change?.Invoke(Report.Definition);
            // With its list empty Initialise starts no build of the first report on a worker.
            Manager.TheReports.Clear();
            ReportControl Control = new ReportControl();
            Control.Initialise(Manager, DataAccess);
            return Control.DataForReport(Report);
        }

        /// <summary>
        /// The company of the XML with {0} as today and {1} as two years ago.
        /// </summary>
        internal static CDataAccess DatedCompany(string Xml)
        {
            DateTime Today = DateTime.Today;
            // The XML holds no other braces, so string.Format only fills the two dates; a literal
            // brace added to it would have to be doubled.
            return new CDataAccess(TestData.Company(string.Format(Xml, Today.ToString("yyyy-MM-dd"), Today.AddYears(-2).ToString("yyyy-MM-dd"))));
        }

        internal static List<InterfaceReportColumnData> Rows(ReportGroups Groups)
        {
            return Groups.Groups.SelectMany(G => G.GroupData).ToList();
        }

        internal static object[] Column(ReportGroups Groups, int Name)
        {
            // One boxed value per row, in the order Rows gives.
            return Rows(Groups).Select(R => R.DataForName(EmbeddedResourceLoader.GetString(Name))).ToArray();
        }

        internal static decimal? Total(ReportGroups Groups, int Name)
        {
            // A name absent from TotalsDataNames gives an index of -1.
            return Groups.Totals[Groups.TotalsDataNames.IndexOf(EmbeddedResourceLoader.GetString(Name))];
        }

        private static object[] Decimals(params double[] Values)
        {
            // DataForName values come back as objects, so expected numbers are boxed as decimals
            // to compare equal.
            return Values.Select(V => (object)(decimal)V).ToArray();
        }

        [Theory]
        // Sales: A1 = 36 + 48 (two years ago) - 12 (credit note); the discount line is a row of its own, last.
        [InlineData(22132, new[] { "A1", "B2", "D1" }, new double[] { 72, 60, -12 }, new double[] { 60, 50, -10 }, 5, 12)]
        [InlineData(22246, new[] { "A1", "B2" }, new double[] { 108, 12 }, new double[] { 90, 10 }, 4, 3)]
        public void ProductSalesAndPurchasesSumPerItemCode(int ReportID, string[] Codes, double[] Values, double[] Percents, double SecondQuantity, double SecondAverage)
        {
            // Each percent is a share of the 120 total: A1's 72 gives 60 and B2's 60 gives 50. In
            // the second case the orders give A1 72 + 36 = 108 and B2 4 × 2.5 = 10 net, 12 gross,
            // with the void order adding nothing.
            ReportGroups Groups = Build(Company, ReportID);

            Assert.Equal(Codes, Column(Groups, 22101));
            Assert.Equal(Decimals(Values), Column(Groups, 21399));
            Assert.Equal(Decimals(Percents), Column(Groups, 21935));
            // Index 1 is B2: 5 units sold at an average of 60 / 5 = 12, or 4 ordered at 12 / 4 =
            // 3.
            Assert.Equal((decimal)SecondQuantity, Column(Groups, 21368)[1]);
            Assert.Equal((decimal)SecondAverage, Column(Groups, 21900)[1]);
            Assert.Equal(120.0M, Total(Groups, 21399));
        }

        /// <summary>
        /// The credit note takes its unit off, so 6 units at a cost of 6 make the 36.
        /// </summary>
        [Fact]
        public void CostValueCountsEachUnitSold()
        {
            // A1: 3 sold, 4 sold two years ago, 1 credited, at a cost of 6 each.
            Assert.Equal(36.0M, new ProductReportData(DatedCompany(Company), null, null, false).Sales["A1"].CostValue);
        }

        [Fact]
        public void CustomerProductSalesSumPerCustomerAndItemCode()
        {
            ReportGroups Groups = Build(Company, 22096);

            // Rows come per customer and item code, with the discount line last again; Alpha's A1
            // nets today's 36 against the 12 credit note to 24, and Beta's A1 is the 48 from two
            // years ago.
            Assert.Equal(new[] { "Alpha Ltd", "Alpha Ltd", "Beta Ltd", "Alpha Ltd" }, Column(Groups, 416));
            Assert.Equal(new[] { "A1", "B2", "A1", "D1" }, Column(Groups, 22101));
            Assert.Equal(Decimals(24, 60, 48, -12), Column(Groups, 21399));
            // The second and third rows: Alpha's B2 at 5 units and Beta's A1 at 4.
            Assert.Equal(Decimals(5, 4), Column(Groups, 21368).Skip(1).Take(2));
        }

        [Fact]
        public void ProductsOnOrderListOrderLinesByItemCode()
        {
            ReportGroups Groups = Build(Company, 22430);

            // One row per order line, not per item: A1 from O1 (10) and O2 (5), then B2 from O1
            // (4), giving the total of 19 with the void order's 99 left out.
            Assert.Equal(new[] { "A1", "A1", "B2" }, Column(Groups, 22101));
            Assert.Equal(4.0M, Column(Groups, 22435)[2]);
            Assert.Equal(19.0M, Total(Groups, 22435));
            // The total is a quantity, drawn as ReportPaintControl draws it: no currency.
            ReportColumn Quantity = Groups.Definition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22435));
            Assert.Equal("19", Rows(Groups)[0].VisualRepresentationOfTotal(Quantity.DataName, Quantity.DataKind, Total(Groups, 22435).Value));
        }

        [Fact]
        public void StockValueListsProductsWithoutDiscountValuesOrGroups()
        {
            ReportGroups Groups = Build(Company, 22462);

            // G1 is not a product and gets no row; D1 is listed but its value is null. A1 is 5 × 6
            // cost = 30 and B2 is 4 × 2.5 = 10.
            Assert.Equal(new[] { "A1", "B2", "D1" }, Column(Groups, 22101));
            Assert.Equal(new object[] { 30.0M, 10.0M, null }, Column(Groups, 22568));
            Assert.Equal(40.0M, Total(Groups, 22568));
            // Stock at sales price: 5 × 10 + 4 × 10 = 90, with the discount item not counted.
            Assert.Equal(90.0M, Total(Groups, 22611));
        }

        [Theory]
        // Invoice items: 36 + 60 - 12 + 48 and the credit note's line taken off (-12).
        [InlineData(22261, 5, 100, 120)]
        [InlineData(22420, 1, 20, 24)]
        [InlineData(22425, 3, 100, 120)]
        public void ItemReportsListLinesOfDocumentsNotVoid(int ReportID, int Count, double Net, double Gross)
        {
            ReportGroups Groups = Build(Company, ReportID);

            // Invoice lines are three from I1 and one each from I2 and CN, giving 30 + 50 - 10 +
            // 40 - 10 = 100 net. The quote case keeps only Q1's 2 × 10, and the order case keeps
            // O1's two lines and O2's, 60 + 10 + 30.
            Assert.Equal(Count, Rows(Groups).Count);
            Assert.Equal((decimal)Net, Total(Groups, 22345));
            Assert.Equal((decimal)Gross, Total(Groups, 22389));
        }

        [Theory]
        [InlineData(22096, 21399, 48)]
        [InlineData(22132, 21399, 48)]
        [InlineData(22246, 21399, 36)]
        [InlineData(22430, 22435, 5)]
        public void ExtraDateFilterReplacesTheDefaultRange(int ReportID, int Name, double Value)
        {
            DateTime Old = DateTime.Today.AddYears(-2);
            ReportGroups Groups = Build(Company, ReportID, Definition =>
                ((FilterDate)Definition.ExtraFilter.FilterCriterion).SetConditionAndDates(FilterDate.T_DATE_CONDITION.DATE_BETWEEN, Old.AddDays(-1), Old.AddDays(1)));

            // Only the older documents remain, each giving one row: Beta's A1 and the sales of A1
            // at 48, O2's 5 × 6 = 30 net as 36 gross, and its 5 units on order.
            Assert.Equal(Decimals(Value), Column(Groups, Name));
        }
    }
}
