using System;
using System.Data;

/// <summary>
/// The constructors of the work resource record (the work resources table), as its subclasses
/// (Resource2, ProjectResource) call them.
/// </summary>
public partial class Resource
{
	public Resource(DataSetBase database)
	{
		database.TableOf(DataSetBase.RecordType.WorkResourcesTable).InitializeRecord(this);
		if (!RecordBase.IsSet(ResourceId))
			ResourceId = Guid.NewGuid();
	}

	public Resource(Resource original)
	{
		PlannerDatabase database = original.Database;
		if (database == null)
			throw new ArgumentException("The resource to copy belongs to no database.");
		database.TableOf(DataSetBase.RecordType.WorkResourcesTable).DuplicateRecord(original, this);
		if (!RecordBase.IsSet(ResourceId))
			ResourceId = Guid.NewGuid();
	}

	public Resource(DataRowView row) : base(row)
	{
	}

	public Resource(DataRow row) : base(row)
	{
	}
}
