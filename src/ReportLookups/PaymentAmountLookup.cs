using System.Collections.Generic;

using SliQDataInterface;
using SliQReportingLibrary;

namespace ReportLookups
{
    /// <summary>
    /// Payment columns: adds them to a report, answers them for a payment on an invoice, and
    /// splits a payment into its net and gross parts.
    /// </summary>
    public static class PaymentAmountLookup
    {
        /// <summary>
        /// Adds the payment columns.
        /// </summary>
        public static void AddColumns(CDataAccess DataAccess, List<ReportColumn> Columns)
        {
            ReportColumn.T_SOURCE Source = ReportColumn.T_SOURCE.SRC_PAYMENT;
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PAYMENT_DATE_TITLE, 21989, ReportColumn.T_DATA_KIND.DK_DATE, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PAYMENT_METHOD_TITLE, 22147, ReportColumn.T_DATA_KIND.DK_TEXT, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PAYMENT_NET_AMOUNT_TITLE, 22174, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, DataAccess.ControlData.TaxName, 22195, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
            ReportColumnHelpers.Add(Columns, ReportStrings.DEFAULT_PAYMENT_GROSS_AMOUNT_TITLE, 22216, ReportColumn.T_DATA_KIND.DK_DECIMAL, Source);
        }

        /// <summary>
        /// Display text of a payment column; a null payment gives "". Match tells whether the name
        /// is one of them.
        /// </summary>
        public static string VisualRepresentationOfData(string Name, CInvoiceData Invoice, CPayment Payment, CDataAccess DataAccess, out bool Match)
        {
            return ReportColumnHelpers.Text(DataForName(Name, Invoice, Payment, DataAccess, out Match));
        }

        /// <summary>
        /// Raw value of a payment column; a null payment gives null. Match tells whether the name
        /// is one of them.
        /// </summary>
        public static object DataForName(string Name, CInvoiceData Invoice, CPayment Payment, CDataAccess DataAccess, out bool Match)
        {
            Match = true;
            bool NoPayment = Payment == null;
            if (Name == EmbeddedResourceLoader.GetString(21989)) return NoPayment ? null : (object)Payment.Date;
            if (Name == EmbeddedResourceLoader.GetString(22147)) return NoPayment ? null : Payment.Method;
            if (Name == EmbeddedResourceLoader.GetString(22174)) return NoPayment ? null : (object)GetNetForPaymentOnInvoice(Payment, Invoice);
            if (Name == EmbeddedResourceLoader.GetString(22195)) return NoPayment ? null : (object)(GetGrossForPaymentOnInvoice(Payment, Invoice) - GetNetForPaymentOnInvoice(Payment, Invoice));
            if (Name == EmbeddedResourceLoader.GetString(22216)) return NoPayment ? null : (object)GetGrossForPaymentOnInvoice(Payment, Invoice);
            Match = false;
            return null;
        }

        /// <summary>
        /// Net part of a payment: the amount in the invoice's net to gross proportion (all of it
        /// when the invoice's gross total is 0).
        /// </summary>
        public static decimal GetNetForPaymentOnInvoice(CPayment Payment, CInvoiceData Invoice)
        {
            if (Invoice.TotalIncVAT == 0.0M)
                return Payment.Amount;
            return Payment.Amount * Invoice.Total / Invoice.TotalIncVAT;
        }

        /// <summary>
        /// Gross part of a payment: the amount paid.
        /// </summary>
        public static decimal GetGrossForPaymentOnInvoice(CPayment Payment, CInvoiceData Invoice)
        {
            return Payment.Amount;
        }
    }
}
