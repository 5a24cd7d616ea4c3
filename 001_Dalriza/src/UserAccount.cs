using System;
using System.Data;

/// <summary>
/// The record of the Users table: the user's name, the resource name made from it, and the user's
/// work and personal resources (PersonRecord builds on it).
/// </summary>
public class UserAccount : RecordBase
{
	private Resource2 workResource;
	private Resource2 personalResource;

	public UserAccount(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.UsersTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(UserId))
			UserId = Guid.NewGuid();
	}

	public UserAccount(UserAccount source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		database.TableOf(DataSetBase.RecordType.UsersTable).DuplicateRecord(source, this);
		if (!RecordBase.IsValidId(UserId))
			UserId = Guid.NewGuid();
	}

	public UserAccount(DataRowView row) : base(row)
	{
	}

	protected UserAccount(DataRow row) : base(row)
	{
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.UsersTable));
		}
	}

	public override object RecordId
	{
		get { return UserId; }
		set { UserId = (Guid)value; }
	}

	public override int RecordType
	{
		get { return (int)DataSetBase.RecordType.UsersTable; }
	}

	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public virtual Guid UserId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u000F)?(\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u000F)?(\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual string FirstName
	{
		get { return this["FirstName"] as string ?? string.Empty; }
		set { this["FirstName"] = value; }
	}

	public virtual string LastName
	{
		get { return this["LastName"] as string ?? string.Empty; }
		set { this["LastName"] = value; }
	}

	public virtual string ResourceName
	{
		get { return this[StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?")] = value; }
	}

	public virtual Guid WorkResourceId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid PersonalResourceId
	{
		get { return RecordFieldValues.GetGuid(this["PersonalResourceId"]); }
		set { this["PersonalResourceId"] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>The user's work resource (null when none is set or it is not in the data file).</summary>
	public virtual Resource2 WorkResource
	{
		get { return FindResource(WorkResourceId, ref workResource); }
	}

	/// <summary>The user's personal resource (null when none is set or it is not in the data file).</summary>
	public virtual Resource2 PersonalResource
	{
		get { return FindResource(PersonalResourceId, ref personalResource); }
	}

	private Resource2 FindResource(Guid resourceId, ref Resource2 cache)
	{
		if (!RecordBase.IsValidId(resourceId))
			return null;
		if (cache != null && cache.ResourceId.Equals(resourceId))
			return cache;
		PlannerDatabase database = Database;
		cache = database == null ? null : (Resource2)database.TableOf(DataSetBase.RecordType.WorkResourcesTable)[resourceId];
		return cache;
	}
}
