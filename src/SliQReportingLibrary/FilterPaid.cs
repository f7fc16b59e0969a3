using System;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Paid / unpaid criterion over a yes/no (bool) value.
    /// </summary>
    public class FilterPaid : Filter
    {
        /// <summary>
        /// Paid condition.
        /// </summary>
        public enum T_PAID_CONDITION
        {
            /// <summary>Paid and unpaid rows.</summary>
            PAID_CONDITION_ANY,
            /// <summary>Paid and unpaid rows (name used by the default reports).</summary>
            PC_DOESNT_MATTER,
            /// <summary>Paid rows only.</summary>
            PC_PAID,
            /// <summary>Unpaid rows only.</summary>
            PC_UNPAID
        }

        /// <summary>
        /// New paid filter that matches everything.
        /// </summary>
        public FilterPaid()
        {
            Kind = T_FILTER_KIND.FILTER_KIND_TEXT;
            Condition = T_PAID_CONDITION.PAID_CONDITION_ANY;
        }

        /// <summary>
        /// The paid condition.
        /// </summary>
        public T_PAID_CONDITION Condition { get; set; }

        /// <summary>
        /// PC_PAID passes true, PC_UNPAID passes false, the others pass everything.
        /// </summary>
        public override bool Matches(object Value)
        {
            switch (Condition)
            {
                case T_PAID_CONDITION.PC_PAID:
                    return Value is bool && (bool)Value;
                case T_PAID_CONDITION.PC_UNPAID:
                    return Value is bool && !(bool)Value;
                default:
                    return true;
            }
        }

        /// <inheritdoc/>
        protected override bool SettingsMatch(Filter Other)
        {
            return Condition == ((FilterPaid)Other).Condition;
        }

        /// <inheritdoc/>
        public override void Save(CSimpleXmlElement Element)
        {
            base.Save(Element);
            Element.SetAttribute("Condition", Condition.ToString());
        }

        /// <inheritdoc/>
        public override void Load(CSimpleXmlElement Element)
        {
            base.Load(Element);
            Condition = (T_PAID_CONDITION)Enum.Parse(typeof(T_PAID_CONDITION), Element.GetAttribute("Condition", Condition.ToString()));
        }
    }
}
