using System;

// The constructors and the key field of a resource pool that ResourcePool and ResourceRecord2
// use but nobody declares (key column as ResourcePool reads it from its rows).
public partial class ResourcePool
{
	public ResourcePool(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.ResourcePoolsTable).InitializeRecord(this);
		if (!RecordBase.IsRecordId(PoolId))
			PoolId = Guid.NewGuid();
	}

	public ResourcePool(ResourcePool source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		database.TableOf(DataSetBase.RecordType.ResourcePoolsTable).DuplicateRecord(source, this);
		if (!RecordBase.IsRecordId(PoolId))
			PoolId = Guid.NewGuid();
	}

	public ResourcePool(System.Data.DataRow row) : base(row)
	{
	}

	public virtual Guid PoolId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n556\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n556\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>
	/// Decides during a merge copy whether a detail record hung under parentField is copied
	/// (alreadyCopied false) or its existing copy reused (alreadyCopied true). Pools copy all
	/// their details; a derived record may refuse some.
	/// </summary>
	protected virtual bool ProcessDetailRecordCopy(string parentField, RecordBase detail, bool alreadyCopied)
	{
		return detail != null;
	}
}
