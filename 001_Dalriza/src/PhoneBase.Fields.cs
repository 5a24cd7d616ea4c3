using System;

/// <summary>The key field of a phone number that names its contact.</summary>
public partial class PhoneBase
{
	public PhoneBase(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.ContactPhonesTable).InitializeRecord(this);
		if (!RecordBase.IsRecordId(PhoneId))
			PhoneId = Guid.NewGuid();
	}

	public PhoneBase(PhoneBase original)
	{
		PlannerDatabase database = original.Database;
		if (database == null)
			throw new ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		database.TableOf(DataSetBase.RecordType.ContactPhonesTable).DuplicateRecord(original, this);
		if (!RecordBase.IsRecordId(PhoneId))
			PhoneId = Guid.NewGuid();
	}

	public PhoneBase(System.Data.DataRowView view) : base(view)
	{
	}

	public PhoneBase(System.Data.DataRow row) : base(row)
	{
	}

	/// <summary>The record's key.</summary>
	public virtual Guid PhoneId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n254?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n254?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>The contact the record belongs to.</summary>
	public virtual Guid ContactId
	{
		get
		{
			object dbValue = this[StringDecoder.DecodeString("\u001954.;9.\u0013>")];
			return dbValue is Guid ? (Guid)dbValue : Guid.Empty;
		}
		set { this[StringDecoder.DecodeString("\u001954.;9.\u0013>")] = value; }
	}
}
