using System;
using System.Globalization;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// 'Contains' text criterion: the value's text must contain Contains, ignoring case.
    /// </summary>
    public class FilterText : Filter
    {
        /// <summary>
        /// New text filter that matches everything.
        /// </summary>
        public FilterText()
        {
            Kind = T_FILTER_KIND.FILTER_KIND_TEXT;
            Contains = "";
        }

        /// <summary>
        /// Text to look for; empty matches every value.
        /// </summary>
        public string Contains { get; set; }

        /// <summary>
        /// True when Contains is empty or the value's text contains it (case-insensitive).
        /// </summary>
        public override bool Matches(object Value)
        {
            if (string.IsNullOrEmpty(Contains))
                return true;
            string Text = Convert.ToString(Value, CultureInfo.CurrentCulture) ?? "";
            return Text.IndexOf(Contains, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <inheritdoc/>
        protected override bool SettingsMatch(Filter Other)
        {
            return (Contains ?? "") == (((FilterText)Other).Contains ?? "");
        }

        /// <inheritdoc/>
        public override void Save(CSimpleXmlElement Element)
        {
            base.Save(Element);
            Element.SetAttribute("Contains", Contains);
        }

        /// <inheritdoc/>
        public override void Load(CSimpleXmlElement Element)
        {
            base.Load(Element);
            Contains = Element.GetAttribute("Contains", "");
        }
    }
}
