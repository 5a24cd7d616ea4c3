using System;
using System.Data;

/// <summary>
/// The columns of the recurrence-deletion record (one deleted day of a recurring appointment)
/// that its other part (AppointmentRecord.cs) reads but does not declare, and its constructors.
/// </summary>
public partial class DeletionRecord
{
	private RecurringAppointment _recurrence;
	private object _recurrenceDbParentId;

	protected DeletionRecord(PlannerDatabase database)
	{
		((DataSetBase.DataTableHandler)database.Data.GetHandler(RecordType)).InitializeRecord(this);
		if (!RecordBase.IsValidId(DeletionId))
			DeletionId = Guid.NewGuid();
	}

	protected DeletionRecord(DeletionRecord source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException("The source deletion is not part of a database.");
		((DataSetBase.DataTableHandler)database.Data.GetHandler(RecordType)).DuplicateRecord(source, this);
		DeletionId = Guid.NewGuid();
	}

	protected DeletionRecord(DataRowView row) : base(row)
	{
	}

	protected DeletionRecord(DataRow row) : base(row)
	{
	}

	public virtual Guid DeletionId
	{
		get { object value = this[0]; return value is Guid ? (Guid)value : Guid.Empty; }
		set { this[0] = value; }
	}

	public virtual Guid RecurrenceId
	{
		get { object value = this[1]; return value is Guid ? (Guid)value : Guid.Empty; }
		set { this[1] = value; }
	}

	/// <summary>The day deleted from the series.</summary>
	public virtual DateTime Date
	{
		get { object value = this[2]; return value is DateTime ? (DateTime)value : DateTime.MinValue; }
		set { this[2] = value.Date; }
	}
}
