using System;
using Dalriza.Record;

// The stored keys of a project issue that Issue (Issue.cs) reads and sets but no file declares (the id in
// field 0, the project and parent issue by column), the caches of its related records, and the values its
// parent state, child collection and list keep.
public partial class Issue
{
	private Project3 gxy;
	private object gxz;
	private Issue gya;
	private object gyb;
	private ChildIssueCollection gyc;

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
		private new Guid a;
	}

	public partial class ChildIssueCollection
	{
		private PlannerDatabase gym;
		private Issue gyn;
		private RecordSelectCriteria gyo;

		public override RecordSelectCriteria GetSelectCriteria()
		{
			return gyo;
		}

		public override IRecordTable GetTable()
		{
			return gym.TableOf(DataSetBase.RecordType.ProjectIssuesTable);
		}
	}
}

public partial class IssueList
{
	private PlannerDatabase gyp;
	private object gyq;
	private object b;
}
