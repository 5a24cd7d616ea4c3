using System;

// The key and link fields of a project objective that the Objective files read but do not
// declare (column names as the objective selects and the table builder use them).
public partial class Objective
{
	private Project3 masterProjectCache;
	private object masterProjectKey;
	private Objective masterParentObjectiveCache;
	private object masterParentObjectiveKey;
	private ChildObjectiveCollection childObjectivesCache;

	public virtual Guid ObjectiveId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ParentObjectiveId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public partial class ChildObjectiveCollection
	{
		private Objective parentObjective;
		private Dalriza.Record.RecordSelectCriteria parentCriteria;

		/// <summary>The objectives whose parent is this collection's objective.</summary>
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			return parentCriteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable);
		}
	}

	public partial class ObjectiveParentState
	{
		private Guid m_ProjectId;
	}
}

public partial class ObjectiveList
{
	private object defaultProjectId;
	private object defaultParentObjectiveId;
}
