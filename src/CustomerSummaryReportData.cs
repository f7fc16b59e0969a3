/*
 * Totals sales per customer for a summary report. The constructor walks the invoices filtered by
 * date and report, skips void invoices and those with no customer, and adds gross, net and VAT
 * both to report-wide totals and to one entry per company name. It then sets each entry's share of
 * the net total. ReportData wraps the entries as report rows, in key order, keeping only those
 * that pass the report's filter.
 */
using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;
using SliQUtilities;

namespace WeltaNo
{
  public sealed class CustomerSummaryReportData
  {
    /// <summary>
    /// These three totals cover every non-void invoice that has a customer.
    /// </summary>
    private decimal FTotalOfSales = 0.0M;
    private decimal FTotalVat = 0.0M;
    private decimal FTotalOfNetSales = 0.0M;
    private SortedDictionary<string, CustomerSummaryReportItem> FSales = new SortedDictionary<string, CustomerSummaryReportItem>();

    public CustomerSummaryReportData(CDataAccess DataAccess, ReportDefinition Report, FilterDate FDate)
    {
      InvoiceDataFiltered sList = new InvoiceDataFiltered(DataAccess, FDate, Report);

      foreach (CInvoiceData invoice in sList)
      {
        CustomerSummaryReportItem customerData = null;

        if (invoice.CustomerData != null)
        {
          if (!invoice.Void)
          {
            decimal gross = invoice.TotalIncVAT;
            decimal net = invoice.Total;
            // VAT is derived, not read: a gross of 120 with a net of 100 gives 20.
            decimal vat = gross - net;

            FTotalOfSales += gross;
            FTotalOfNetSales += net;
            FTotalVat += vat;

            // Entries are keyed by company name, so customer records sharing a name merge into one
            // entry that keeps the first record as its Customer.
            if (!FSales.TryGetValue(invoice.CustomerData.CompanyName, out customerData))
            {
              customerData = new CustomerSummaryReportItem();
              customerData.Customer = invoice.CustomerData;
              FSales.Add(invoice.CustomerData.CompanyName, customerData);
            }
            customerData.Gross += gross;
            customerData.Net += net;
            customerData.Vat += vat;
          }
        }
      }

      foreach (string customer in FSales.Keys)
      {
        CustomerSummaryReportItem customerData = FSales[customer];
        // Percent is the share of the net total: a net of 25 out of 200 gives 12.5. A zero net
        // total would make decimal division throw, so it gives 0 instead.
        if (FTotalOfNetSales != 0.0M)
          customerData.Percent = customerData.Net * 100.0M / FTotalOfNetSales;
        else
          customerData.Percent = 0.0M;
      }

      sList.Clear();
    }

    /// <summary>
    /// Returns the dictionary itself, so callers can change the entries.
    /// </summary>
    public SortedDictionary<string, CustomerSummaryReportItem> Sales
    {
      get
      {
        return FSales;
      }
    }

    public List<InterfaceReportColumnData> ReportData(CDataAccess DataAccess,
                                                ReportDefinition Report)
    {
      List<InterfaceReportColumnData> data = new List<InterfaceReportColumnData>();

      foreach (string customer in FSales.Keys)
      {
        CustomerSummaryReportItem c;
        if (Sales.TryGetValue(customer, out c))
        {
          CustomerSummaryReportColumnData customerData = new CustomerSummaryReportColumnData(DataAccess, c);

          // Filtering happens after the totals and percentages are set, so a filtered-out customer
          // still counts in the totals.
          bool match = DataMatchReportFilter.Match(customerData, Report);
          if (match)
          {
            data.Add(customerData);
          }
        }
      }
      return data;
    }

  }
}
