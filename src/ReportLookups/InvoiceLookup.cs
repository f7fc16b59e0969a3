/*
 * Defines the invoice columns of a report, answers their values for one invoice, and cuts dates
 * back to the start of their month or year. AddColumns adds each column under a numeric offset.
 * Object recognises a column when its name equals EmbeddedResourceLoader.GetString of that offset,
 * which is the offset as invariant text, so each offset added needs a matching test in Object.
 * Data wraps Object for display, and the out Match flag lets a caller move on to other lookups
 * when the name is not an invoice column.
 */
using System;
using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    /// <summary>
    /// Invoice columns: adds them to a report and answers them for one invoice; also the month and
    /// year of a date.
    /// </summary>
    public static class InvoiceLookup
    {
        /// <summary>
        /// Adds the invoice columns; Recurring picks the columns of recurring invoice templates.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns, bool Recurring)
        {
            ReportColumn.T_SOURCE Source = ReportColumn.T_SOURCE.SRC_INVOICE;
            // Recurring templates get ID, next date, period and enabled columns. Ordinary invoices
            // get ID, reference, raised date, due date and sales person columns. Adding the three
            // shared totals, plus four payment columns for ordinary invoices only, gives 7 columns
            // for templates and 12 otherwise.
            if (Recurring)
            {
                // Offset 22816 differs from the 22024 used below, though both read Invoice.Number,
                // so a template's ID column and an invoice's ID column have different names.
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ID_TITLE, 22816, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
                // This uses the same title as the ordinary raised date but offset 21779, which
                // Object maps to NextDate rather than Date.
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_DATE_RAISED_TITLE, 21779, ReportColumn.T_DATA_KIND.DK_DATE, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PERIOD_TITLE, 22831, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_ENABLED_TITLE, 22850, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            }
            else
            {
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_INVOICE_ID_TITLE, 22024, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_INVOICE_REFERENCE_TITLE, 22033, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_DATE_RAISED_TITLE, 306, ReportColumn.T_DATA_KIND.DK_DATE, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_DUE_DATE_TITLE, 503, ReportColumn.T_DATA_KIND.DK_DATE, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_SALES_PERSON_TITLE, 653, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            }
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_NET_TOTAL_TITLE, 452, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            // The title comes from the tax name in the control data, but Object still finds the
            // column by offset 284, so the tax name shown does not change the lookup.
            ReportColumnHelpers.Add(Columns, DataAccess.ControlData.TaxName, 284, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, 469, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            if (!Recurring)
            {
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_AMOUNT_PAID_TITLE, 676, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_OUTSTANDING_TITLE, 697, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_DAYS_OVERDUE_TITLE, 1154, ReportColumn.T_DATA_KIND.DK_INT, Source);
                ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PAID_TITLE, 22012, ReportColumn.T_DATA_KIND.DK_PAID, Source);
            }
        }

        /// <summary>
        /// Display text of an invoice column for one invoice; Match tells whether the name is one of them.
        /// </summary>
        public static string Data(string Name, CInvoiceData Invoice, out bool Match)
        {
            return ReportColumnHelpers.Text(Object(Name, Invoice, out Match));
        }

        /// <summary>
        /// Raw value of an invoice column for one invoice; Match tells whether the name is one of them.
        /// </summary>
        public static object Object(string Name, CInvoiceData Invoice, out bool Match)
        {
            // Tests run in order and the first equal name wins. Every offset here is distinct, so
            // the order does not change the result. A name that matches nothing leaves Match false
            // and returns null.
            Match = true;
            if (Name == EmbeddedResourceLoader.GetString(22024)) return Invoice.Number;
            if (Name == EmbeddedResourceLoader.GetString(22033)) return Invoice.Reference;
            if (Name == EmbeddedResourceLoader.GetString(306)) return Invoice.Date;
            if (Name == EmbeddedResourceLoader.GetString(503)) return Invoice.DueDate;
            if (Name == EmbeddedResourceLoader.GetString(653)) return Invoice.SalesPerson;
            if (Name == EmbeddedResourceLoader.GetString(452)) return Invoice.Total;
            if (Name == EmbeddedResourceLoader.GetString(284)) return Invoice.Tax;
            if (Name == EmbeddedResourceLoader.GetString(469)) return Invoice.TotalIncVAT;
            if (Name == EmbeddedResourceLoader.GetString(676)) return Invoice.TotalPayments;
            if (Name == EmbeddedResourceLoader.GetString(697)) return Invoice.Outstanding;
            if (Name == EmbeddedResourceLoader.GetString(1154)) return Invoice.DaysOverdue;
            if (Name == EmbeddedResourceLoader.GetString(22012)) return Invoice.Paid;
            if (Name == EmbeddedResourceLoader.GetString(22816)) return Invoice.Number;
            if (Name == EmbeddedResourceLoader.GetString(21779)) return Invoice.NextDate;
            if (Name == EmbeddedResourceLoader.GetString(22831)) return Invoice.Frequency;
            if (Name == EmbeddedResourceLoader.GetString(22850)) return Invoice.Enabled;
            Match = false;
            return null;
        }

        /// <summary>
        /// First day of the month containing the date.
        /// </summary>
        public static DateTime StartOfMonth(DateTime Date)
        {
            // Keeps the year and month and sets day 1 at midnight, so day 17 of month 3 gives day
            // 1 of month 3. The result's Kind is Unspecified whatever the input's Kind.
            return new DateTime(Date.Year, Date.Month, 1);
        }

        /// <summary>
        /// First day of the year containing the date.
        /// </summary>
        public static DateTime StartOfYear(DateTime Date)
        {
            // Cuts the date back to month 1, day 1 of the same year and drops the time of day.
            return new DateTime(Date.Year, 1, 1);
        }
    }
}
