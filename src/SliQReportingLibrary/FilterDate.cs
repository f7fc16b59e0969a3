using System;
using SliQUtilities;

namespace SliQReportingLibrary
{
    /// <summary>
    /// Date criterion: a condition and, for 'dated on', 'before', 'after' and 'between', one or
    /// two dates. Dates are compared by their date part only.
    /// </summary>
    public class FilterDate : Filter
    {
        /// <summary>
        /// Date condition. The first nine values are FilterDateControl's combo entries in its
        /// order (the combo index is cast to this enum), so they must not move. DC_DOESNT_MATTER
        /// and DC_NONE are other names of 'All dates': the default reports set them on filters the
        /// combo shows. The last three are used only as builders' internal defaults.
        /// </summary>
        public enum T_DATE_CONDITION
        {
            /// <summary>All dates.</summary>
            DATE_CONDITION_ANY = 0,
            /// <summary>All dates (name used for the extra date filters).</summary>
            DC_DOESNT_MATTER = DATE_CONDITION_ANY,
            /// <summary>All dates (name used for the customer and supplier date filters).</summary>
            DC_NONE = DATE_CONDITION_ANY,
            /// <summary>Dated today.</summary>
            DATE_TODAY = 1,
            /// <summary>Dated on ToValue.</summary>
            DATE_ON = 2,
            /// <summary>Dated before ToValue.</summary>
            DATE_BEFORE = 3,
            /// <summary>Dated after ToValue.</summary>
            DATE_AFTER = 4,
            /// <summary>Dated from FromValue to ToValue, both included.</summary>
            DATE_BETWEEN = 5,
            /// <summary>Overdue: dated before today.</summary>
            DATE_OVERDUE = 6,
            /// <summary>Current but unpaid: dated today or later.</summary>
            DATE_CURRENT_UNPAID = 7,
            /// <summary>Any unpaid: every date (the paid test is the paid filter's job).</summary>
            DATE_ANY_UNPAID = 8,
            /// <summary>Up to the report date: dated today or earlier.</summary>
            DATE_NOT_DUE = 9,
            /// <summary>From 1 January of this year to today.</summary>
            T_YEAR_TO_DATE = 10,
            /// <summary>In the current month of the current year.</summary>
            ThisMonth = 11
        }

        /// <summary>
        /// New date filter: all dates, both dates today.
        /// </summary>
        public FilterDate()
        {
            Kind = T_FILTER_KIND.FK_DATE;
            Condition = T_DATE_CONDITION.DATE_CONDITION_ANY;
            FromValue = DateTime.Today;
            ToValue = DateTime.Today;
        }

        /// <summary>
        /// The date condition.
        /// </summary>
        public T_DATE_CONDITION Condition { get; set; }

        /// <summary>
        /// First date of 'dated between'.
        /// </summary>
        public DateTime FromValue { get; set; }

        /// <summary>
        /// Date of 'dated on', 'before' and 'after', last date of 'dated between'.
        /// </summary>
        public DateTime ToValue { get; set; }

        /// <summary>
        /// Sets the condition and both dates at once.
        /// </summary>
        public void SetConditionAndDates(T_DATE_CONDITION Condition, DateTime From, DateTime To)
        {
            this.Condition = Condition;
            FromValue = From;
            ToValue = To;
        }

        /// <summary>
        /// True when the date satisfies the condition (date part only, against the filter's dates
        /// or today's date).
        /// </summary>
        public bool DateMatches(DateTime Date)
        {
            DateTime Day = Date.Date;
            DateTime Today = DateTime.Today;
            switch (Condition)
            {
                case T_DATE_CONDITION.DATE_TODAY:
                    return Day == Today;
                case T_DATE_CONDITION.DATE_ON:
                    return Day == ToValue.Date;
                case T_DATE_CONDITION.DATE_BEFORE:
                    return Day < ToValue.Date;
                case T_DATE_CONDITION.DATE_OVERDUE:
                    return Day < Today;
                case T_DATE_CONDITION.DATE_AFTER:
                    return Day > ToValue.Date;
                case T_DATE_CONDITION.DATE_BETWEEN:
                    return Day >= FromValue.Date && Day <= ToValue.Date;
                case T_DATE_CONDITION.DATE_CURRENT_UNPAID:
                    return Day >= Today;
                case T_DATE_CONDITION.DATE_NOT_DUE:
                    return Day <= Today;
                case T_DATE_CONDITION.T_YEAR_TO_DATE:
                    return Day >= new DateTime(Today.Year, 1, 1) && Day <= Today;
                case T_DATE_CONDITION.ThisMonth:
                    return Day.Year == Today.Year && Day.Month == Today.Month;
                default:
                    // All dates, any unpaid.
                    return true;
            }
        }

        /// <summary>
        /// A DateTime value is tested with DateMatches; any other value passes only 'all dates'.
        /// </summary>
        public override bool Matches(object Value)
        {
            if (Value is DateTime)
                return DateMatches((DateTime)Value);
            return Condition == T_DATE_CONDITION.DATE_CONDITION_ANY;
        }

        /// <inheritdoc/>
        protected override bool SettingsMatch(Filter Other)
        {
            FilterDate OtherDate = (FilterDate)Other;
            return Condition == OtherDate.Condition && FromValue == OtherDate.FromValue && ToValue == OtherDate.ToValue;
        }

        /// <inheritdoc/>
        public override void Save(CSimpleXmlElement Element)
        {
            base.Save(Element);
            Element.SetAttribute("Condition", Condition.ToString());
            Element.SetAttribute("From", FromValue);
            Element.SetAttribute("To", ToValue);
        }

        /// <inheritdoc/>
        public override void Load(CSimpleXmlElement Element)
        {
            base.Load(Element);
            Condition = (T_DATE_CONDITION)Enum.Parse(typeof(T_DATE_CONDITION), Element.GetAttribute("Condition", Condition.ToString()));
            FromValue = Element.GetAttribute("From", FromValue);
            ToValue = Element.GetAttribute("To", ToValue);
        }
    }
}
