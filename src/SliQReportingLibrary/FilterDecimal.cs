using System;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Decimal comparison criterion.
    /// </summary>
    public class FilterDecimal : Filter
    {
        /// <summary>
        /// Decimal comparison condition.
        /// </summary>
        public enum T_DECIMAL_CONDITION
        {
            /// <summary>Every value.</summary>
            DECIMAL_CONDITION_ANY,
            /// <summary>Values strictly greater than Value.</summary>
            DC_GREATER_THAN
        }

        /// <summary>
        /// New decimal filter that matches everything.
        /// </summary>
        public FilterDecimal()
        {
            Kind = T_FILTER_KIND.FILTER_KIND_DECIMAL;
            Condition = T_DECIMAL_CONDITION.DECIMAL_CONDITION_ANY;
        }

        /// <summary>
        /// The comparison.
        /// </summary>
        public T_DECIMAL_CONDITION Condition { get; set; }

        /// <summary>
        /// The value compared with.
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// ANY matches every value; GREATER_THAN only numbers strictly greater than Value.
        /// </summary>
        public override bool Matches(object Value)
        {
            if (Condition == T_DECIMAL_CONDITION.DECIMAL_CONDITION_ANY)
                return true;
            decimal Number;
            return TryGetNumber(Value, out Number) && Number > this.Value;
        }

        /// <inheritdoc/>
        protected override bool SettingsMatch(Filter Other)
        {
            FilterDecimal OtherDecimal = (FilterDecimal)Other;
            return Condition == OtherDecimal.Condition && Value == OtherDecimal.Value;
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
            Condition = (T_DECIMAL_CONDITION)Enum.Parse(typeof(T_DECIMAL_CONDITION), Element.GetAttribute("Condition", Condition.ToString()));
            Value = Element.GetAttribute("Value", 0.0M);
        }
    }
}
