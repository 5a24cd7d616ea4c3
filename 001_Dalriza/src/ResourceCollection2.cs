/*
 * Holds the resource records selected by the given criteria from the work resources table.
 * GetOrAddResource first searches the cached records for an exact name match. When there is no
 * match, it creates a Resource2, adds it to the collection and then sets its name. Setting the
 * name trims it and throws if another resource already uses that name.
 */
using System;
using Dalriza.Record;

/// <summary>
/// A collection of resource records.
/// </summary>
public class ResourceCollection2 : RecordCollectionBase
{
	private IResourceInitializer initializer;

	public ResourceCollection2(PlannerDatabase database,RecordSelectCriteria criteria) :
		base(database,criteria)
	{
		this.initializer = null;
	}

    public override IRecordTable GetTable()
    {
        return Database != null ? Database.TableOf(DataSetBase.RecordType.WorkResourcesTable) : null;
    }

    public Resource2 GetOrAddResource(string resourceName)
    {
        // Null, empty or whitespace-only names return null and add nothing.
        if (resourceName == null || resourceName.Length <= 0 || resourceName.Trim().Length <= 0)
            return null;

        Resource2 resource = this.FindResourceByName(resourceName);
        if (resource == null)
        {
            // The record is added before its name is assigned, so the name check runs on a record
            // that is already in the collection.
            resource = (Resource2)this.AddNew();
            resource.ResourceName = resourceName;
        }
        return resource;
    }

    public Resource2 FindResourceByName(string resourceName)
    {
        foreach (Resource2 resource in this.CachedRecords)
        {
            // The comparison is exact and case-sensitive on the name as given, while stored names
            // have been trimmed by the setter.
            if (resource.ResourceName == resourceName)
                return resource;
        }

        return null;
    }

    /// <summary>A new resource record, added to the collection.</summary>
    protected virtual RecordBase AddNew()
    {
        Resource2 resource = new Resource2(Database);
        AddRecord(resource);
        return resource;
    }

    public virtual IResourceInitializer Initializer
    {
        get { return this.initializer; }
        set { this.initializer = value; }
    }

}
