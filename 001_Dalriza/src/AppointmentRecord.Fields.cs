using System;
using System.Data;

/// <summary>
/// The columns of the appointment record that its other part (AppointmentRecord.cs) reads but
/// does not declare, its constructors and the cached parent records.
/// </summary>
public partial class AppointmentRecord
{
	private ColoredLabelRecord _label;
	private object _labelDbParentId;
	private Project3 _projectAppointment;
	private object _projectAppointmentDbParentId;
	private RecurringAppointment _recurrenceAppointment;
	private object _recurrenceAppointmentDbParentId;

	protected AppointmentRecord()
	{
	}

	protected AppointmentRecord(DataRow row) : base(row)
	{
	}

	protected AppointmentRecord(DataRowView row) : base(row)
	{
	}

	public virtual Guid AppointmentId
	{
		get { return GetGuid(this[0]); }
		set { this[0] = value; }
	}

	public virtual DateTime StartDateTime
	{
		get { return GetDate(this[5]); }
		set { this[5] = value; }
	}

	public virtual DateTime EndDateTime
	{
		get { return GetDate(this[6]); }
		set { this[6] = value; }
	}

	public virtual object LabelId
	{
		get { return GetId(this[8]); }
		set { this[8] = value ?? DBNull.Value; }
	}

	public virtual Guid RecurrenceId
	{
		get { return GetGuid(this[25]); }
		set { this[25] = Guid.Empty.Equals(value) ? (object)DBNull.Value : value; }
	}

	public virtual DateTime RecurrenceDate
	{
		get { return GetDate(this[26]); }
		set { this[26] = value; }
	}

	public virtual DateTime LastExpiredReminder
	{
		get { return GetDate(this[30]); }
		set { this[30] = value; }
	}

	public virtual DateTime DateModified
	{
		get { return GetDate(this[31]); }
		set { this[31] = value; }
	}

	public virtual object ProjectId
	{
		get { return GetId(this["ProjectId"]); }
		set { this["ProjectId"] = value ?? DBNull.Value; }
	}

	public virtual object TaskId
	{
		get { return GetId(this["TaskId"]); }
		set { this["TaskId"] = value ?? DBNull.Value; }
	}

	public virtual Dalriza.Achieve.DWP.AppointmentCompletionState CompletionState
	{
		get
		{
			object value = this[18];
			return value is DBNull ? Dalriza.Achieve.DWP.AppointmentCompletionState.Unspecified : (Dalriza.Achieve.DWP.AppointmentCompletionState)(int)value;
		}
		set { this[18] = (int)value; }
	}

	private static Guid GetGuid(object value)
	{
		return value is Guid ? (Guid)value : Guid.Empty;
	}

	private static DateTime GetDate(object value)
	{
		return value is DateTime ? (DateTime)value : DateTime.MinValue;
	}

	private static object GetId(object value)
	{
		return value is DBNull ? null : value;
	}
}
