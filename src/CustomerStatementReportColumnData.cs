/*
 * Exposes one customer status record to the report engine as a row of named column values. Each
 * name is tried first against the customer status fields and then against the customer name keys,
 * and the first lookup that reports success supplies the value. Totals are formatted from the
 * column's data kind rather than from the record.
 */
using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
  public sealed class CustomerStatementReportColumnData : InterfaceReportColumnData
  {
    private CCustomerStatus FData;
    private CDataAccess Fda;

    public CustomerStatementReportColumnData(CDataAccess DataAccess,CCustomerStatus Data)
    {
      Fda = DataAccess;
      FData = Data;
    }

    public string VisualRepresentationOfTotal(string DataName, ReportColumn.T_DATA_KIND DataKind, decimal Value)
    {
      if (DataKind == ReportColumn.T_DATA_KIND.DK_INT)
      {
        // The explicit decimal-to-int cast truncates toward zero, so 12.9 shows as "12", and it
        // throws OverflowException outside the int range.
        return ((int)Value).ToString();
      }
      else if (DataKind == ReportColumn.T_DATA_KIND.DK_DISCOUNT)
      {
        return NumericConversions.FormattedDecimalToStringIntBetween0And5DP(Value);
      }
      else
      {
        // Any kind other than int or discount is treated as money and gets the currency symbol
        // prefixed.
        return Fda.ControlData.CurrencySymbol + NumericConversions.FormattedDecimalToStringInt2DP(Value);
      }
    }//VisualRepresentationOfTotal


    public string VisualRepresentationOfData(string Name)
    {
      if (FData != null)
      {
        bool ok;
        // The status lookup runs first, so a name it recognises wins over a customer name key with
        // the same name.
        string s = CustomerStatusFieldLookup.VisualRepresentationOfData(Fda, Name, FData, out ok);
        if (ok)
          return s;
        s = CustomerNameKeys.Data(Fda, Name, FData.Customer, out ok);
        if (ok)
          return s;
      }
      // A null record or a name neither lookup recognises yields an empty string; DataForName
      // returns null in the same cases.
      return "";
    }//VisualRepresentationOfData


    public object DataForName(string Name)
    {
      if (FData != null)
      {
        bool ok;
        object s = CustomerStatusFieldLookup.DataForName(Fda, Name, FData, out ok);
        if (ok)
          return s;
        s = CustomerNameKeys.Object(Fda, Name, FData.Customer, out ok);
        if (ok)
          return s;
      }
      return null;
    }//DataForName
  }//CustomerStatementReportColumnData
}
