using System;
using System.Linq;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// A report: title, id, data type, columns, extra filter column, filter column names and
    /// colours. Saved as XML by Save and read back by Load.
    /// </summary>
    public class ReportDefinition
    {
        /// <summary>
        /// Which builder makes the report's rows.
        /// </summary>
        public enum T_REPORT_DATA_TYPE
        {
            RDT_SALES_ORDERS,
            RDT_RECURRING,
            RDT_SALES_ITEMS,
            RDT_QUOTE_ITEMS,
            RDT_ORDER_ITEMS,
            RDT_QUOTATIONS,
            RDT_PURCHASE_ORDERS,
            RDT_PRODUCT_CUSTOMER,
            RDT_CUSTOMER_SUMMARY,
            RDT_CUSTOMERS,
            RDT_AGED_DEBTORS,
            RDT_PRODUCTS,
            RDT_STOCK_VALUE,
            RDT_ORDERED,
            RDT_PRODUCT_PURCHASES,
            RDT_SALES_BY_MONTH,
            RDT_PAYMENTS_BY_MONTH,
            RDT_PAYMENT_SUMMARY,
            RDT_DEBTORS_CREDITORS,
            RDT_ORDERS_BY_MONTH
        }

        private readonly ReportOptions m_Options = new ReportOptions();

        /// <summary>
        /// Empty definition: no title, no columns, default colours.
        /// </summary>
        public ReportDefinition()
        {
            Title = "";
            UniqueID = "";
            Columns = new ReportColumns();
        }

        /// <summary>
        /// Display title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Stable id, shared by a stored report and its default.
        /// </summary>
        public string UniqueID { get; set; }

        /// <summary>
        /// True for the default reports (they cannot be deleted).
        /// </summary>
        public bool StandardReport { get; set; }

        /// <summary>
        /// Selects the builder.
        /// </summary>
        public T_REPORT_DATA_TYPE ReportDataType { get; set; }

        /// <summary>
        /// The column set.
        /// </summary>
        public ReportColumns Columns { get; set; }

        /// <summary>
        /// A filter-only column that is not one of Columns; null when none.
        /// </summary>
        public ReportColumn ExtraFilter { get; set; }

        /// <summary>
        /// True once the default's extra filter and filter names have been merged in.
        /// </summary>
        public bool ExtraPrimaryMerged { get; set; }

        /// <summary>
        /// Colour options.
        /// </summary>
        public ReportOptions Options
        {
            get { return m_Options; }
        }

        /// <summary>
        /// Data name of the primary filter column ("" = none); stored in Columns.
        /// </summary>
        public string PrimaryFilterDataName
        {
            get { return Columns.PrimaryFilterDataName; }
            set { Columns.PrimaryFilterDataName = value; }
        }

        /// <summary>
        /// Data name of the secondary filter column ("" = none); stored in Columns.
        /// </summary>
        public string SecondaryFilterDataName
        {
            get { return Columns.SecondaryFilterDataName; }
            set { Columns.SecondaryFilterDataName = value; }
        }

        /// <summary>
        /// Data name of the tertiary filter column ("" = none); stored in Columns.
        /// </summary>
        public string TertiaryFilterDataName
        {
            get { return Columns.TertiaryFilterDataName; }
            set { Columns.TertiaryFilterDataName = value; }
        }

        /// <summary>
        /// The primary filter column (ExtraFilter or a column of Columns), or null.
        /// </summary>
        public ReportColumn PrimaryFilterColumn
        {
            get { return FilterColumn(PrimaryFilterDataName); }
        }

        /// <summary>
        /// The secondary filter column, or null.
        /// </summary>
        public ReportColumn SecondaryFilterColumn
        {
            get { return FilterColumn(SecondaryFilterDataName); }
        }

        /// <summary>
        /// The tertiary filter column, or null.
        /// </summary>
        public ReportColumn TertiaryFilterColumn
        {
            get { return FilterColumn(TertiaryFilterDataName); }
        }

        /// <summary>
        /// True when a column is sorted or grouped.
        /// </summary>
        public bool SortingNeeded
        {
            get { return Columns.Columns.Any(Column => Column.SortDirection != ReportColumn.T_SORT_DIRECTION.SD_NONE || Column.GroupBy); }
        }

        /// <summary>
        /// True when the report is grouped and every visible column is a group column or a
        /// totalled column: each group is then shown as one summary row.
        /// </summary>
        public bool CollapseGroupIndicated
        {
            get
            {
                return Columns.Columns.Any(Column => Column.GroupBy)
                    && Columns.Columns.All(Column => !Column.Visible || Column.GroupBy || Column.ShowTotal);
            }
        }

        private ReportColumn FilterColumn(string DataName)
        {
            if (string.IsNullOrEmpty(DataName))
                return null;
            if (ExtraFilter != null && ExtraFilter.DataName == DataName)
                return ExtraFilter;
            return Columns.ColumnWithDataName(DataName);
        }

        /// <summary>
        /// Writes the whole definition into the element.
        /// </summary>
        public void Save(CSimpleXmlElement Element)
        {
            Element.SetAttribute("Title", Title);
            Element.SetAttribute("UniqueID", UniqueID);
            Element.SetAttribute("StandardReport", StandardReport);
            Element.SetAttribute("ReportDataType", ReportDataType.ToString());
            Element.SetAttribute("ExtraPrimaryMerged", ExtraPrimaryMerged);
            Options.Save(Element.AddChild("Options"));
            Columns.Save(Element.AddChild("Columns"));
            if (ExtraFilter != null)
                ExtraFilter.Save(Element.AddChild("ExtraFilter"));
        }

        /// <summary>
        /// Reads back what Save wrote; throws on values it cannot read.
        /// </summary>
        public void Load(CSimpleXmlElement Element)
        {
            Title = Element.GetAttribute("Title", "");
            UniqueID = Element.GetAttribute("UniqueID", "");
            StandardReport = Element.GetAttribute("StandardReport", false);
            ReportDataType = (T_REPORT_DATA_TYPE)Enum.Parse(typeof(T_REPORT_DATA_TYPE), Element.GetAttribute("ReportDataType", ReportDataType.ToString()));
            ExtraPrimaryMerged = Element.GetAttribute("ExtraPrimaryMerged", false);
            CSimpleXmlElement Child = Element.FindChild("Options");
            if (Child != null)
                Options.Load(Child);
            Columns = new ReportColumns();
            Child = Element.FindChild("Columns");
            if (Child != null)
                Columns.Load(Child);
            Child = Element.FindChild("ExtraFilter");
            ExtraFilter = null;
            if (Child != null)
            {
                ExtraFilter = new ReportColumn();
                ExtraFilter.Load(Child);
            }
        }

        /// <summary>
        /// A deep copy (saved and loaded again).
        /// </summary>
        public ReportDefinition ClonedReport()
        {
            CSimpleXmlElement Element = new CSimpleXmlElement("OnLineReportDefinition");
            Save(Element);
            ReportDefinition Copy = new ReportDefinition();
            Copy.Load(Element);
            return Copy;
        }

        /// <summary>
        /// Brings a stored report in line with its default: takes the default's data type; keeps
        /// the title, colours and the user's settings, order and filters of the columns the
        /// default still has (their kind, source and default title come from the default); drops
        /// the columns the default no longer has; adds the default's new columns hidden, unsorted
        /// and ungrouped. The extra filter is the default's unless ours has the same data name.
        /// A filter name that no longer names a column becomes the default's.
        /// </summary>
        public void Merge(ReportDefinition Default)
        {
            ReportDataType = Default.ReportDataType;

            ReportColumns Merged = new ReportColumns();
            foreach (ReportColumn Column in Columns.Columns)
            {
                ReportColumn DefaultColumn = Default.Columns.ColumnWithDataName(Column.DataName);
                if (DefaultColumn != null && Merged.ColumnWithDataName(Column.DataName) == null)
                {
                    Column.DataKind = DefaultColumn.DataKind;
                    Column.Source = DefaultColumn.Source;
                    Column.DefaultTitle = DefaultColumn.DefaultTitle;
                    Merged.Columns.Add(Column);
                }
            }
            foreach (ReportColumn DefaultColumn in Default.Columns.Columns)
            {
                if (Merged.ColumnWithDataName(DefaultColumn.DataName) == null)
                {
                    ReportColumn Column = DefaultColumn.Clone();
                    Column.Visible = false;
                    Column.GroupBy = false;
                    Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_NONE;
                    Merged.Columns.Add(Column);
                }
            }
            Merged.PrimaryFilterDataName = PrimaryFilterDataName;
            Merged.SecondaryFilterDataName = SecondaryFilterDataName;
            Merged.TertiaryFilterDataName = TertiaryFilterDataName;
            Columns = Merged;

            if (Default.ExtraFilter == null)
                ExtraFilter = null;
            else if (ExtraFilter == null || ExtraFilter.DataName != Default.ExtraFilter.DataName)
                ExtraFilter = Default.ExtraFilter.Clone();

            if (!string.IsNullOrEmpty(PrimaryFilterDataName) && PrimaryFilterColumn == null)
                PrimaryFilterDataName = Default.PrimaryFilterDataName;
            if (!string.IsNullOrEmpty(SecondaryFilterDataName) && SecondaryFilterColumn == null)
                SecondaryFilterDataName = Default.SecondaryFilterDataName;
            if (!string.IsNullOrEmpty(TertiaryFilterDataName) && TertiaryFilterColumn == null)
                TertiaryFilterDataName = Default.TertiaryFilterDataName;
        }

        /// <summary>
        /// Once only (when this report is not yet merged and the default is): takes the
        /// default's extra filter when this report has none, and each empty filter name from
        /// the default (with the default column's criterion when ours has none). Returns true
        /// when it ran, so the caller saves the report.
        /// </summary>
        public bool MergeExtraPrimary(ReportDefinition Default)
        {
            if (ExtraPrimaryMerged || !Default.ExtraPrimaryMerged)
                return false;

            if (ExtraFilter == null && Default.ExtraFilter != null)
                ExtraFilter = Default.ExtraFilter.Clone();
            if (string.IsNullOrEmpty(PrimaryFilterDataName))
            {
                PrimaryFilterDataName = Default.PrimaryFilterDataName;
                TakeCriterion(PrimaryFilterColumn, Default.PrimaryFilterColumn);
            }
            if (string.IsNullOrEmpty(SecondaryFilterDataName))
            {
                SecondaryFilterDataName = Default.SecondaryFilterDataName;
                TakeCriterion(SecondaryFilterColumn, Default.SecondaryFilterColumn);
            }
            if (string.IsNullOrEmpty(TertiaryFilterDataName))
            {
                TertiaryFilterDataName = Default.TertiaryFilterDataName;
                TakeCriterion(TertiaryFilterColumn, Default.TertiaryFilterColumn);
            }
            ExtraPrimaryMerged = true;
            return true;
        }

        private static void TakeCriterion(ReportColumn Column, ReportColumn DefaultColumn)
        {
            if (Column != null && Column.FilterCriterion == null && DefaultColumn != null && DefaultColumn.FilterCriterion != null)
                Column.FilterCriterion = DefaultColumn.Clone().FilterCriterion;
        }
    }
}
