/*
 * Exposes one month's order totals to the report engine as a row of named column values. Both date
 * columns come from the same month start: the month column uses the start of that month and the
 * year column the start of its year. The string and object lookups recognise the same five names.
 * The string forms are formatted for display, while the object forms return the values
 * unformatted.
 */
using System.Text;

using SliQReportingLibrary;
using SliQDataInterface;
using SliQUtilities;
using ReportLookups;

namespace WeltaNo
{
  public sealed class MonthlyOrderReportColumnData : InterfaceReportColumnData
  {
    private OrdersInMonth FData;
    private CDataAccess Fda;

    public MonthlyOrderReportColumnData(CDataAccess DataAccess, OrdersInMonth Data)
    {
      Fda = DataAccess;
      FData = Data;
    }

    public string VisualRepresentationOfTotal(string DataName,
                                              ReportColumn.T_DATA_KIND DataKind,
                                              decimal Value)
    {
      // Totals follow the same data-kind rules as the customer statement rows: truncated int, up
      // to five decimal places for discounts, otherwise currency.
      if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
      {
        return ((int)Value).ToString();
      }
      else if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
      {
        return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value);
      }
      else
      {
        return Fda.ControlData.CurrencySymbol + NumericConversions.FormattedDecimalToStringInt2DP(Value);
      }
    }//VisualRepresentationOfTotal

    public string VisualRepresentationOfData(string Name)
    {
      if (FData != null)
      {
        switch (Name)
        {
          case DataDictionary.REPORT_MONTH:
            // REPORT_MONTH and REPORT_YEAR both come from MonthStart. The year is normalised to
            // its start, so every month in a year gives the same year value.
            return InvoiceLookup.StartOfMonth(FData.MonthStart).ToString(Strings.DISPLAY_MONTH);

          case DataDictionary.REPORT_YEAR:
            return InvoiceLookup.StartOfYear(FData.MonthStart).ToString(Strings.DISPLAY_YEAR);

          case DataDictionary.TAX:
            // Row money values are shown to two decimal places without the currency symbol that
            // VisualRepresentationOfTotal adds to totals.
            return NumericConversions.FormattedDecimalToStringInt2DP(FData.Tax);

          case DataDictionary.NET:
            return NumericConversions.FormattedDecimalToStringInt2DP(FData.Net);

          case DataDictionary.GROSS:
            return NumericConversions.FormattedDecimalToStringInt2DP(FData.Gross);

        }
      }

      // A null record or an unrecognised name gives an empty string.
      return "";
    }//VisualRepresentationOfData

    public object DataForName(string Name)
    {
      if (FData != null)
      {
        switch (Name)
        {
          case DataDictionary.REPORT_MONTH:
            return InvoiceLookup.StartOfMonth(FData.MonthStart);

          case DataDictionary.REPORT_YEAR:
            return InvoiceLookup.StartOfYear(FData.MonthStart);

          case DataDictionary.TAX:
            return FData.Tax;

          case DataDictionary.NET:
            return FData.Net;

          case DataDictionary.GROSS:
            return FData.Gross;

        }
      }

      // A null record or an unrecognised name gives null.
      return null;
    }//DataForName
  }
}
