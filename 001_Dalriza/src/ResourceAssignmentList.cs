using Dalriza.Record;

/// <summary>
/// The work resources assigned to projects (rows of the project work resource table) that meet a
/// select criteria, optionally narrowed to one project.
/// </summary>
public class ResourceAssignmentList : RecordCollectionBase
{
	private object projectId;

	public ResourceAssignmentList(PlannerDatabase database, RecordSelectCriteria criteria)
		: base(database, criteria)
	{
	}

	/// <summary>Keeps only the resources of the project (and gives added ones that project).</summary>
	public void FilterOnProjectId(object projectId)
	{
		this.projectId = projectId;
		InvalidateCache();
	}

	public override RecordSelectCriteria GetSelectCriteria()
	{
		if (projectId == null)
			return criteria;
		RecordSelectCriteria combined = new RecordSelectCriteria(true);
		if (criteria != null)
			combined.AddCriteria(criteria);
		combined.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, projectId);
		return combined;
	}

	public override IRecordTable GetTable()
	{
		return database != null ? database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable) : null;
	}
}
