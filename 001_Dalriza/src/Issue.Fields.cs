using System;
using Dalriza.Record;

// The stored keys of a project issue that Issue (Issue.cs) reads and sets but no file declares (the id in
// field 0, the project and parent issue by column), the caches of its related records, and the values its
// parent state, child collection and list keep.
public partial class Issue
{
	private Project3 masterProject;
	private object masterProjectKey;
	private Issue masterParentIssue;
	private object masterParentIssueKey;
	private ChildIssueCollection childIssues;

	[FieldMapping("IssueId")]
	public virtual Guid IssueId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentIssueId")]
	public virtual Guid ParentIssueId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public partial class IssueParentState
	{
		/// <summary>The project the issue belonged to when the state was saved.</summary>
		private Guid projectId;
	}

	public partial class ChildIssueCollection
	{
		private PlannerDatabase database;
		private Issue owner;
		private RecordSelectCriteria ownerCriteria;

		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}

		public override IRecordTable GetTable()
		{
			return database.TableOf(DataSetBase.RecordType.ProjectIssuesTable);
		}
	}
}

public partial class IssueList
{
	private PlannerDatabase database;
	private object defaultProjectId;
	private object defaultParentIssueId;
}
