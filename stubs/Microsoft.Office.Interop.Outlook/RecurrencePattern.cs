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

        /// <summary>True while the pattern has no end date.</summary>
        public bool NoEndDate { get { return PatternEndDate == DateTime.MaxValue.Date; } }

        public DateTime PatternEndDate { get; private set; } = DateTime.MaxValue.Date;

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
