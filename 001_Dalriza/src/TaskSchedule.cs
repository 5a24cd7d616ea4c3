/*
 * Orders availability ranges that have an optional start and an optional end, and tests a date
 * against one range.
 */
using System;
using System.Data;

public class TaskSchedule : ResourceAvailability, IComparable {
	public TaskSchedule(DataRow row) : base(row) {
	}

	public TaskSchedule(TaskSchedule source) : base(source) {
	}

	/// <summary>
	/// Sorts by start, with a missing start before any set start, then by end, with a missing end
	/// after any set end; an argument that is not a TaskSchedule gives -1.
	/// </summary>
	public int CompareTo(object obj) {
		TaskSchedule other = obj as TaskSchedule;
		if(other != null) {
			int result = 0;
			if(this.HasStartDate) {
				if(other.HasStartDate) {
					result = this.StartDate.CompareTo(other.StartDate);
				}
				else {
					return 1;
				}
			}
			else if(other.HasStartDate) {
				result = -1;
			}
			else {
				result = 0;
			}

			if(result == 0) {
				if(this.HasEndDate) {
					if(other.HasEndDate) {
						result = this.EndDate.CompareTo(other.EndDate);
					}
					else {
						result = -1;
					}
				}
				else if(other.HasEndDate) {
					result = 1;
				}
				else {
					result = 0;
				}
			}
			return result;
		}
		return -1;
	}

	/// <summary>
	/// Returns 1 when the date is before the start, -1 when it is after the end, and 0 inside the
	/// range or on a bound; reverse flips the sign. E.g. a start on day 10 and a date on day 5 give
	/// 1, or -1 with reverse.
	/// </summary>
	public int CompareToDateRange(DateTime date, bool reverse) {
		if(this.HasStartDate && date < this.StartDate) {
			if(!reverse) {
				return 1;
			}
			return -1;
		}
		if(this.HasEndDate && date > this.EndDate) {
			if(!reverse) {
				return -1;
			}
			return 1;
		}
		return 0;
	}

	public virtual bool IsConstrained {
		get {
			return this.HasEndDate;
		}
	}
}
