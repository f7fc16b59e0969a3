using System;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// One report column: title, the data name asked of the rows, kind, source, sort, grouping,
    /// width, visibility, total and filter criterion. Also the type of ReportDefinition.ExtraFilter.
    /// </summary>
    public class ReportColumn
    {
        /// <summary>
        /// Kind of the column's data: decides the total format and the default filter.
        /// </summary>
        public enum T_DATA_KIND
        {
            DK_TEXT,
            DK_INT,
            DK_DISCOUNT,
            DK_DECIMAL,
            DK_FLOAT,
            DK_DATE,
            DATA_KIND_CONTACT,
            DK_PAID
        }

        /// <summary>
        /// Sort direction of a column.
        /// </summary>
        public enum T_SORT_DIRECTION
        {
            SD_NONE,
            SD_ASCENDING,
            SD_DESCENDING
        }

        /// <summary>
        /// Where a column's data comes from.
        /// </summary>
        public enum T_SOURCE
        {
            SRC_INVOICE,
            SRC_INVOICE_ITEM,
            SRC_QUOTE_DATE,
            SRC_ORDER,
            SRC_ORDER_SC,
            SRC_PAYMENT,
            SRC_PAID_IN,
            SRC_MONTHLY,
            SRC_COLLECTED
        }

        /// <summary>
        /// Empty visible text column (used for ReportDefinition.ExtraFilter).
        /// </summary>
        public ReportColumn()
            : this("", "", "", T_SORT_DIRECTION.SD_NONE, false, 0.2f, T_DATA_KIND.DK_TEXT, T_SOURCE.SRC_INVOICE, true)
        {
        }

        /// <summary>
        /// New column. ShowTotal starts true for DK_DECIMAL (money) columns, false otherwise.
        /// </summary>
        public ReportColumn(string Title, string DefaultTitle, string DataName, T_SORT_DIRECTION SortDirection, bool GroupBy,
            float PreferredProportionalWidth, T_DATA_KIND DataKind, T_SOURCE Source, bool Visible)
        {
            this.Title = Title;
            this.DefaultTitle = DefaultTitle;
            this.DataName = DataName;
            this.SortDirection = SortDirection;
            this.GroupBy = GroupBy;
            this.PreferredProportionalWidth = PreferredProportionalWidth;
            this.DataKind = DataKind;
            this.Source = Source;
            this.Visible = Visible;
            ShowTotal = DataKind == T_DATA_KIND.DK_DECIMAL;
        }

        /// <summary>
        /// Column title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The title the column was created with.
        /// </summary>
        public string DefaultTitle { get; set; }

        /// <summary>
        /// Name passed to the rows' VisualRepresentationOfData and DataForName.
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// Data kind.
        /// </summary>
        public T_DATA_KIND DataKind { get; set; }

        /// <summary>
        /// Data source.
        /// </summary>
        public T_SOURCE Source { get; set; }

        /// <summary>
        /// Sort direction.
        /// </summary>
        public T_SORT_DIRECTION SortDirection { get; set; }

        /// <summary>
        /// Rows are grouped by this column.
        /// </summary>
        public bool GroupBy { get; set; }

        /// <summary>
        /// Column shown.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Column gets group and report totals.
        /// </summary>
        public bool ShowTotal { get; set; }

        /// <summary>
        /// Width as a fraction of the report width.
        /// </summary>
        public float PreferredProportionalWidth { get; set; }

        /// <summary>
        /// The column's filter; null when not filtered.
        /// </summary>
        public Filter FilterCriterion { get; set; }

        /// <summary>
        /// Sets FilterCriterion to a new filter that fits DataKind.
        /// </summary>
        public void CreateDefaultFilterCriterion()
        {
            switch (DataKind)
            {
                case T_DATA_KIND.DK_INT:
                    FilterCriterion = new FilterInt();
                    break;
                case T_DATA_KIND.DK_DECIMAL:
                case T_DATA_KIND.DK_FLOAT:
                case T_DATA_KIND.DK_DISCOUNT:
                    FilterCriterion = new FilterDecimal();
                    break;
                case T_DATA_KIND.DK_DATE:
                    FilterCriterion = new FilterDate();
                    break;
                case T_DATA_KIND.DK_PAID:
                    FilterCriterion = new FilterPaid();
                    break;
                case T_DATA_KIND.DATA_KIND_CONTACT:
                    FilterCriterion = new FilterContact(Filter.T_FILTER_KIND.FT_CONTACT);
                    break;
                default:
                    FilterCriterion = new FilterText();
                    break;
            }
        }

        /// <summary>
        /// The title (combo boxes list columns by it).
        /// </summary>
        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Writes every property, and the filter criterion as a child "Filter" element.
        /// </summary>
        public void Save(CSimpleXmlElement Element)
        {
            Element.SetAttribute("Title", Title);
            Element.SetAttribute("DefaultTitle", DefaultTitle);
            Element.SetAttribute("DataName", DataName);
            Element.SetAttribute("DataKind", DataKind.ToString());
            Element.SetAttribute("Source", Source.ToString());
            Element.SetAttribute("SortDirection", SortDirection.ToString());
            Element.SetAttribute("GroupBy", GroupBy);
            Element.SetAttribute("Visible", Visible);
            Element.SetAttribute("ShowTotal", ShowTotal);
            Element.SetAttribute("Width", PreferredProportionalWidth);
            if (FilterCriterion != null)
                FilterCriterion.Save(Element.AddChild("Filter"));
        }

        /// <summary>
        /// Reads back what Save wrote.
        /// </summary>
        public void Load(CSimpleXmlElement Element)
        {
            Title = Element.GetAttribute("Title", "");
            DefaultTitle = Element.GetAttribute("DefaultTitle", "");
            DataName = Element.GetAttribute("DataName", "");
            DataKind = (T_DATA_KIND)Enum.Parse(typeof(T_DATA_KIND), Element.GetAttribute("DataKind", DataKind.ToString()));
            Source = (T_SOURCE)Enum.Parse(typeof(T_SOURCE), Element.GetAttribute("Source", Source.ToString()));
            SortDirection = (T_SORT_DIRECTION)Enum.Parse(typeof(T_SORT_DIRECTION), Element.GetAttribute("SortDirection", SortDirection.ToString()));
            GroupBy = Element.GetAttribute("GroupBy", false);
            Visible = Element.GetAttribute("Visible", true);
            ShowTotal = Element.GetAttribute("ShowTotal", false);
            PreferredProportionalWidth = Element.GetAttribute("Width", PreferredProportionalWidth);
            CSimpleXmlElement FilterElement = Element.FindChild("Filter");
            FilterCriterion = FilterElement == null ? null : Filter.FromElement(FilterElement);
        }

        /// <summary>
        /// A deep copy.
        /// </summary>
        internal ReportColumn Clone()
        {
            CSimpleXmlElement Element = new CSimpleXmlElement("Column");
            Save(Element);
            ReportColumn Copy = new ReportColumn();
            Copy.Load(Element);
            return Copy;
        }
    }
}
