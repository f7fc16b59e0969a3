using System;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Base of every column filter criterion (ReportColumn.FilterCriterion).
    /// </summary>
    public abstract class Filter
    {
        /// <summary>
        /// Kind of a filter: what sort of value it tests.
        /// </summary>
        public enum T_FILTER_KIND
        {
            FILTER_KIND_TEXT,
            FILTER_KIND_INTEGER,
            FILTER_KIND_DECIMAL,
            FK_DATE,
            FT_CONTACT,
            FT_CONTACT_SUPPLIER
        }

        /// <summary>
        /// Kind of the filter; each filter class sets its own in its constructor.
        /// </summary>
        public T_FILTER_KIND Kind { get; set; }

        /// <summary>
        /// True when the value passes the filter. The value is a row's DataForName result:
        /// DateTime, decimal, int, string or bool (never null: DataMatchReportFilter lets null
        /// through).
        /// </summary>
        public abstract bool Matches(object Value);

        /// <summary>
        /// True when Other is the same type of filter with the same kind and settings.
        /// </summary>
        public bool FilterMatches(Filter Other)
        {
            return Other != null && Other.GetType() == GetType() && Other.Kind == Kind && SettingsMatch(Other);
        }

        /// <summary>
        /// True when Other (same type as this) has the same settings.
        /// </summary>
        protected abstract bool SettingsMatch(Filter Other);

        /// <summary>
        /// Writes the filter type, kind and settings into the element.
        /// </summary>
        public virtual void Save(CSimpleXmlElement Element)
        {
            Element.SetAttribute("Type", GetType().Name);
            Element.SetAttribute("Kind", Kind.ToString());
        }

        /// <summary>
        /// Reads the kind and settings back from the element.
        /// </summary>
        public virtual void Load(CSimpleXmlElement Element)
        {
            Kind = (T_FILTER_KIND)Enum.Parse(typeof(T_FILTER_KIND), Element.GetAttribute("Kind", Kind.ToString()));
        }

        /// <summary>
        /// Creates the filter an element saved by Save describes (its "Type" attribute) and loads it.
        /// </summary>
        public static Filter FromElement(CSimpleXmlElement Element)
        {
            Filter New;
            switch (Element.GetAttribute("Type", ""))
            {
                case nameof(FilterDate): New = new FilterDate(); break;
                case nameof(FilterText): New = new FilterText(); break;
                case nameof(FilterDecimal): New = new FilterDecimal(); break;
                case nameof(FilterInt): New = new FilterInt(); break;
                case nameof(FilterPaid): New = new FilterPaid(); break;
                case nameof(FilterContact): New = new FilterContact(T_FILTER_KIND.FT_CONTACT); break;
                default: throw new FormatException("Unknown filter type");
            }
            New.Load(Element);
            return New;
        }

        /// <summary>
        /// The value as a decimal when it is a number; false otherwise.
        /// </summary>
        protected static bool TryGetNumber(object Value, out decimal Number)
        {
            if (Value is decimal || Value is int || Value is long || Value is short || Value is double || Value is float)
            {
                Number = Convert.ToDecimal(Value);
                return true;
            }
            Number = 0.0M;
            return false;
        }
    }
}
