/*
 * Adds resource behaviour on top of ResourceRecord: unique trimmed names, unit and effectiveness
 * values that cannot go below zero, weekday work hours stored as raw values and read as Duration
 * objects, and lookups of the next date with work time. The ResourceName setter calls
 * CheckUniqueResourceName, which queries the database's resource table, so a rename can throw
 * before anything is stored. HasAvailableFutureWorkEffort and GetNextAvailableFutureWorkDate both
 * read the weekday hours. Overhead is a second view of MaxUnits on a 10000 scale.
 */
using System;
using System.Collections;
using System.Data;
using Dalriza.Record;

public partial class Resource2 : ResourceRecord {
	public Resource2(PlannerDatabase database) : base(database) {
	}

	public Resource2(Resource2 source) : base(source) {
	}

	public Resource2(DataRow row) : base(row) {
	}

	/// <summary>
	/// Reads the same column key that CheckUniqueResourceName filters on; the as cast gives null
	/// when the cell holds DBNull or any value that is not a string.
	/// </summary>
	public static string GetColumnValueOrNull(DataRow row) {
		return row[StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?")] as string;
	}

	/// <summary>
	/// When a calendar is given, its GetWorkHours result for the date replaces the incoming hours
	/// before both extra amounts are added; with a null calendar the passed hours are used as they
	/// are.
	/// </summary>
	public Duration AddWorkHours(DateTime date, ResourceItem calendar, Duration hours, int firstHours, int secondHours) {
		if(calendar != null) {
			hours = calendar.GetWorkHours(date, hours);
		}
		hours.Add(firstHours);
		hours.Add(secondHours);
		return hours;
	}

	/// <summary>
	/// Returns false at or past the last representable day, when MaxUnits or Effectiveness is zero
	/// or below, or when no weekday has work time; apart from the first check, the date is not
	/// used.
	/// </summary>
	public virtual bool HasAvailableFutureWorkEffort(DateTime date) {
		if(date >= DateTime.MaxValue.Date) {
			return false;
		}

		if(this.MaxUnits <= 0 || this.Effectiveness <= 0) {
			return false;
		}

		return this.MondayHours.HasWorkTime()
			|| this.TuesdayHours.HasWorkTime()
			|| this.WednesdayHours.HasWorkTime()
			|| this.ThursdayHours.HasWorkTime()
			|| this.FridayHours.HasWorkTime()
			|| this.SaturdayHours.HasWorkTime()
			|| this.SundayHours.HasWorkTime();
	}

	/// <summary>
	/// Steps forward at least one day, then up to six more days until it reaches a weekday with
	/// work time; if none of the seven has work time, the result is eight days after the input.
	/// AdjustDate as shown returns its argument, so the comparison succeeds and the first date
	/// found is returned.
	/// </summary>
	public virtual DateTime GetNextAvailableFutureWorkDate(DateTime date) {
		DateTime lastDate = DateTime.MaxValue.Date;
		while(date < lastDate) {
			date = date.AddDays(1d).Date;

			for(int day = 0; day < 7; day++) {
				if(this.GetWorkHours(date.DayOfWeek).HasWorkTime()) {
					break;
				}
				date = date.AddDays(1d);
			}

			DateTime adjusted = this.AdjustDate(date);
			if(adjusted == date) {
				return date;
			}
		}
		return date;
	}

	public DateTime AdjustDate(DateTime date) {
		return date;
	}

	/// <summary>
	/// A null database or a null or empty name counts as unique. Otherwise every resource with this
	/// name is fetched; a match with a different ResourceId throws, while a match on this record's
	/// own id is ignored, so saving an unchanged name passes. The method only returns true and
	/// reports failure by throwing.
	/// </summary>
	public virtual bool CheckUniqueResourceName(string name) {
		if(this.Database != null && name != null && name.Length > 0) {
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?"), RecordFilterOperator.Equal, name);

			ArrayList matches = this.Database.Resources.RecordTable.Select(criteria);
			if(matches.Count > 0) {
				foreach(Resource2 resource in matches) {
					if(!resource.ResourceId.Equals(this.ResourceId)) {
						throw new ReviewItemListView(string.Format(StringDecoder.DecodeString(""), name), string.Format(StringDecoder.DecodeString(""), name));
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Creates, names after the resource and attaches a calendar only when none is set, then stores
	/// it on Calendar so later calls return the same object.
	/// </summary>
	public ResourceItem GetOrCreateCalendar() {
		ResourceItem calendar = this.Calendar;
		if(calendar == null) {
			calendar = new ResourceItem(this.Database);
			calendar.Name = this.ResourceName;
			calendar.Attach();
			this.Calendar = calendar;
		}
		return calendar;
	}

	/// <summary>
	/// Null criteria select every resource; the names are sorted with the default comparer of
	/// ArrayList.Sort.
	/// </summary>
	public static ArrayList GetResourceNames(ViewContext context) {
		ArrayList names = new ArrayList();
		ArrayList resources = context.GetDatabase().Resources.RecordTable.Select((RecordSelectCriteria)null);
		foreach(Resource2 resource in resources) {
			names.Add(resource.ResourceName);
		}
		names.Sort();
		return names;
	}

	public override string ResourceName {
		get {
			return base.ResourceName;
		}
		set {
			// Trimming comes before the uniqueness check, so names that differ only in surrounding
			// spaces count as equal; a duplicate throws before base.ResourceName changes, and a
			// null value throws on Trim.
			string name = value.Trim();
			this.CheckUniqueResourceName(name);
			base.ResourceName = name;
		}
	}

	public override int MaxUnits {
		get {
			return base.MaxUnits;
		}
		set {
			// Negative input is stored as 0, e.g. -5 becomes 0.
			base.MaxUnits = Math.Max(0, value);
		}
	}

	public override int Effectiveness {
		get {
			return base.Effectiveness;
		}
		set {
			base.Effectiveness = Math.Max(0, value);
		}
	}

	/// <summary>
	/// Each weekday property wraps the stored raw value in a new Duration on read and stores
	/// value.RecordTypeId() on write.
	/// </summary>
	public Duration MondayHours {
		get {
			return new Duration(this.WorkHoursMonday);
		}
		set {
			this.WorkHoursMonday = value.RecordTypeId();
		}
	}

	public Duration TuesdayHours {
		get {
			return new Duration(this.WorkHoursTuesday);
		}
		set {
			this.WorkHoursTuesday = value.RecordTypeId();
		}
	}

	public Duration WednesdayHours {
		get {
			return new Duration(this.WorkHoursWednesday);
		}
		set {
			this.WorkHoursWednesday = value.RecordTypeId();
		}
	}

	public Duration ThursdayHours {
		get {
			return new Duration(this.WorkHoursThursday);
		}
		set {
			this.WorkHoursThursday = value.RecordTypeId();
		}
	}

	public Duration FridayHours {
		get {
			return new Duration(this.WorkHoursFriday);
		}
		set {
			this.WorkHoursFriday = value.RecordTypeId();
		}
	}

	public Duration SaturdayHours {
		get {
			return new Duration(this.WorkHoursSaturday);
		}
		set {
			this.WorkHoursSaturday = value.RecordTypeId();
		}
	}

	public Duration SundayHours {
		get {
			return new Duration(this.WorkHoursSunday);
		}
		set {
			this.WorkHoursSunday = value.RecordTypeId();
		}
	}

	[RecurringCalendarEvent("ContactFullName")]
	public virtual string ContactFullName {
		get {
			Contact contact = this.Contact;
			if(contact != null) {
				return contact.FullNameLastFirst;
			}
			// With no linked contact, a formatted fallback text is returned instead of a name.
			return TextFormatter.Format(StringDecoder.DecodeString("\u0008?)5/(9?\u001E;.;\u0005\u00145\u001954.;9."), StringDecoder.DecodeString("\u001454?"));
		}
	}

	/// <summary>
	/// Overhead and MaxUnits add up to 10000: setting Overhead to 2500 stores MaxUnits 7500, and an
	/// Overhead above 10000 gives a negative result that the MaxUnits setter stores as 0.
	/// </summary>
	public virtual int Overhead {
		get {
			return 10000 - this.MaxUnits;
		}
		set {
			this.MaxUnits = 10000 - value;
		}
	}

	public class ResourceRecords : ResourceRecord.ResourceRecordMarker {
		public ResourceRecords() {
		}
	}
}
