using System;
using System.Collections.Generic;
using System.Linq;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Criterion 'company name is one of the selected contacts' (customers or suppliers by Kind).
    /// </summary>
    public class FilterContact : Filter
    {
        /// <summary>
        /// New contact filter of kind FT_CONTACT (customers) or FT_CONTACT_SUPPLIER (suppliers),
        /// with no contacts selected.
        /// </summary>
        public FilterContact(T_FILTER_KIND Kind)
        {
            this.Kind = Kind;
            Contacts = new List<string>();
        }

        /// <summary>
        /// Selected company names; null or empty means every contact.
        /// </summary>
        public List<string> Contacts { get; set; }

        /// <summary>
        /// True when no contact is selected or the value is one of the selected names.
        /// </summary>
        public override bool Matches(object Value)
        {
            if (Contacts == null || Contacts.Count == 0)
                return true;
            return Contacts.Contains(Convert.ToString(Value));
        }

        /// <summary>
        /// Label text: "(No Filter)" when nothing is selected, else the names joined by commas.
        /// </summary>
        public override string ToString()
        {
            if (Contacts == null || Contacts.Count == 0)
                return "(No Filter)";
            return string.Join(", ", Contacts);
        }

        /// <inheritdoc/>
        protected override bool SettingsMatch(Filter Other)
        {
            IEnumerable<string> Mine = Contacts ?? new List<string>();
            IEnumerable<string> Theirs = ((FilterContact)Other).Contacts ?? new List<string>();
            return Mine.SequenceEqual(Theirs);
        }

        /// <inheritdoc/>
        public override void Save(CSimpleXmlElement Element)
        {
            base.Save(Element);
            if (Contacts != null)
            {
                foreach (string Contact in Contacts)
                    Element.AddChild("Contact").SetAttribute("Name", Contact);
            }
        }

        /// <inheritdoc/>
        public override void Load(CSimpleXmlElement Element)
        {
            base.Load(Element);
            Contacts = new List<string>();
            foreach (CSimpleXmlElement Contact in Element.FindChildren("Contact"))
                Contacts.Add(Contact.GetAttribute("Name", ""));
        }
    }
}
