using System;
using System.Collections;
using System.Data;
using Dalriza.Common.Recurrence;
using Dalriza.Record;

/// <summary>
/// The record of an appointment's recurrence (table AppointmentRecurrence): the fields of its
/// rule, the appointments of the series and the days deleted from it.
/// </summary>
public class RecurrenceBase : RecordBase
{
	private const string IdColumn = "RecurrenceId";

	protected RecurrenceBase(PlannerDatabase database)
	{
		Handler(database).InitializeRecord(this);
		if (!RecordBase.IsValidId(RecurrenceId))
			RecurrenceId = Guid.NewGuid();
	}

	protected RecurrenceBase(RecurrenceBase source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException("The source recurrence is not part of a database.");
		Handler(database).DuplicateRecord(source, this);
		RecurrenceId = Guid.NewGuid();
	}

	protected RecurrenceBase(DataRow row) : base(row)
	{
	}

	private static DataSetBase.DataTableHandler Handler(DataSetBase database)
	{
		return (DataSetBase.DataTableHandler)database.Data.GetHandler((int)DataSetBase.RecordType.AppointmentRecurrenceTable);
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			DataSetBase database = dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")] as DataSetBase;
			if (database != null)
				SetDatabaseTable(Handler(database));
		}
	}

	public override object RecordId
	{
		get { return RecurrenceId; }
		set { RecurrenceId = (Guid)value; }
	}

	public virtual Guid RecurrenceId
	{
		get { object value = this[IdColumn]; return value is Guid ? (Guid)value : Guid.Empty; }
		set { this[IdColumn] = value; }
	}

	public virtual RecurrencePattern RecurrencePattern
	{
		get { return (RecurrencePattern)GetInt("RecurrencePattern", (int)RecurrencePattern.Weekly); }
		set { this["RecurrencePattern"] = (int)value; }
	}

	public virtual int Period
	{
		get { return GetInt("Period", 1); }
		set { this["Period"] = value; }
	}

	public virtual int Data1
	{
		get { return GetInt("Data1", 0); }
		set { this["Data1"] = value; }
	}

	public virtual int Data2
	{
		get { return GetInt("Data2", 0); }
		set { this["Data2"] = value; }
	}

	public virtual DateTime RangeStart
	{
		get { return GetDate("RangeStart", DateTime.Today); }
		set { this["RangeStart"] = value.Date; }
	}

	public virtual RecurrenceRange RangeType
	{
		get { return (RecurrenceRange)GetInt("RangeType", (int)RecurrenceRange.NoEnd); }
		set { this["RangeType"] = (int)value; }
	}

	public virtual int RangePeriod
	{
		get { return GetInt("RangePeriod", 0); }
		set { this["RangePeriod"] = value; }
	}

	public virtual DateTime RangeEnd
	{
		get { return GetDate("RangeEnd", DateTime.MaxValue); }
		set { this["RangeEnd"] = value; }
	}

	public virtual DateTime DateModified
	{
		get { return GetDate("DateModified", DateTime.MinValue); }
		set { this["DateModified"] = value; }
	}

	/// <summary>The appointments of the series: the master and the occurrences moved out of it.</summary>
	public virtual ArrayList Appointments
	{
		get { return SelectChildren(DataSetBase.RecordType.AppointmentsTable); }
	}

	/// <summary>The days deleted from the series.</summary>
	public virtual ArrayList RecurrenceDeletions
	{
		get { return SelectChildren(DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable); }
	}

	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public override int RecordType
	{
		get { return (int)DataSetBase.RecordType.AppointmentRecurrenceTable; }
	}

	/// <summary>Writes the fields of a rule into the record.</summary>
	public void ApplyPattern(RecurrenceRule rule)
	{
		RecurrencePattern = rule.RecurrencePattern;
		Period = rule.Period;
		Data1 = rule.Data1;
		Data2 = rule.Data2;
		RangeStart = rule.RangeStart;
		RangeType = rule.RangeType;
		RangePeriod = rule.RangePeriod;
		if (rule.RangeType == RecurrenceRange.AfterDate)
			RangeEnd = rule.RangeEnd;
	}

	/// <summary>
	/// Unless keepExceptions, clears the exceptions of the series: the deleted days, and the
	/// occurrences moved out of it (deleted with deleteAppointments, else they leave the series).
	/// </summary>
	public void ResetExceptions(bool keepExceptions, bool deleteAppointments)
	{
		if (keepExceptions)
			return;
		foreach (GridRecord deletion in RecurrenceDeletions)
			deletion.DeleteRecord(false, true);
		foreach (Appointment appointment in Appointments)
		{
			if (!appointment.BreaksRecurrence)
				continue;
			if (deleteAppointments)
				appointment.DeleteRecord(false, true);
			else
			{
				appointment.BreaksRecurrence = false;
				appointment.IsRecurring = false;
				appointment.RecurrenceId = Guid.Empty;
			}
		}
	}

	/// <summary>
	/// Moves date to the next day of the series that is not deleted: after date when
	/// fromLastDateTime, else the first one of the series. False when none is left.
	/// </summary>
	public bool GetNextReminderDate(bool fromLastDateTime, ref DateTime date)
	{
		RecurrenceRule rule = new RecurrenceRule(RangeStart);
		rule.RecurrencePattern = RecurrencePattern;
		rule.Period = Period;
		rule.Data1 = Data1;
		rule.Data2 = Data2;
		rule.RangeType = RangeType;
		rule.RangePeriod = RangePeriod;
		rule.RangeEnd = RangeEnd;

		ArrayList deletedDays = new ArrayList();
		foreach (DeletionEntry deletion in RecurrenceDeletions)
			deletedDays.Add(deletion.Date.Date);

		DateTime next = fromLastDateTime ? date : DateTime.MinValue;
		while (rule.GetNextDate(RangeStart, ref next))
		{
			if (!deletedDays.Contains(next.Date))
			{
				date = next;
				return true;
			}
		}
		return false;
	}

	private ArrayList SelectChildren(DataSetBase.RecordType table)
	{
		PlannerDatabase database = Database;
		if (database == null)
			return new ArrayList();
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(IdColumn, RecordFilterOperator.Equal, RecurrenceId);
		return ((DataSetBase.DataTableHandler)database.Data.GetHandler((int)table)).Select(criteria);
	}

	private int GetInt(string column, int defaultValue)
	{
		object value = this[column];
		return value is int ? (int)value : defaultValue;
	}

	private DateTime GetDate(string column, DateTime defaultValue)
	{
		object value = this[column];
		return value is DateTime ? (DateTime)value : defaultValue;
	}

	/// <summary>Marks the classes of the recurrence record.</summary>
	public class RecurrenceScope
	{
	}
}
