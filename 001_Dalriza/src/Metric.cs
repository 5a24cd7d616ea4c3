/*
 * Computes a metric's current value and its target for a given day, and manages reminders driven
 * by the metric's recurrence settings. CalculateValue and CalculateValueFromEntries read the
 * metric's tracking entries, which GetTrackingEntries loads once and caches on the instance.
 * CalculateTargetValue is a static function that chooses a target from the settings and entry list
 * passed to it. The recurrence fields are packed into a RecurrenceRule by the instance
 * GetTimeChartAreaRecordTypeCode and unpacked by SetRecurrence, and every reminder lookup goes
 * through that rule. UpdateReminderState must set LastExpiredReminderDateTime before it reads
 * HasNextReminderDate, because that property starts its search from the stored value.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;

using Dalriza;
using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

[ColumnName("Title")]
public partial class Metric : MetricRecordBase {
	#region Free-Format Code Sections

	/// <summary>
	/// The other two constructors also reset the cached date and index to DateTime.MinValue and
	/// int.MinValue and then run InitFreeformCodeSections. The DataRow constructor resets the same
	/// two fields but skips that call.
	/// </summary>
	public Metric(PlannerDatabase db) : base(((DataSetBase) (db))) {
		this.cachedDate = System.DateTime.MinValue;
		this.cachedIndex = (- 2147483648);
		InitFreeformCodeSections();
	}
	public Metric(Metric obj) : base(((MetricRecordBase) (obj))) {
		this.cachedDate = System.DateTime.MinValue;
		this.cachedIndex = (- 2147483648);
		InitFreeformCodeSections();
	}
	public Metric(System.Data.DataRow row) : base(row) {
		this.cachedDate = System.DateTime.MinValue;
		this.cachedIndex = (- 2147483648);
	}

	private void InitFreeformCodeSections() {
	}

	/// <summary>
	/// Uses the current culture's default formatting, so the decimal separator depends on the
	/// machine; for example, 1.5 can come out as "1,5".
	/// </summary>
	public static string FormatValue(double d) {
		return d.ToString();
	}

	/// <summary>
	/// The provider is null, so parsing uses the current culture. A leading sign, a decimal point,
	/// an exponent and surrounding whitespace are accepted, but group separators are not. So "
	/// -2.5e3 " is numeric, while "1,000" is not in a culture whose decimal point is a period; an
	/// empty string gives false.
	/// </summary>
	public static bool IsNumeric(string value) {
		double resultPerc = 0;
		return double.TryParse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent, null, out resultPerc);
	}

	/// <summary>
	/// Returns the target for one day. Only the branch that matches contributionTargetType reads
	/// its own inputs, and an unrecognised target type gives 0.
	/// </summary>
	public static double CalculateTargetValue(
		DateTime forDate,
		Guid metricId,
		MetricType metricType,
		bool isTotal,
		double scalarValue,
		bool hasRaw,
		DateTime metricStartDate,
		DateTime metricEndDate,
		double duration,
		MetricContributionTargetType contributionTargetType,
		double contributionTarget,
		double ctMonday,
		double ctTuesday,
		double ctWednesday,
		double ctThursday,
		double ctFriday,
		double ctSaturday,
		double ctSunday,
		MetricContributionTargetAutoIncreaseType autoIncreaseType,
		double autoIncreaseValue,
		AutoContributionTargetIncreaseFrom autoIncreaseRefPoint,
		double autoIncreaseMinimum,
		double autoIncreaseMaximum,
		System.Collections.ArrayList metricTrackingEntries)
	{
		MetricTrackingEntry prev = null;

		double nextTarget = contributionTarget;

		switch (contributionTargetType)
		{
			case MetricContributionTargetType.None:
				// With no explicit target, only a Total metric flagged isTotal gets one. That
				// target is the scalar value itself, or its cumulative share at forDate when raw
				// data exists; every other metric gets 0.
				if (isTotal && metricType == MetricType.Total)
				{
					if (!hasRaw)
					{
						return scalarValue;
					}
					else
					{
						return Metric.GetMetricCumulativeValueByDate(
								forDate, metricStartDate, metricEndDate, duration, scalarValue);
					}
				}
				return 0;

			case MetricContributionTargetType.Default:
				return contributionTarget;

			case MetricContributionTargetType.ByWeekday:
				// DateTime.DayOfWeek always yields one of the seven named days, so the default arm
				// is only a fallback.
				switch (forDate.DayOfWeek)
				{
					case DayOfWeek.Monday: return ctMonday;
					case DayOfWeek.Tuesday: return ctTuesday;
					case DayOfWeek.Wednesday: return ctWednesday;
					case DayOfWeek.Thursday: return ctThursday;
					case DayOfWeek.Friday: return ctFriday;
					case DayOfWeek.Saturday: return ctSaturday;
					case DayOfWeek.Sunday: return ctSunday;
					default:
						return 0;
				}

			case MetricContributionTargetType.Automatic:
				// When there is no auto-increase, the fixed target is returned unchanged and skips
				// the minimum/maximum clamp below.
				if (autoIncreaseType != MetricContributionTargetAutoIncreaseType.None)
				{
					// Picks this metric's entry with the latest EntryDateTime that is not after
					// forDate, ignoring NewTotal entries. When two entries have the same time, the
					// later one in the list wins because the test uses >=. Each element is cast to
					// MetricTrackingEntry, so the list must not be null and must hold only such
					// entries.
					foreach (MetricTrackingEntry obj in metricTrackingEntries)
					{
						if (!obj.MetricId.Equals(metricId))
							continue;

						if (obj.Type == MetricTrackingEntryType.NewTotal)
							continue;

						if (!(prev == null || obj.EntryDateTime >= prev.EntryDateTime))
							continue;

						if (!(obj.EntryDateTime <= forDate))
							continue;

						prev = obj;
					}

					nextTarget = contributionTarget;
					if (prev != null)
					{
						double _prevVal = prev.Value;
						// The increase is applied to the entry's recorded value, or to its target
						// when the reference point is TargetSet.
						if (autoIncreaseRefPoint == AutoContributionTargetIncreaseFrom.TargetSet)
						{
							_prevVal = prev.Target;
						}

						if (autoIncreaseType == MetricContributionTargetAutoIncreaseType.Amount)
						{
							nextTarget = _prevVal + autoIncreaseValue;
						}
						else
						{
							// Here autoIncreaseValue is a percentage: a base of 200 with a value
							// of 10 gives 200 + 200 × 0.1 = 220, whereas the Amount branch would
							// give 210.
							nextTarget = _prevVal + _prevVal * (autoIncreaseValue / 100);
						}
					}
					
					// Clamps the result to the minimum and maximum; when no earlier entry exists,
					// the fixed target is clamped instead. With a minimum of 50 and a maximum of
					// 250, 220 stays 220 and 300 becomes 250. If the minimum is larger than the
					// maximum, the maximum is returned.
					return System.Math.Min(autoIncreaseMaximum, System.Math.Max(nextTarget, autoIncreaseMinimum));
				}
				else
				{
					return contributionTarget;
				}

			default:
				return 0;
		}
	}

	/// <summary>
	/// Looks up ownerId as a key in the project table. When no project has that key, a formatted
	/// fallback text is returned instead of a name.
	/// </summary>
	public static string GetOwnerName(PlannerDatabase db, Guid ownerId, MetricOwnerType ownerType) {
		ProjectRecord owner = ((DataSetBase) (db)).GetTables().GetProjectRecordTable().GetByKey((object)ownerId);
		if ((owner != null)) {
			return owner.Name;
		}
		return TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u001454?"));
	}

	/// <summary>
	/// Passes null so that the entries come from the cached GetTrackingEntries collection.
	/// </summary>
	public double CalculateValue() {
		return CalculateValueFromEntries(this.Type, this, (MetricTrackingEntryCollection)null);
	}

	/// <summary>
	/// Total and Instance metrics take the Value of the last entry in collection order, and
	/// Cumulative metrics hand that last entry to SumValues. No entries, or any other type, gives
	/// 0. The result therefore depends on the sort order the collection was loaded with.
	/// </summary>
	public static double CalculateValueFromEntries(MetricType type, Metric metric, MetricTrackingEntryCollection entries) {
		if (entries == null) {
			entries = metric.GetTrackingEntries();
		}
		int count = entries.Count;
		switch (type) {
			case MetricType.Total:
			case MetricType.Instance:
				if ((count > 0)) {
					return ((MetricTrackingEntry)(entries[(count - 1)])).Value;
				}
				break;
			case MetricType.Cumulative:
				if ((count > 0)) {
					MetricTrackingEntry lastEntry = ((MetricTrackingEntry)(entries[(count - 1)]));
					return lastEntry.SumValues(metric, entries);
				}
				break;
			default:
				break;
		}
		return 0;
	}

	public virtual System.DateTime GetReminderTime() {
		System.DateTime time = this.GetReminderDueTime();
		return time;
	}

	/// <summary>
	/// Either continues from nextDate using the rule's after-last search, or searches forward from
	/// RecurrenceStart with no end bound.
	/// </summary>
	public virtual bool GetNextReminderDate(bool fromLastDateTime, ref System.DateTime nextDate) {
		if (fromLastDateTime) {
			return this.TryGetNextOccurrenceFromLast(ref nextDate);
		}
		return TryGetNextOccurrence(this.RecurrenceStart, System.DateTime.MaxValue, ref nextDate);
	}

	/// <summary>
	/// The rule is null when HasRecurrence is false, so callers must check HasRecurrence first or
	/// this call throws NullReferenceException.
	/// </summary>
	public bool TryGetNextOccurrence(System.DateTime startAt, System.DateTime endAt, ref System.DateTime nextDate) {
		RecurrenceRule pattern = this.GetTimeChartAreaRecordTypeCode();

		return pattern.GetNextRecurrence(recurrence, startAt, endAt, ref nextDate);
	}

	public bool TryGetNextOccurrenceFromLast(ref System.DateTime nextDate) {
		RecurrenceRule pattern = this.GetTimeChartAreaRecordTypeCode();

		return pattern.GetNextRecurrenceAfter(System.DateTime.MaxValue, ref nextDate);
	}

	/// <summary>
	/// Stores the last due reminder in LastExpiredReminderDateTime and turns the reminder off when
	/// the recurrence has no further date. Without both recurrence and a reminder, it turns the
	/// reminder off and marks today as expired.
	/// </summary>
	public void UpdateReminderState() {
		if (this.HasRecurrence && this.HasReminder) {
			System.DateTime lastReminder = GetReminderDueTime();
			LastExpiredReminderDateTime = lastReminder;
			System.DateTime now = System.DateTime.Today;
			// A due time before today is advanced once to the next occurrence. The return value is
			// ignored, and the advanced date is used only for the check below. If that date is
			// still in the past, yesterday is stored: a reminder due three days ago whose next
			// occurrence was two days ago leaves yesterday's date.
			if (lastReminder < now) {
				GetNextReminderDate(true, ref lastReminder);
				if (lastReminder < now) {
					LastExpiredReminderDateTime = now.AddDays(-1);
				}
			}
			// This must run after LastExpiredReminderDateTime is set above, because
			// HasNextReminderDate starts its search from that value.
			if (!HasNextReminderDate) {
				HasReminder = false;
				return;
			}
		} else {
			HasReminder = false;
			LastExpiredReminderDateTime = System.DateTime.Today;
		}
	}

	/// <summary>
	/// Only OnSchedule and Overdue have their own colours; every other status is shown in black.
	/// </summary>
	public static System.Drawing.Color GetScheduleStatusColor(MetricScheduleStatus status, ViewContext host) {
		switch (status) {
			case MetricScheduleStatus.OnSchedule: return System.Drawing.Color.Green;
			case MetricScheduleStatus.Overdue: return System.Drawing.Color.Red;
			default: return System.Drawing.Color.Black;
		}
	}

	/// <summary>
	/// Built once per instance, filtered to entries whose metric key column equals MetricId and
	/// sorted on one column. Later calls return the same cached collection.
	/// </summary>
	public MetricTrackingEntryCollection GetTrackingEntries() {
		if (this.metricTrackingEntries == null) {
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0017?.(39\u0013>"), RecordFilterOperator.Equal, (object)this.MetricId);
			criteria.AddSort(new RecordSelectSort(StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?"), true));

			this.metricTrackingEntries = new MetricTrackingEntryCollection(this.Database, criteria);
		}
		return this.metricTrackingEntries;
	}

	#endregion

	/// <summary>
	/// Hides the inherited static method of the same name, which returns the record type code. This
	/// instance version builds a RecurrenceRule from the stored fields, taking the day-of-week mask
	/// from RecurrenceData1 and the week of month from RecurrenceData2, and returns null when
	/// HasRecurrence is false.
	/// </summary>
	public new RecurrenceRule GetTimeChartAreaRecordTypeCode() {
		if (HasRecurrence) {
			RecurrenceRule pattern = new RecurrenceRule(RecurrenceStart);
			pattern.SetPattern(RecurrencePattern);
			pattern.SetPeriod(RecurrencePeriod);
			pattern.SetDayOfWeekMask(RecurrenceData1);
			pattern.SetWeekOfMonth(RecurrenceData2);
			pattern.SetRangeType(RecurrenceRangeType);
			pattern.SetRangePeriod(RecurrenceRangePeriod);
			pattern.SetRangeEnd(RecurrenceRangeEnd);

			return pattern;
		} else {
			return null;
		}
	}

	/// <summary>
	/// Reverses GetTimeChartAreaRecordTypeCode. Passing null only clears HasRecurrence and leaves
	/// the stored recurrence fields as they were.
	/// </summary>
	public void SetRecurrence(RecurrenceRule value) {
		if (value != null) {
			HasRecurrence = true;
			RecurrenceStart = value.GetStartDate();
			RecurrencePattern = value.GetPattern();
			RecurrencePeriod = value.GetPeriod();
			RecurrenceData1 = value.GetDayOfWeekMask();
			RecurrenceData2 = value.GetWeekOfMonth();
			RecurrenceRangeType = value.GetRangeType();
			RecurrenceRangePeriod = value.GetRangePeriod();
			RecurrenceRangeEnd = value.GetRangeEndDate();
		} else {
			HasRecurrence = false;
		}
	}

	/// <summary>
	/// Searches from the date part of LastExpiredReminderDateTime, in after-last mode when
	/// HasLastExpiredReminderDateTime is set and otherwise from RecurrenceStart. Returns false
	/// whenever there is no recurrence.
	/// </summary>
	public virtual bool HasNextReminderDate {
		get {
			if (HasRecurrence) {
				System.DateTime nextDate = LastExpiredReminderDateTime.Date;
				bool result = GetNextReminderDate(HasLastExpiredReminderDateTime, ref nextDate);
				if (result) {
					return true;
				} else {
					return false;
				}
			} else {
				return false;
			}
		}
	}

	public class ReservedSettings : MetricRecordBase.DefaultSettings {
		public ReservedSettings() {
		}
	}
}
