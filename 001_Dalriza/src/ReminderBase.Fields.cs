using System;

/// <summary>The constructors and the key fields of a contact's important date that ReminderBase reads but does not declare.</summary>
public partial class ReminderBase
{
	public ReminderBase(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).InitializeRecord(this);
		if (!RecordBase.IsRecordId(DateId))
			DateId = Guid.NewGuid();
	}

	public ReminderBase(ReminderBase original)
	{
		PlannerDatabase database = original.Database;
		if (database == null)
			throw new ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).DuplicateRecord(original, this);
		if (!RecordBase.IsRecordId(DateId))
			DateId = Guid.NewGuid();
	}

	public ReminderBase(System.Data.DataRowView view) : base(view)
	{
	}

	public ReminderBase(System.Data.DataRow row) : base(row)
	{
	}

	/// <summary>The record's key.</summary>
	public virtual Guid DateId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001E;.?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001E;.?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>The contact the record belongs to.</summary>
	public virtual Guid ContactId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001954.;9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001954.;9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
