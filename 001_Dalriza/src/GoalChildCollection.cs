using Dalriza.Record;

/// <summary>
/// A collection of the records of one goal plan table (beliefs, benefits, rewards...), held to
/// the goal the form shows by FilterOnGoalId.
/// </summary>
public class GoalChildCollection : RecordCollectionBase
{
	private const string GoalFilterName = "FilterOnGoalId";
	private DataSetBase.RecordType table;

	public GoalChildCollection(PlannerDatabase database, RecordSelectCriteria criteria, DataSetBase.RecordType table)
		: base(database, criteria)
	{
		this.table = table;
	}

	public override IRecordTable GetTable()
	{
		return Database != null ? Database.TableOf(table) : null;
	}

	/// <summary>Holds the records of the goal only (null: of every goal).</summary>
	public void FilterOnGoalId(object goalId)
	{
		RemoveSelectCriteria(GoalFilterName);
		if (goalId != null)
		{
			RecordSelectCriteria filter = new RecordSelectCriteria(GoalFilterName, true);
			filter.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, goalId);
			AddSelectCriteria(filter);
		}
	}

	/// <summary>The record's parent when it is among the collection's own records, otherwise null.</summary>
	public RecordBase GetParentRecord(GridRecord record)
	{
		object parentId = record.ParentId;
		if (parentId == null)
			return null;
		foreach (GridRecord candidate in GetCachedRecords())
		{
			if (parentId.Equals(candidate.RecordId))
				return candidate as RecordBase;
		}
		return null;
	}
}
