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

	/// <summary>The column names of the contact web table.</summary>
	public static class Columns
	{
		public static readonly string WebId = StringDecoder.DecodeString("\r?8\u0013>");
		public static readonly string ContactId = StringDecoder.DecodeString("\u001954.;9.\u0013>");
		public static readonly string Name = StringDecoder.DecodeString("\u0014;7?");
		public static readonly string Address = StringDecoder.DecodeString("\u001B>>(?))");
		public static readonly string Notes = StringDecoder.DecodeString("\u00145.?)");
	}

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
		get { return GuidOf(this[Columns.WebId]); }
		set { this[Columns.WebId] = value; }
	}

	public Guid ContactId
	{
		get { return GuidOf(this[Columns.ContactId]); }
		set
		{
			this[Columns.ContactId] = value;
			cachedContact = null;
		}
	}

	public string Name
	{
		get { return this[Columns.Name] as string; }
		set { this[Columns.Name] = value; }
	}

	public string Address
	{
		get { return this[Columns.Address] as string; }
		set { this[Columns.Address] = value; }
	}

	public string Notes
	{
		get { return this[Columns.Notes] as string; }
		set { this[Columns.Notes] = value; }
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
