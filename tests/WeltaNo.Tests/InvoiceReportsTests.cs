/*
 * Builds each standard report from a small company file the way the program does, and checks its
 * rows, groups and totals against figures worked from that file. CompanyFile fills the dates in
 * Company relative to today, so due dates and days overdue come out the same on any day the tests
 * run. Build loads the file, finds the report by the ID held in a resource string, lets a test
 * change the definition, and asks a ReportControl for the data. Rows, Column, Total and GroupTotal
 * read the result by data name.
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
    /// Rows of the invoice, quote, order, customer, payment and debtor reports, one test per builder.
    /// </summary>
    [Collection("WinForms")]
    public class InvoiceReportsTests
    {
        // {0}..{11}: today -60, -40, -35, -20, +10, -5, -45, -10, -3, -7, -14, -50 days; {12} +20, {13} +5.
        // Ashworth: INV-1 paid (120), INV-3 unpaid (60, 40 days overdue). Beacon: INV-2 (240, 40 paid,
        // not yet due), void INV-4 with a payment, credit note CN-1 (30). Castle buys nothing.
        internal const string Company =
            "<ContactsList><Contact UniqueID='C1' CompanyName='Ashworth' /><Contact UniqueID='C2' CompanyName='Beacon' />" +
            "<Contact UniqueID='C3' CompanyName='Castle' /><Contact UniqueID='S1' Type='T_POTENTIAL' CompanyName='Greenline' />" +
            "<Contact UniqueID='S2' Type='T_POTENTIAL' CompanyName='Hartley' /></ContactsList>" +
            "<InvoiceDataList>" +
            "<Invoice UniqueID='I1' Number='INV-1' Reference='R-B' Date='{0}' DueDate='{1}' SalesPerson='Ann' CustomerID='C1'>" +
            "<Item Quantity='10' UnitPrice='10' TaxRate='20' /><Payment Date='{2}' Amount='120' Method='BACS' /></Invoice>" +
            "<Invoice UniqueID='I2' Number='INV-2' Reference='R-D' Date='{3}' DueDate='{4}' SalesPerson='Bob' CustomerID='C2'>" +
            "<Item Quantity='1' UnitPrice='200' TaxRate='20' /><Payment Date='{5}' Amount='40' Method='Cheque' /></Invoice>" +
            "<Invoice UniqueID='I3' Number='INV-3' Reference='R-A' Date='{6}' DueDate='{1}' SalesPerson='Ann' CustomerID='C1'>" +
            "<Item Quantity='5' UnitPrice='10' TaxRate='20' /></Invoice>" +
            "<Invoice UniqueID='I4' Number='INV-4' Reference='R-V' Date='{7}' DueDate='{12}' SalesPerson='Bob' CustomerID='C2' Void='true'>" +
            "<Item Quantity='1' UnitPrice='1000' TaxRate='20' /><Payment Date='{8}' Amount='100' Method='Card' /></Invoice>" +
            "<Invoice UniqueID='N1' Kind='CREDIT_NOTE' Number='CN-1' Reference='R-C' Date='{8}' DueDate='{8}' SalesPerson='Bob' CustomerID='C2'>" +
            "<Item Quantity='1' UnitPrice='25' TaxRate='20' /></Invoice>" +
            "</InvoiceDataList><QuoteDataList>" +
            "<Quote UniqueID='Q1' Number='QU-1' Date='{9}' DueDate='{12}' Status='Open' SalesPerson='Bob' CustomerID='C2'><Item Quantity='2' UnitPrice='50' TaxRate='20' /></Quote>" +
            "<Quote UniqueID='Q2' Number='QU-2' Date='{10}' DueDate='{12}' Status='Sent' SalesPerson='Ann' CustomerID='C1'><Item Quantity='1' UnitPrice='80' TaxRate='20' /></Quote>" +
            "<Quote UniqueID='Q3' Number='QU-3' Date='{8}' Void='true' CustomerID='C1'><Item Quantity='1' UnitPrice='500' TaxRate='20' /></Quote>" +
            "</QuoteDataList><OrdersDataList>" +
            "<Order UniqueID='O1' Number='PO-1' Reference='G-2' Date='{5}' Status='Ordered' CustomerID='S1'><Item Quantity='10' UnitPrice='3' TaxRate='20' /></Order>" +
            "<Order UniqueID='O2' Number='PO-2' Reference='H-1' Date='{11}' Status='Received' CustomerID='S2'><Item Quantity='4' UnitPrice='25' TaxRate='20' /></Order>" +
            "<Order UniqueID='O3' Number='PO-3' Date='{8}' Void='true' CustomerID='S1'><Item Quantity='1' UnitPrice='999' TaxRate='20' /></Order>" +
            "</OrdersDataList><RecurringTransactions>" +
            "<Invoice UniqueID='R1' Number='REC-1' CustomerID='C1' Frequency='Monthly' NextDate='{12}' Enabled='true'><Item Quantity='1' UnitPrice='100' TaxRate='20' /></Invoice>" +
            "<Invoice UniqueID='R2' Number='REC-2' CustomerID='C2' Frequency='Weekly' NextDate='{13}' Enabled='false'><Item Quantity='1' UnitPrice='10' TaxRate='20' /></Invoice>" +
            "</RecurringTransactions>";

        /// <summary>
        /// The company above in a new file, with its dates made from today.
        /// </summary>
        internal static string CompanyFile()
        {
            // The offsets are in placeholder order, {0} to {13}. Each becomes a yyyy-MM-dd string;
            // for example, -60 gives the date sixty days before today.
            object[] Days = new[] { -60, -40, -35, -20, 10, -5, -45, -10, -3, -7, -14, -50, 20, 5 }
                .Select(Offset => (object)DateTime.Today.AddDays(Offset).ToString("yyyy-MM-dd")).ToArray();
            // string.Format fills the placeholders, and Company holds no other braces.
            // TestData.Company writes the text into a new file whose path is returned.
            return TestData.Company(string.Format(Company, Days));
        }

        /// <summary>
        /// Builds the standard report ReportID as the program does: data file, default definitions,
        /// reports manager, ReportControl.DataForReport. Change may alter the stored definition first.
        /// </summary>
        internal static ReportGroups Build(string FileName, int ReportID, Action<ReportDefinition> Change = null)
        {
            // Each call reads the file afresh, so a Change made here is not seen by any other
            // call.
            CDataAccess DataAccess = new CDataAccess(FileName);
            ReportsManager Manager = new ReportsManager(DataAccess, new DefaultReportDefinitions(DataAccess));
            // Single throws unless exactly one report has the ID, so a missing or doubled standard
            // report fails here.
            SliQReport Report = Manager.TheReports.Single(R => R.Definition.UniqueID == EmbeddedResourceLoader.GetString(ReportID));
            // Change edits the manager's definition before the control exists, so the built data
            // follows the change.
            Change?.Invoke(Report.Definition);
            ReportControl Control = new ReportControl();
            Control.Initialise(Manager, DataAccess);
            return Control.DataForReport(Report);
        }

        internal static ReportGroups Build(int ReportID, Action<ReportDefinition> Change = null)
        {
            // Each call makes a fresh company file, which keeps the tests apart.
            return Build(CompanyFile(), ReportID, Change);
        }

        internal static List<InterfaceReportColumnData> Rows(ReportGroups Groups)
        {
            // Groups are flattened in their own order. Column and the expected arrays therefore
            // follow group order first, then row order inside each group.
            return Groups.Groups.SelectMany(G => G.GroupData).ToList();
        }

        internal static object[] Column(ReportGroups Groups, int Name)
        {
            return Rows(Groups).Select(R => R.DataForName(EmbeddedResourceLoader.GetString(Name))).ToArray();
        }

        internal static decimal? Total(ReportGroups Groups, int Name)
        {
            // IndexOf gives -1 for a data name that has no total, and the indexer then throws, so
            // a missing total fails at once.
            return Groups.Totals[Groups.TotalsDataNames.IndexOf(EmbeddedResourceLoader.GetString(Name))];
        }

        internal static decimal? GroupTotal(ReportGroup Group, int Name)
        {
            return Group.Totals[Group.TotalsDataNames.IndexOf(EmbeddedResourceLoader.GetString(Name))];
        }

        private static object[] Decimals(params double[] Values)
        {
            // Values are boxed as decimal so that they equal the boxed decimals in the rows. A
            // boxed double 120 does not equal a boxed decimal 120.
            return Values.Select(V => (object)(decimal)V).ToArray();
        }

        [Fact]
        public void SalesByInvoiceListsInvoicesAndCreditNotesButNotVoidInvoices()
        {
            // Every line is quantity × unit price plus 20% tax. INV-1 is 100 net and 120 gross;
            // INV-2 is 200 and 240; INV-3 is 50 and 60; CN-1 is 25 and 30 with the sign turned.
            // This gives 325 and 390 in total, and void INV-4 adds nothing.
            ReportGroups Groups = Build(22021);

            // This report does not group, so all its rows sit in a single group.
            Assert.Single(Groups.Groups);
            Assert.Equal(new[] { "INV-1", "INV-2", "INV-3", "CN-1" }, Column(Groups, 22024));
            Assert.Equal(new[] { "Ashworth", "Beacon", "Ashworth", "Beacon" }, Column(Groups, 416));
            Assert.Equal(Decimals(120, 240, 60, -30), Column(Groups, 469));
            Assert.Equal(325.0M, Total(Groups, 452));
            Assert.Equal(390.0M, Total(Groups, 469));
        }

        [Fact]
        public void RecurringInvoicesAreSortedByNextDate()
        {
            ReportGroups Groups = Build(22811);

            // REC-2 is next due in 5 days and REC-1 in 20, so REC-2 comes first. REC-2 is still
            // listed although it is disabled. The gross total is 120 + 12 = 132.
            Assert.Equal(new[] { "REC-2", "REC-1" }, Column(Groups, 22816));
            Assert.Equal(new object[] { DateTime.Today.AddDays(5), DateTime.Today.AddDays(20) }, Column(Groups, 21779));
            Assert.Equal(new object[] { "Weekly", "Monthly" }, Column(Groups, 22831));
            Assert.Equal(132.0M, Total(Groups, 469));
        }

        [Fact]
        public void CustomerReportListsCustomersButNotSuppliers()
        {
            ReportGroups Groups = Build(22656);

            // Greenline and Hartley are potential contacts and are left out. Castle is kept even
            // though it has no invoices.
            Assert.Equal(new[] { "Ashworth", "Beacon", "Castle" }, Column(Groups, 416));
        }

        [Fact]
        public void QuotesByCustomerGroupsTheQuotesThatAreNotVoid()
        {
            ReportGroups Groups = Build(22067);

            // Void QU-3 is dropped. Ashworth's QU-2 is 80 net and 96 gross. Beacon's QU-1 is 2 ×
            // 50 = 100 net and 120 gross. Together they make 216.
            Assert.Equal(new[] { "Ashworth", "Beacon" }, Groups.Groups.Select(G => G.Title));
            Assert.Equal(new[] { "QU-2", "QU-1" }, Column(Groups, 291));
            Assert.Equal(new[] { "Sent", "Open" }, Column(Groups, 490));
            Assert.Equal(new decimal?[] { 96, 120 }, Groups.Groups.Select(G => GroupTotal(G, 469)));
            Assert.Equal(216.0M, Total(Groups, 469));
        }

        [Fact]
        public void PurchaseOrdersAreSortedByDateWithTheirSuppliers()
        {
            ReportGroups Groups = Build(22073);

            // PO-2 is dated 50 days ago and PO-1 5 days ago, so the older order comes first, and
            // void PO-3 is dropped. The gross total is 120 + 36 = 156.
            Assert.Equal(new[] { "PO-2", "PO-1" }, Column(Groups, 22024));
            Assert.Equal(new[] { "Hartley", "Greenline" }, Column(Groups, 1225));
            Assert.Equal(new[] { "H-1", "G-2" }, Column(Groups, 22076));
            Assert.Equal(156.0M, Total(Groups, 469));
        }

        [Fact]
        public void PaymentSummaryListsPaymentsNewestFirstWithTheirNetPart()
        {
            ReportGroups Groups = Build(22142);

            // The void invoice's payment is left out.
            Assert.Equal(new[] { "Cheque", "BACS" }, Column(Groups, 22147));
            Assert.Equal(new[] { "Beacon", "Ashworth" }, Column(Groups, 416));
            // A payment's net part is the payment scaled by its invoice's net over gross: 40 × 200
            // / 240 ≈ 33.33 for INV-2, and 120 × 100 / 120 = 100 for INV-1. The cheque, 5 days
            // old, comes before BACS, 35 days old. The total of 160 is the two payments as paid,
            // 40 + 120.
            Assert.Equal(new object[] { 40.0M * 200.0M / 240.0M, 100.0M }, Column(Groups, 22174));
            Assert.Equal(160.0M, Total(Groups, 22216));
        }

        [Fact]
        public void DebtorReportGroupsWhatIsOwedAndCreditNotesReduceIt()
        {
            ReportGroups Groups = Build(22241);

            // INV-1 is paid; CN-1 is credit the customer has not had back.
            Assert.Equal(new[] { "Ashworth", "Beacon" }, Groups.Groups.Select(G => G.Title));
            // Outstanding is gross less payments: INV-3 is 60 - 0, INV-2 is 240 - 40 = 200, and
            // CN-1 is -30. Ashworth's group comes to 60 and Beacon's to 200 - 30 = 170, together
            // 230.
            Assert.Equal(new[] { "INV-3", "INV-2", "CN-1" }, Column(Groups, 22024));
            Assert.Equal(Decimals(60, 200, -30), Column(Groups, 21424));
            Assert.Equal(Decimals(0, 40, 0), Column(Groups, 21455));
            Assert.Equal(new decimal?[] { 60, 170 }, Groups.Groups.Select(G => GroupTotal(G, 21424)));
            Assert.Equal(230.0M, Total(Groups, 21424));
        }

        [Fact]
        public void AgedDebtorsSplitEachCustomersBalanceByDaysOverdue()
        {
            ReportGroups Groups = Build(22868);

            Assert.Equal(new[] { "Ashworth", "Beacon", "Castle" }, Column(Groups, 416));
            // Each customer's balance matches the debtor report: Ashworth 60, Beacon 170, Castle
            // 0. Ashworth's 60 is on INV-3, due 40 days ago, and lands in one age column. Beacon's
            // 170, on an invoice not yet due, lands in another.
            Assert.Equal(Decimals(60, 170, 0), Column(Groups, 22873));
            Assert.Equal(Decimals(0, 170, 0), Column(Groups, 22902));
            Assert.Equal(Decimals(0, 0, 0), Column(Groups, 22919));
            Assert.Equal(Decimals(60, 0, 0), Column(Groups, 22936));
            Assert.Equal(230.0M, Total(Groups, 22873));
        }

        [Fact]
        public void CustomerSummaryGivesEachCustomersNetSalesAndShare()
        {
            ReportGroups Groups = Build(22863);

            // Net sales per customer are Ashworth 100 + 50 = 150 and Beacon 200 - 25 = 175. Castle
            // has no sales and is not listed.
            Assert.Equal(new[] { "Ashworth", "Beacon" }, Column(Groups, 416));
            Assert.Equal(Decimals(150, 175), Column(Groups, 21823));
            // A share is the customer's net sales over the total of 325, as a percentage: 150 ×
            // 100 / 325 ≈ 46.15 and 175 × 100 / 325 ≈ 53.85. The values are compared unrounded.
            Assert.Equal(new object[] { 150.0M * 100.0M / 325.0M, 175.0M * 100.0M / 325.0M }, Column(Groups, 21869));
        }
    }
}
