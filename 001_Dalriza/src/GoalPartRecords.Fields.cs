using System;
using Dalriza.Record;

// The parts of the goal plan records and lists of GoalPartRecords.cs (journal entries,
// resources, rewards, steps, and the lists of obstacles, rewards and steps) that the rest of their
// classes use but no file declares: the key fields of the records (the id is field 0, the column
// GetColumnValueOrNull reads; the links by column), their constructors and the caches of their
// related records, and the lists' database and the values their new records take.

public partial class ObstacleListView
{
	private PlannerDatabase _database;
	private object _defaultGoalId;
	private object _defaultParentObstacleId;
}

public partial class JournalEntry
{
	public JournalEntry(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).InitializeRecord(this);
	}

	/// <summary>A copy of the record, for duplicating it.</summary>
	public JournalEntry(JournalEntry source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException("source");
		database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).DuplicateRecord(source, this);
	}

	public JournalEntry(System.Data.DataRowView dataView) : base(dataView)
	{
	}

	public JournalEntry(System.Data.DataRow dataRow) : base(dataRow)
	{
	}

	private ProjectGoal _goal;
	private object _goalId;

	[FieldMapping("Date")]
	public virtual DateTime Date
	{
		get { return RecordFieldValues.GetDate(this["Date"]); }
		set { this["Date"] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("EntryId")]
	public virtual Guid EntryId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}

public partial class GoalResource
{
	public GoalResource(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.GoalResourcesTable).InitializeRecord(this);
	}

	/// <summary>A copy of the record, for duplicating it.</summary>
	public GoalResource(GoalResource source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException("source");
		database.TableOf(DataSetBase.RecordType.GoalResourcesTable).DuplicateRecord(source, this);
	}

	public GoalResource(System.Data.DataRowView dataView) : base(dataView)
	{
	}

	public GoalResource(System.Data.DataRow dataRow) : base(dataRow)
	{
	}

	private ProjectGoal _goal;
	private object _goalId;

	[FieldMapping("ResourceId")]
	public virtual Guid ResourceId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}

public partial class Reward
{
	public Reward(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.GoalRewardsTable).InitializeRecord(this);
	}

	/// <summary>A copy of the record, for duplicating it.</summary>
	public Reward(Reward source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException("source");
		database.TableOf(DataSetBase.RecordType.GoalRewardsTable).DuplicateRecord(source, this);
	}

	public Reward(System.Data.DataRowView dataView) : base(dataView)
	{
	}

	public Reward(System.Data.DataRow dataRow) : base(dataRow)
	{
		if (!RecordBase.IsValidId(RewardId))
			RewardId = Guid.NewGuid();
	}

	private ProjectGoal _masterGoal;
	private object _goalId;
	private RewardRecord _masterParentReward;
	private object _parentRewardId;
	private RewardChildCollection _children;

	[FieldMapping("RewardId")]
	public virtual Guid RewardId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentRewardId")]
	public virtual Guid ParentRewardId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u0008?-;(>\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u0008?-;(>\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public partial class RewardParentState
	{
		private Guid GoalId;
	}

	public partial class RewardChildCollection
	{
		private PlannerDatabase _database;
		private Reward _record;
		private RecordSelectCriteria _additionalSelectCriteria;
	}
}

public partial class RewardListView
{
	private PlannerDatabase _database;
	private object _defaultGoalId;
	private object _defaultParentRewardId;
}

public partial class Step
{
	// For the leaf StepRecord's constructors, which register the record themselves.
	protected Step()
	{
	}

	public Step(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.GoalStepsTable).InitializeRecord(this);
	}

	/// <summary>A copy of the record, for duplicating it.</summary>
	public Step(Step source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException("source");
		database.TableOf(DataSetBase.RecordType.GoalStepsTable).DuplicateRecord(source, this);
	}

	public Step(System.Data.DataRowView dataView) : base(dataView)
	{
	}

	public Step(System.Data.DataRow dataRow) : base(dataRow)
	{
	}

	private ProjectGoal _goal;
	private object _goalId;
	private StepRecord _parentStep;
	private object _parentStepId;
	private Project3 _project;
	private object _projectId;
	private StepChildCollection _childSteps;

	[FieldMapping("StepId")]
	public virtual Guid StepId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentStepId")]
	public virtual Guid ParentStepId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\t.?*\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\t.?*\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public partial class StepChildCollection
	{
		private PlannerDatabase _database;
		private Step _record;
		private RecordSelectCriteria _additionalSelectCriteria;
	}
}

public partial class StepListView
{
	private PlannerDatabase _database;
	private object _defaultGoalId;
	private object _defaultParentStepId;
	private object _defaultProjectId;
}
