/*
 * Assigns each visible event to a lane so that the events within a lane never intersect, then
 * stacks the lanes vertically. LayoutEvents rebuilds everything from the host's visibleEvents on
 * each call, so it must run after RebuildLayout has refreshed that list. GetEventTop and
 * GetTotalHeight only read the last result.
 */
using System;
using System.Collections;

public partial class CalendarControl {
	protected class EventLayout {
		private CalendarControl parentControl;
		private ArrayList typeList = new ArrayList();

		public EventLayout(CalendarControl hostObj) {
			this.parentControl = hostObj;
		}

		public void LayoutEvents() {
			this.typeList.Clear();
			ArrayList allCalendarEvents = new ArrayList(this.parentControl.visibleEvents);
			ArrayList selectedAppointments;
			bool drawDragItems;
			bool drawOriginalItems;

			// During a drag, the drag handler's flags decide whether the originals stay and
			// whether the dragged copies are added. Originals are matched by id. Copies go to the
			// position found by BinarySearch, which relies on the list being sorted as
			// SortEventList leaves it; a negative result is the complement of the insertion point.
			if (this.parentControl.IsDragInProgress()) {
				selectedAppointments = this.parentControl.dragHandler.GetDragEventUIs();
				drawDragItems = this.parentControl.dragHandler.DrawDragEvent;
				drawOriginalItems = this.parentControl.dragHandler.DrawOriginalEvent;

				foreach (CalendarEventUI objUI in selectedAppointments) {
					if (!drawOriginalItems) {
						foreach (ICalendarEvent appt in allCalendarEvents) {
							if (appt.MatchesId(objUI.Event)) {
								allCalendarEvents.Remove(appt);
								break;
							}
						}
					}
					if (drawDragItems) {
						int index = allCalendarEvents.BinarySearch(objUI.Event);
						if (index >= 0) {
							allCalendarEvents.Insert(index, objUI.Event);
						} else {
							allCalendarEvents.Insert(~index, objUI.Event);
						}
					}
				}
			}

			// First fit: each event joins the first lane it does not overlap, and a new lane is
			// made only when every lane clashes. Example: if A and C do not intersect but B
			// intersects both, the order A, B, C gives lane 0 {A, C} and lane 1 {B}.
			foreach (ICalendarEvent appt in allCalendarEvents) {
				if (this.parentControl.IsCalendarEventVisible(appt)) {
					bool found = false;
					foreach (EventLane list in this.typeList) {
						if (!list.OverlapsEvent(appt)) {
							list.AddEvent(appt, this.parentControl.CalendarEventHeight(appt));
							found = true;
							break;
						}
					}
					if (!found) {
						EventLane newList = new EventLane(this.typeList.Count);
						this.typeList.Add(newList);
						newList.AddEvent(appt, this.parentControl.CalendarEventHeight(appt));
					}
				}
			}

			// Lanes are separated by the day-header height. With that height at 4 and lane heights
			// of 20 and 25, the tops are 4 and 4 + 20 + 4 = 28.
			int startRowsAt = this.parentControl.GetDayHeaderHeight();
			int top = startRowsAt;
			foreach (EventLane list in this.typeList) {
				list.SetTop(top);
				top += list.GetMaxEnd() + startRowsAt;
			}
		}

		/// <summary>
		/// Bottom of the last lane plus one more gap, or 0 with no lanes. For the example above: 28
		/// + 25 + 4 = 57.
		/// </summary>
		public int GetTotalHeight() {
			if (typeList.Count > 0) {
				EventLane eventsList = this.GetLane(typeList.Count - 1);
				return eventsList.GetTop() + eventsList.GetMaxEnd() + parentControl.GetDayHeaderHeight();
			}
			return 0;
		}

		public int GetEventTop(ICalendarEvent appt) {
			foreach (EventLane list in this.typeList) {
				if (list.ContainsEvent(appt)) {
					return list.GetTop();
				}
			}
			// An event that is in no lane falls back to the top of the first lane.
			return this.parentControl.GetDayHeaderHeight();
		}

		public EventLane GetLane(int index) {
			return (EventLane) typeList[index];
		}

		// Inner Properties ////////////////////////////////////////////////////////////////////////

		public int GetLaneCount() {
			return typeList.Count;
		}
	}
}
