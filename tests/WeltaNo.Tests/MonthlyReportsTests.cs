/*
 * Checks the monthly reports against one small company whose documents all fall in this month or
 * the same month two years back, built through ProductReportsTests.Build. Rows come one per month,
 * grouped by year with the older year first. Void documents and their payments add nothing, and
 * the credit note is taken off. Further cases swap in a date filter, count order rows built
 * without a report, and check the columns left when the company is not VAT registered.
 */
using System;
using System.Linq;
using ReportLookups;
using SliQReportingLibrary;
using Xunit;

namespace WeltaNo.Tests
{
    /// <summary>
    /// Rows of the sales, orders and payments by month reports.
    /// </summary>
    [Collection("WinForms")]
    public class MonthlyReportsTests
    {
        // {0} today, {1} two years ago. This month: two invoices, a credit note and a void invoice
        // (with a payment); the void order and the void invoice's payment must add nothing.
        private const string Company =
            "<CompanyData VATRegistered='true' /><ContactsList><Contact UniqueID='C1' CompanyName='Alpha Ltd' />" +
            "<Contact UniqueID='S1' Type='T_POTENTIAL' CompanyName='Supplies Co' /></ContactsList>" +
            "<InvoiceDataList><Invoice UniqueID='I1' Date='{0}' CustomerID='C1'><Item Quantity='2' UnitPrice='50' TaxRate='20' />" +
            "<Payment Date='{0}' Amount='120' /></Invoice>" +
            "<Invoice UniqueID='I2' Date='{0}' CustomerID='C1'><Item Quantity='1' UnitPrice='50' TaxRate='20' /></Invoice>" +
            "<Invoice UniqueID='CN' Kind='CREDIT_NOTE' Date='{0}' CustomerID='C1'><Item Quantity='1' UnitPrice='25' TaxRate='20' /></Invoice>" +
            "<Invoice UniqueID='V' Void='true' Date='{0}' CustomerID='C1'><Item Quantity='10' UnitPrice='100' TaxRate='20' />" +
            "<Payment Date='{0}' Amount='500' /></Invoice>" +
            "<Invoice UniqueID='I3' Date='{1}' CustomerID='C1'><Item Quantity='1' UnitPrice='100' TaxRate='20' />" +
            "<Payment Date='{1}' Amount='60' /></Invoice></InvoiceDataList>" +
            "<OrdersDataList><Order UniqueID='O1' Date='{0}' CustomerID='S1'><Item Quantity='4' UnitPrice='10' TaxRate='20' /></Order>" +
            "<Order UniqueID='O2' Date='{0}' CustomerID='S1'><Item Quantity='1' UnitPrice='10' TaxRate='20' /></Order>" +
            "<Order UniqueID='O3' Void='true' Date='{0}' CustomerID='S1'><Item Quantity='1' UnitPrice='999' TaxRate='20' /></Order>" +
            "<Order UniqueID='O4' Date='{1}' CustomerID='S1'><Item Quantity='1' UnitPrice='100' TaxRate='20' /></Order></OrdersDataList>";

        [Theory]
        // Net, tax and gross of the month two years ago, then of this month.
        [InlineData(22137, new double[] { 100, 20, 120, 125, 25, 150 })]
        [InlineData(22256, new double[] { 100, 20, 120, 50, 10, 60 })]
        [InlineData(22251, new double[] { 50, 10, 60, 100, 20, 120 })]
        public void MonthlyReportsSumEachMonthGroupedByYear(int ReportID, double[] NetTaxGross)
        {
            ReportGroups Groups = ProductReportsTests.Build(Company, ReportID);

            // The group titles are the two years, older first; each group holds one row because
            // every document of a year shares one month.
            Assert.Equal(new[] { DateTime.Today.AddYears(-2).ToString("yyyy"), DateTime.Today.ToString("yyyy") }, Groups.Groups.Select(G => G.Title));
            Assert.All(Groups.Groups, G => Assert.Single(G.GroupData));
            // Rows are read in group order and each yields its three named values in turn, so the
            // array follows the layout of NetTaxGross.
            object[] Values = ProductReportsTests.Rows(Groups).SelectMany(R => new[] { 452, 284, 469 }.Select(N => R.DataForName(EmbeddedResourceLoader.GetString(N)))).ToArray();
            // Boxed as decimal, since a boxed double never equals a boxed decimal. First case,
            // this month: 100 + 50 net less the 25 credit note gives 125, 25 and 150.
            Assert.Equal(NetTaxGross.Select(V => (object)(decimal)V), Values);
            // For example 120 + 150 = 270 in the first case.
            Assert.Equal((decimal)(NetTaxGross[2] + NetTaxGross[5]), ProductReportsTests.Total(Groups, 469));
        }

        [Theory]
        [InlineData(22137, 120)]
        [InlineData(22256, 120)]
        [InlineData(22251, 60)]
        public void ExtraDateFilterReplacesTheDefaultRange(int ReportID, double Gross)
        {
            DateTime Old = DateTime.Today.AddYears(-2);
            // The range spans the day either side of two years ago, leaving only the older month:
            // gross 120, 120 and 60.
            ReportGroups Groups = ProductReportsTests.Build(Company, ReportID, Definition =>
                ((FilterDate)Definition.ExtraFilter.FilterCriterion).SetConditionAndDates(FilterDate.T_DATE_CONDITION.DATE_BETWEEN, Old.AddDays(-1), Old.AddDays(1)));

            Assert.Equal(new object[] { (decimal)Gross }, ProductReportsTests.Column(Groups, 469));
        }

        [Fact]
        public void OrdersWithoutAReportAreListedOneByOne()
        {
            // O1, O2 and O4 are the orders not void; the count of 3 keeps O1 and O2 apart even
            // though they share a month.
            Assert.Equal(3, new MonthlyOrdersReportData(ProductReportsTests.DatedCompany(Company), null).Count);
        }

        [Theory]
        [InlineData(22137, 358, 327)]
        [InlineData(22256, 358, 327)]
        [InlineData(22251, 1202, 1177)]
        public void CompanyNotVatRegisteredShowsGrossOnly(int ReportID, int YearName, int MonthName)
        {
            ReportGroups Groups = ProductReportsTests.Build(Company.Replace("VATRegistered='true'", "VATRegistered='false'"), ReportID);

            Assert.Equal(new[] { YearName, MonthName, 469 }.Select(EmbeddedResourceLoader.GetString),
                Groups.Definition.Columns.Columns.Where(C => C.Visible).Select(C => C.DataName));
            // Still one row per month, as with VAT.
            Assert.Equal(2, ProductReportsTests.Rows(Groups).Count);
        }
    }
}
