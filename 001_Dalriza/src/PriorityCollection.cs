using System;
using Dalriza.Record;

/// <summary>
/// The list of project priority records (Priority2) over the project priorities table, as the
/// priorities page of a project shows it: filtered to one project.
/// </summary>
public class PriorityCollection : DataViewRecordList
{
	private const string ProjectFilterName = "ProjectId";

	private PlannerDatabase database;

	public PriorityCollection(PlannerDatabase database, RecordSelectCriteria criteria)
	{
		this.database = database;
		database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).InitializeList(this, criteria);
	}

	/// <summary>Shows only the priorities of the given project (null: of all projects).</summary>
	public virtual void FilterOnProjectId(object projectId)
	{
		RemoveSelectCriteria(ProjectFilterName);
		if (projectId != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(ProjectFilterName, true);
			criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, projectId);
			AddSelectCriteria(criteria);
		}
		Refresh();
	}

	protected override Type GetRecordComponentType()
	{
		return typeof(Priority2);
	}

	public virtual PlannerDatabase Database
	{
		get { return database; }
	}

	public override IRecordDatabase DatabaseBase
	{
		get { return database; }
	}

	public override IRecordTable DatabaseTable
	{
		get { return database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable); }
	}
}
