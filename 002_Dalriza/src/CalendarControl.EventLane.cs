/*
 * One horizontal row of the event layout. Events are added only when they overlap none already in
 * the lane, and the lane records the tallest event height and the top offset assigned after
 * layout.
 */
using System;
using System.Collections;

public partial class CalendarControl {
	protected class EventLane {
		private int index = 0;
		private ArrayList calendarEvents = new ArrayList();
		/// <summary>
		/// Tallest height among the added events. GetMaxEnd returns it, and EventLayout uses it to
		/// space the lanes.
		/// </summary>
		private int heightNeeded = 0;
		private int top = 0;

		public EventLane(int index) {
			this.index = index;
		}

		public void AddEvent(ICalendarEvent appt, int height) {
			calendarEvents.Add(appt);
			this.heightNeeded = Math.Max(height, this.heightNeeded);
		}

		public bool ContainsEvent(ICalendarEvent appt) {
			foreach (ICalendarEvent cmpAppt in this.calendarEvents) {
				// Compares by reference, so a different object for the same event is not found.
				if (cmpAppt == appt) {
					return true;
				}
			}
			return false;
		}

		public bool OverlapsEvent(ICalendarEvent appt) {
			foreach (ICalendarEvent app in this.calendarEvents) {
				if (app.Intersects(appt)) {
					return true;
				}
			}
			return false;
		}

		// Inner Properties ////////////////////////////////////////////////////////////////////////

		public int GetMaxEnd() {
			return this.heightNeeded;
		}

		public int GetTop() {
			return top;
		}

		public void SetTop(int value) {
			this.top = value;
		}
	}
}
