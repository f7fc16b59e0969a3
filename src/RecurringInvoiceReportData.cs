/*
 * Fills itself, as a list of report rows, with the recurring transactions in the order they are
 * supplied. Void transactions are skipped. When a report is given, only rows that match its filter
 * are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SliQDataInterface;
using SliQReportingLibrary;

namespace WeltaNo
{
  public sealed class RecurringInvoiceReportData : List<InterfaceReportColumnData>
  {
    public RecurringInvoiceReportData(SliQDataInterface.CDataAccess DataAccess,
                                    ReportDefinition Report)
    {
      setupData(DataAccess, DataAccess.GetRecurringTransactions(), Report);
    }

    private void setupData(CDataAccess DataAccess, List<CInvoiceData> Invoices, ReportDefinition Report)
    {
      int i = 0;
      while (i < Invoices.Count)
      {
        CInvoiceData data = Invoices[i];
        if (!data.Void)
        {
          InvoiceReportColumnData idata = new InvoiceReportColumnData(DataAccess, data);
          // A null report means no filtering, so every non-void transaction is added.
          if (Report == null)
          {
            Add(idata);
          }
          else
          {
            bool match = DataMatchReportFilter.Match(idata, Report);
            if (match)
            {
              Add(idata);
            }
          }
        }

        i += 1;
      }//while i < Invoices.Count
    }//setupData
  }
}
