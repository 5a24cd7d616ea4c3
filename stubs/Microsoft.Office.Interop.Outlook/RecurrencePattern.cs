// Stand-in for Microsoft.Office.Interop.Outlook.RecurrencePattern, Exceptions and Exception (mail client interop, not in the tree):
// the recurrence of an appointment of the in-memory store and its list of changed or deleted occurrences.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public class RecurrencePattern
    {
        private readonly AppointmentItem item;

        internal RecurrencePattern(AppointmentItem item)
        {
            this.item = item;
            Exceptions = new Exceptions();
        }

        /// <summary>Sets the start time of every occurrence (the appointment's start keeps its date).</summary>
        public DateTime StartTime
        {
            set
            {
                TimeSpan length = item.End - item.Start;
                item.Start = item.Start.Date + value.TimeOfDay;
                item.End = item.Start + length;
            }
        }

        /// <summary>Sets the end time of every occurrence.</summary>
        public DateTime EndTime
        {
            set
            {
                DateTime end = item.Start.Date + value.TimeOfDay;
                item.End = end < item.Start ? end.AddDays(1) : end;
            }
        }

        /// <summary>True while the pattern has no end date; setting it true removes the end.</summary>
        public bool NoEndDate
        {
            get { return PatternEndDate == DateTime.MaxValue.Date && Occurrences == 0; }
            set { if (value) { PatternEndDate = DateTime.MaxValue.Date; Occurrences = 0; } }
        }

        public DateTime PatternEndDate { get; set; } = DateTime.MaxValue.Date;

        /// <summary>The first day of the series (the appointment's start day until set).</summary>
        public DateTime PatternStartDate
        {
            get { return patternStart ?? item.Start.Date; }
            set { patternStart = value.Date; }
        }

        private DateTime? patternStart;

        public OlRecurrenceType RecurrenceType { get; set; } = OlRecurrenceType.olRecursWeekly;

        /// <summary>The step in days, weeks, months (for the yearly kinds: 12 per year).</summary>
        public int Interval { get; set; } = 1;

        public OlDaysOfWeek DayOfWeekMask { get; set; }

        public int DayOfMonth { get; set; }

        /// <summary>Which week of the month (1 to 5, 5 the last) for the Nth kinds.</summary>
        public int Instance { get; set; }

        public int MonthOfYear { get; set; }

        /// <summary>The number of occurrences when the series ends after a count (0: it does not).</summary>
        public int Occurrences { get; set; }

        public Exceptions Exceptions { get; private set; }
    }

    public class Exceptions : IEnumerable
    {
        internal readonly List<Exception> List = new List<Exception>();

        internal Exceptions() { }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>A changed or deleted occurrence of a recurring appointment.</summary>
    public class Exception
    {
        internal Exception(DateTime originalDate, AppointmentItem item, bool deleted)
        {
            OriginalDate = originalDate;
            AppointmentItem = item;
            Deleted = deleted;
        }

        public DateTime OriginalDate { get; private set; }

        public AppointmentItem AppointmentItem { get; private set; }

        public bool Deleted { get; private set; }
    }
}
