using System;
using System.Data;
using Dalriza.Record;

/// <summary>
/// The work calendar of a resource: one row of the resource calendar table. Its special dates
/// (rows of the special dates table that name the calendar) replace the resource's normal work
/// time on their day.
/// </summary>
public class Calendar : RecordBase
{
	public const string CalendarIdColumn = "ResourceCalendarId";
	public const string NameColumn = "Name";
	public const string DateColumn = "Date";
	public const string WorkMinutesColumn = "WorkMinutes";

	public Calendar(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.ResourceCalendarsTable).InitializeRecord(this);
	}

	public Calendar(DataRow row) : base(row)
	{
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ResourceCalendarsTable));
		}
	}

	public override object RecordId
	{
		get { return CalendarId; }
		set { CalendarId = (Guid)value; }
	}

	public override int RecordType
	{
		get { return (int)DataSetBase.RecordType.ResourceCalendarsTable; }
	}

	public Guid CalendarId
	{
		get { return this[CalendarIdColumn] is Guid ? (Guid)this[CalendarIdColumn] : Guid.Empty; }
		set { this[CalendarIdColumn] = value; }
	}

	public string Name
	{
		get { return this[NameColumn] as string ?? string.Empty; }
		set { this[NameColumn] = value; }
	}

	public PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	/// <summary>Puts a new calendar into its table (a calendar already there stays as it is).</summary>
	public void AddRecord()
	{
		if (DataRow != null && DataRow.RowState == DataRowState.Detached)
			DataRow.Table.Rows.Add(DataRow);
	}

	/// <summary>
	/// The work time of the day: the special date's work minutes when the calendar has one for the
	/// day, otherwise the effort given.
	/// </summary>
	public Duration ApplyToEffort(DateTime onDateTime, Duration effort)
	{
		DataTable specialDates = SpecialDatesTable();
		if (specialDates == null || !specialDates.Columns.Contains(DateColumn) || !specialDates.Columns.Contains(WorkMinutesColumn))
			return effort;
		Guid id = CalendarId;
		foreach (DataRow row in specialDates.Rows)
		{
			if (row.RowState == DataRowState.Deleted || !(row[CalendarIdColumn] is Guid) || (Guid)row[CalendarIdColumn] != id)
				continue;
			if (row[DateColumn] is DateTime && ((DateTime)row[DateColumn]).Date == onDateTime.Date)
				return new Duration(row[WorkMinutesColumn] is int ? (int)row[WorkMinutesColumn] : 0);
		}
		return effort;
	}

	private DataTable SpecialDatesTable()
	{
		PlannerDatabase database = Database;
		if (database == null)
			return null;
		DataSetBase.DataTableHandler handler = database.TableOf(DataSetBase.RecordType.ResourceCalendarsSpecialDatesTable);
		return handler != null ? handler.DataTable : null;
	}
}
