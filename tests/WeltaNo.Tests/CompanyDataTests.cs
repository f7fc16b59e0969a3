/*
 * Loads a company data file through CDataAccess and checks what comes back. A sample file should
 * yield its company details, its settings, counts of each kind of document, contact and product,
 * and a few chosen documents. A missing file should yield empty lists with default settings. Each
 * test builds its own CDataAccess from a path that TestData gives, so the two tests share no
 * state.
 */
using System;
using System.IO;
using SliQDataInterface;
using Xunit;

namespace WeltaNo.Tests
{
    /// <summary>
    /// The company data file: what loading it gives.
    /// </summary>
    public class CompanyDataTests
    {
        [Fact]
        public void SampleGivesItsDocumentsContactsAndSettings()
        {
            // The sample is read through a copy of its file. Every assertion below only reads the
            // loaded lists and settings, and nothing is saved back.
            CDataAccess DataAccess = new CDataAccess(TestData.CopyOfSample());

            Assert.Equal("Brookfield Garden Supplies Ltd", DataAccess.CompanyData.CompanyName);
            Assert.True(DataAccess.CompanyData.VATRegistered);
            Assert.Equal("£", DataAccess.ControlData.CurrencySymbol);
            Assert.Equal("VAT", DataAccess.ControlData.TaxName);
            Assert.Equal(24, DataAccess.InvoiceDataList.NumberOfInvoices);
            Assert.Equal(4, DataAccess.QuoteDataList.NumberOfInvoices);
            Assert.Equal(4, DataAccess.OrdersDataList.NumberOfInvoices);
            Assert.Single(DataAccess.GetRecurringTransactions());
            Assert.Equal(6, DataAccess.CustomerDataList.NumberOfCustomers);
            // ContactsList takes a contact type, so the potential contacts are counted through it
            // rather than through CustomerDataList.
            Assert.Equal(3, DataAccess.ContactsList(CCustomerData.T_TYPE.T_POTENTIAL).NumberOfCustomers);
            Assert.Equal(8, DataAccess.ProductList.NumberOfProducts);

            // INV-1002: two lines, paid in two parts.
            CInvoiceData Invoice = DataAccess.InvoiceDataList.InvoiceAtIndex(1);
            Assert.Equal("Beacon Hotels plc", Invoice.CustomerData.CompanyName);
            Assert.Equal("Oak garden bench", Invoice.Items[0].Product.Description);
            // Total is without tax and TotalIncVAT is with it. The lines' tax comes to 20%, since
            // 518 × 1.2 = 621.6.
            Assert.Equal(518.0M, Invoice.Total);
            Assert.Equal(621.6M, Invoice.TotalIncVAT);
            // Payments are indexed from zero, so [1] is the second of the two part payments.
            Assert.Equal(new DateTime(2025, 3, 28), Invoice.Payments[1].Date);
            Assert.True(Invoice.Paid);
            // INV-1003's second line is the discount item.
            Assert.Equal(ProductData.T_ITEM_KIND.ITEM_DISCOUNT, DataAccess.InvoiceDataList.InvoiceAtIndex(2).Items[1].Product.ItemKind);
            Assert.True(DataAccess.InvoiceDataList.InvoiceAtIndex(11).Void);
            // A credit note is held in the invoice list, and its totals are negative: -226.8 is
            // -189 × 1.2.
            CInvoiceData CreditNote = DataAccess.InvoiceDataList.InvoiceAtIndex(14);
            Assert.True(CreditNote.IsCreditNote);
            Assert.Equal(-226.8M, CreditNote.TotalIncVAT);
            // Orders point at contacts of the potential type, not at standard customers.
            Assert.Equal(CCustomerData.T_TYPE.T_POTENTIAL, DataAccess.OrdersDataList.InvoiceAtIndex(0).CustomerData.Type);
            CInvoiceData Recurring = DataAccess.GetRecurringTransactions()[0];
            Assert.Equal("Monthly", Recurring.Frequency);
            Assert.Equal(new DateTime(2027, 1, 1), Recurring.NextDate);
            Assert.True(Recurring.Enabled);
        }

        [Fact]
        public void MissingFileIsAnEmptyCompanyWithDefaultSettings()
        {
            string FileName = TestData.NewFileName();
            // The path names no existing file, so the lists start empty and the settings take
            // their defaults.
            CDataAccess DataAccess = new CDataAccess(FileName);

            Assert.Equal(0, DataAccess.InvoiceDataList.NumberOfInvoices);
            Assert.Equal(0, DataAccess.QuoteDataList.NumberOfInvoices);
            Assert.Equal(0, DataAccess.OrdersDataList.NumberOfInvoices);
            Assert.Empty(DataAccess.GetRecurringTransactions());
            Assert.Equal(0, DataAccess.CustomerDataList.NumberOfCustomers);
            Assert.Equal(0, DataAccess.ProductList.NumberOfProducts);
            Assert.Empty(DataAccess.DatabaseReports);
            Assert.Equal("£", DataAccess.ControlData.CurrencySymbol);
            Assert.Equal("VAT", DataAccess.ControlData.TaxName);
            Assert.True(DataAccess.CompanyData.VATRegistered);
            // Loading alone does not create the file.
            Assert.False(File.Exists(FileName));
        }
    }
}
