using System;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Integer comparison criterion.
    /// </summary>
    public class FilterInt : Filter
    {
        /// <summary>
        /// Integer comparison condition.
        /// </summary>
        public enum T_INT_CONDITION
        {
            /// <summary>Every value.</summary>
            INT_CONDITION_ANY,
            /// <summary>Values strictly greater than Value.</summary>
            IC_GREATER_THAN
        }

        /// <summary>
        /// New integer filter that matches everything.
        /// </summary>
        public FilterInt()
        {
            Kind = T_FILTER_KIND.FILTER_KIND_INTEGER;
            Condition = T_INT_CONDITION.INT_CONDITION_ANY;
        }

        /// <summary>
        /// The comparison.
        /// </summary>
        public T_INT_CONDITION Condition { get; set; }

        /// <summary>
        /// The value compared with.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// ANY matches every value; GREATER_THAN only numbers strictly greater than Value.
        /// </summary>
        public override bool Matches(object Value)
        {
            if (Condition == T_INT_CONDITION.INT_CONDITION_ANY)
                return true;
            decimal Number;
            return TryGetNumber(Value, out Number) && Number > this.Value;
        }

        /// <inheritdoc/>
        protected override bool SettingsMatch(Filter Other)
        {
            FilterInt OtherInt = (FilterInt)Other;
            return Condition == OtherInt.Condition && Value == OtherInt.Value;
        }

        /// <inheritdoc/>
        public override void Save(CSimpleXmlElement Element)
        {
            base.Save(Element);
            Element.SetAttribute("Condition", Condition.ToString());
            Element.SetAttribute("Value", Value);
        }

        /// <inheritdoc/>
        public override void Load(CSimpleXmlElement Element)
        {
            base.Load(Element);
            Condition = (T_INT_CONDITION)Enum.Parse(typeof(T_INT_CONDITION), Element.GetAttribute("Condition", Condition.ToString()));
            Value = Element.GetAttribute("Value", 0);
        }
    }
}
