/*
 * Defines a metric task record on `MetricBase` with three constructors: from a database, from
 * another task, or from a data row. All three set `cpz` and `cqa` to their type's minimum values.
 * Static helpers parse and format numbers, pick a contribution target for a date, resolve an owner
 * name and map schedule status to a colour. Recurrence is stored as separate fields:
 * `GetRecordTypeCode` builds a `RecurrenceRule` from them and `SetRecurrence` copies one back. The
 * reminder methods walk that rule to find next dates, and the metric history is loaded once on
 * first request.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Data;
using System.Drawing;

using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.Model;
using Dalriza.Record;


[ColumnName("Title")]
public partial class MetricTask:
    MetricBase
{
    public MetricTask(PlannerDatabase database) : base(database)
    {
        this.cpz = DateTime.MinValue;
        this.cqa = int.MinValue;
        this.InitializeDefaults();
    }
    
    public MetricTask(MetricTask source) : base(source)
    {
        this.cpz = DateTime.MinValue;
        this.cqa = int.MinValue;
        this.InitializeDefaults();
    }
    
    /// <summary>
    /// Unlike the other two constructors, this one does not call `InitializeDefaults`.
    /// </summary>
    public MetricTask(DataRow row) : base(row)
    {
        this.cpz = DateTime.MinValue;
        this.cqa = int.MinValue;
    }
    
    private void InitializeDefaults()
    {
    }
    
    /// <summary>
    /// `ToString()` with no provider uses the current culture, which matches the culture
    /// `ParseValue` reads with.
    /// </summary>
    public static string FormatValue(double value)
    {
        return value.ToString();
    }
    
    /// <summary>
    /// `NumberStyles.Float` with a null provider uses the current culture and accepts whitespace, a
    /// leading sign, a decimal point and an exponent, but not thousands separators. For example,
    /// "1.5e3" gives 1500 while "1,000" fails in a culture where the comma groups thousands.
    /// Without `throwOnError`, a failed parse returns 0.0, the same result as the text "0".
    /// </summary>
    public static double ParseValue(string text, bool throwOnError)
    {
        double result;
        if (!double.TryParse(text, NumberStyles.Float, null, out result))
        {
            if (throwOnError)
            {
                throw new UserMessageException(StringDecoder.DecodeString("#paRq#hF\\[`A9\u007fW\\]`D$;8\u000BAKM@!#"), string.Empty);
            }
            return 0.0;
        }
        else
        {
            return result;
        }
    }
    
    public static bool IsNumeric(string text)
    {
        double num;
        if (!double.TryParse(text, NumberStyles.Float, null, out num))
        {
            return false;
        }
        return true;
    }
    
    public static double GetContributionTarget(DateTime date, Guid metricId, MetricType metricType, bool hasTarget, double targetValue, bool prorateTarget, DateTime targetStart, DateTime targetEnd, double targetPeriod, MetricContributionTargetType targetType, double defaultTarget, double mondayTarget, double tuesdayTarget, double wednesdayTarget, double thursdayTarget, double fridayTarget, double saturdayTarget, double sundayTarget, MetricContributionTargetAutoIncreaseType autoIncreaseType, double autoIncreaseValue, AutoContributionTargetIncreaseFrom autoIncreaseFrom, double minimumTarget, double maximumTarget, ArrayList trackingEntries)
    {
        // Example for ByWeekday: a date falling on a Monday returns `mondayTarget`. Under None,
        // only a Total metric with a target gets a non-zero value, either prorated over the target
        // period or the plain `targetValue`.
        switch (targetType)
        {
        case MetricContributionTargetType.None:
        {
            if (hasTarget && metricType == MetricType.Total)
            {
                if (prorateTarget)
                {
                    return GetProratedTarget(date, targetStart, targetEnd, targetPeriod, targetValue);
                }
                return targetValue;
            }
            return 0.0;
        }
        case MetricContributionTargetType.Default:
        {
            return defaultTarget;
        }
        case MetricContributionTargetType.ByWeekday:
        {
            switch (date.DayOfWeek)
            {
            case DayOfWeek.Sunday:
            {
                return sundayTarget;
            }
            case DayOfWeek.Monday:
            {
                return mondayTarget;
            }
            case DayOfWeek.Tuesday:
            {
                return tuesdayTarget;
            }
            case DayOfWeek.Wednesday:
            {
                return wednesdayTarget;
            }
            case DayOfWeek.Thursday:
            {
                return thursdayTarget;
            }
            case DayOfWeek.Friday:
            {
                return fridayTarget;
            }
            case DayOfWeek.Saturday:
            {
                return saturdayTarget;
            }
            default:
            {
                return 0.0;
            }
            }
        }
        case MetricContributionTargetType.Automatic:
        {
            if (autoIncreaseType != MetricContributionTargetAutoIncreaseType.None)
            {
                MetricTrackingEntry latestEntry = null;
                // A null list, or an item that is not a `MetricTrackingEntry`, throws here.
                foreach (MetricTrackingEntry entry in trackingEntries)
                {
                    // Keeps the latest entry for this metric dated on or before `date`, skipping
                    // NewTotal entries. Because the test is `>=`, of two entries with the same
                    // time the later one in the list wins.
                    if (entry.MetricId.Equals(metricId) && entry.Type != MetricTrackingEntryType.NewTotal && (latestEntry == null || entry.EntryDateTime >= latestEntry.EntryDateTime) && entry.EntryDateTime <= date)
                    {
                        latestEntry = entry;
                    }
                }
                double num = defaultTarget;
                if (latestEntry != null)
                {
                    double num2 = latestEntry.Value;
                    if (autoIncreaseFrom == AutoContributionTargetIncreaseFrom.LastContributionTarget)
                    {
                        num2 = latestEntry.Target;
                    }
                    if (autoIncreaseType == MetricContributionTargetAutoIncreaseType.Amount)
                    {
                        num = num2 + autoIncreaseValue;
                    }
                    else
                    {
                        // Percentage increase example: a base of 10 with `autoIncreaseValue` 20
                        // gives 10 + 10 × 0.2 = 12.
                        num = num2 + num2 * (autoIncreaseValue / 100.0);
                    }
                }
                // The result is clamped to [min, max] even when no entry was found and it is still
                // `defaultTarget`. If the minimum exceeds the maximum, the maximum wins. With the
                // increase type None, `defaultTarget` is returned unclamped.
                return Math.Min(maximumTarget, Math.Max(num, minimumTarget));
            }
            return defaultTarget;
        }
        default:
        {
            return 0.0;
        }
        }
    }

    /// <summary>
    /// `ownerType` is not read; the id is looked up in the projects table only, and a miss returns
    /// a formatted fallback text.
    /// </summary>
    public static string GetOwnerName(PlannerDatabase database, Guid ownerId, MetricOwnerType ownerType)
    {
        Project3 project = (Project3) ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectsTable)[ownerId];
        if (project != null)
        {
            return project.Name;
        }
        return TextFormatter.Format(StringDecoder.DecodeString(";>haq#hF\\[`A9r[UUZ}A7zU\u001D9zUo~!#"), StringDecoder.DecodeString("\u001454?"));
    }
    
    public double ComputeValue()
    {
        return GetCurrentValue(this.Type, this, null);
    }
    
    public virtual DateTime GetReminderTime()
    {
        DateTime reminderDueTime = this.GetReminderDueTime();
        return reminderDueTime;
    }
    
    /// <summary>
    /// Requires `HasRecurrence`, because `GetRecordTypeCode` returns null otherwise and the call on
    /// it would throw. Both callers in this class check it first.
    /// </summary>
    public virtual bool GetNextReminderDate(bool fromLastReminder, ref DateTime date)
    {
        if (fromLastReminder)
        {
            return this.TryGetNextDate(ref date);
        }
        return this.TryGetNextDateInRange(this.RecurrenceStart, DateTime.MaxValue, ref date);
    }
    
    /// <summary>
    /// `next` is overwritten only when a date is found that is no later than `end`; otherwise it
    /// keeps the caller's value.
    /// </summary>
    public bool TryGetNextDateInRange(DateTime start, DateTime end, ref DateTime next)
    {
        RecurrenceRule rule = this.GetRecordTypeCode();
        DateTime found = DateTime.MinValue;
        if (!rule.GetNextDate(start, ref found) || found > end)
            return false;
        next = found;
        return true;
    }
    
    public bool TryGetNextDate(ref DateTime next)
    {
        RecurrenceRule rule = this.GetRecordTypeCode();
        return rule.GetNextDate(rule.RangeStart, ref next);
    }
    
    /// <summary>
    /// Example: a reminder due three days ago whose next occurrence is still in the past sets the
    /// last expired time to yesterday. `LastExpiredReminderDateTime` must be set before
    /// `HasNextReminderDate` is read, because that property searches from it. The advanced date is
    /// used only for the comparison and is not stored.
    /// </summary>
    public void RefreshReminder()
    {
        if (this.HasRecurrence && this.HasReminder)
        {
            DateTime reminderDueTime = this.GetReminderDueTime();
            this.LastExpiredReminderDateTime = reminderDueTime;
            DateTime today = DateTime.Today;
            if (reminderDueTime < today)
            {
                this.GetNextReminderDate(true, ref reminderDueTime);
                if (reminderDueTime < today)
                {
                    this.LastExpiredReminderDateTime = today.AddDays(-1.0);
                }
            }
            if (!this.HasNextReminderDate)
            {
                this.HasReminder = false;
                return;
            }
        }
        else
        {
            this.HasReminder = false;
            this.LastExpiredReminderDateTime = DateTime.Today;
        }
    }
    
    public static Color GetScheduleColor(MetricScheduleStatus status, ViewContext context)
    {
        MetricScheduleStatus metricScheduleStatus = status;
        switch (metricScheduleStatus)
        {
        case MetricScheduleStatus.OnSchedule:
        {
            return Color.Green;
        }
        case MetricScheduleStatus.Overdue:
        {
            return Color.Red;
        }
        default:
        {
            return Color.Black;
        }
        }
    }
    
    /// <summary>
    /// Built once and cached; later calls return the same object even if `MetricId` changes.
    /// </summary>
    public MetricHistory GetMetricHistory()
    {
        if (this.metricHistory == null)
        {
            RecordSelectCriteria recordSelectCriteria = new RecordSelectCriteria(true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u0017?.(39\u0013>"), RecordFilterOperator.Equal, this.MetricId);
            recordSelectCriteria.AddSort(new RecordSelectSort(StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?"), true));
            this.metricHistory = new MetricHistory(this.Database, recordSelectCriteria);
        }
        return this.metricHistory;
    }

    public class MetricTaskStub: MetricBase.MetricMarker
    {
        public MetricTaskStub()
        {
        }
    }

    [RecurringCalendarEvent("LastDate")]
    public virtual DateTime LastDate
    {
        get
        {
            return this.GetLastOccurrenceDate();
        }
    }
    
    /// <summary>
    /// Each call builds a new rule from the stored fields, so changing the returned rule does not
    /// change the task until `SetRecurrence` is called.
    /// </summary>
    [SpecialName]
    public RecurrenceRule GetRecordTypeCode()
    {
        if (this.HasRecurrence)
        {
            RecurrenceRule rule = new RecurrenceRule(this.RecurrenceStart);
            rule.RecurrencePattern = this.RecurrencePattern;
            rule.Period = this.RecurrencePeriod;
            rule.Data1 = this.RecurrenceData1;
            rule.Data2 = this.RecurrenceData2;
            rule.RangeType = this.RecurrenceRangeType;
            rule.RangePeriod = this.RecurrenceRangePeriod;
            rule.RangeEnd = this.RecurrenceRangeEnd;
            return rule;
        }
        return null;
    }
    
    [SpecialName]
    public void SetRecurrence(RecurrenceRule rule)
    {
        // A null rule only clears `HasRecurrence`, leaving the stored recurrence fields unchanged.
        if (rule != null)
        {
            this.HasRecurrence = true;
            this.RecurrenceStart = rule.RangeStart;
            this.RecurrencePattern = rule.RecurrencePattern;
            this.RecurrencePeriod = rule.Period;
            this.RecurrenceData1 = rule.Data1;
            this.RecurrenceData2 = rule.Data2;
            this.RecurrenceRangeType = rule.RangeType;
            this.RecurrenceRangePeriod = rule.RangePeriod;
            this.RecurrenceRangeEnd = rule.RangeEnd;
            return;
        }
        this.HasRecurrence = false;
    }
    
    public virtual bool HasNextReminderDate
    {
        get
        {
            if (this.HasRecurrence)
            {
                // Uses only the date part of the last expired time. The search starts from that
                // date when one is recorded, and otherwise from `RecurrenceStart` with no end
                // limit.
                DateTime date = this.LastExpiredReminderDateTime.Date;
                return this.GetNextReminderDate(this.HasLastExpiredReminderDateTime, ref date);
            }
            return false;
        }
    }
}
