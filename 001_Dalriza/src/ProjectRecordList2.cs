using Dalriza.Record;

/// <summary>The team roles of projects, held to one project by FilterOnProjectId.</summary>
public class ProjectRecordList2 : RecordCollectionBase
{
	private const string ProjectFilterName = "FilterOnProjectId";

	public ProjectRecordList2(PlannerDatabase database, RecordSelectCriteria criteria)
		: base(database, criteria)
	{
	}

	public override IRecordTable GetTable()
	{
		return Database != null ? Database.TableOf(DataSetBase.RecordType.ProjectTeamRolesTable) : null;
	}

	/// <summary>Holds the team roles of the project only (null: of every project).</summary>
	public void FilterOnProjectId(object projectId)
	{
		RemoveSelectCriteria(ProjectFilterName);
		if (projectId != null)
		{
			RecordSelectCriteria filter = new RecordSelectCriteria(ProjectFilterName, true);
			filter.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, projectId);
			AddSelectCriteria(filter);
		}
	}
}
