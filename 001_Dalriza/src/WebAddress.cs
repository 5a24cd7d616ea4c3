using System;
using System.Data;
using Dalriza.Record;

/// <summary>
/// A web address of a contact: one row of the contact web table (its id, the contact's id, the
/// name the address goes by, the address and notes).
/// </summary>
public class WebAddress : RecordBase
{
	private Contact cachedContact;

	public WebAddress(DataSetBase database)
	{
		((PlannerDatabase)database).TableOf(DataSetBase.RecordType.ContactWebTable).InitializeRecord(this);
	}

	public WebAddress(DataRow row) : base(row)
	{
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ContactWebTable));
		}
	}

	public override object RecordId
	{
		get { return WebId; }
		set { WebId = (Guid)value; }
	}

	public override int RecordType
	{
		get { return (int)DataSetBase.RecordType.ContactWebTable; }
	}

	public Guid WebId
	{
		get { return GuidOf(this[0]); }
		set { this[0] = value; }
	}

	public Guid ContactId
	{
		get { return GuidOf(this[1]); }
		set
		{
			this[1] = value;
			cachedContact = null;
		}
	}

	public string Name
	{
		get { return this[2] as string; }
		set { this[2] = value; }
	}

	public string Address
	{
		get { return this[3] as string; }
		set { this[3] = value; }
	}

	public string Notes
	{
		get { return this[4] as string; }
		set { this[4] = value; }
	}

	/// <summary>The contact the address belongs to; setting it moves the address to that contact.</summary>
	public Contact Contact
	{
		get
		{
			if (cachedContact == null)
			{
				PlannerDatabase database = DatabaseBase as PlannerDatabase;
				if (database != null && ContactId != Guid.Empty)
					cachedContact = database.TableOf(DataSetBase.RecordType.ContactsTable)[ContactId] as Contact;
			}
			return cachedContact;
		}
		set
		{
			ContactId = value != null ? (Guid)value.RecordId : Guid.Empty;
			cachedContact = value;
		}
	}

	private static Guid GuidOf(object value)
	{
		return value is Guid ? (Guid)value : Guid.Empty;
	}
}
