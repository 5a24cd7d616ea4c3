using System;

// The stored fields of a project issue that the rest of ProjectIssue reads and sets, the caches of
// its related records, and its name-and-expansion value.
public partial class ProjectIssue
{
	private Project3 subTableClone;
	private object subTableCloneParentKey;
	private ProjectIssue subTableClone_1;
	private object subTableClone_1ParentKey;
	private IssueChildCollection child;

	[FieldMapping("IssueId")]
	public virtual Guid IssueId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0013))/?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0013))/?\u0013>")] = RecordFieldValues.SetGuid(value); }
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

	[FieldMapping("Summary")]
	public virtual string Summary
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\t/77;(#")];
			return value is DBNull ? string.Empty : (string)value;
		}
		set { this[StringDecoder.DecodeString("\t/77;(#")] = value; }
	}

	[FieldMapping("Resolved")]
	public virtual bool Resolved
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u0008?)56,?>")];
			return value is DBNull ? false : (bool)value;
		}
		set { this[StringDecoder.DecodeString("\u0008?)56,?>")] = value; }
	}

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\n(35(3.#")];
			return value is DBNull ? 100000 : (int)value;
		}
		set { this[StringDecoder.DecodeString("\n(35(3.#")] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>")];
			return value is DBNull ? true : (bool)value;
		}
		set { this[StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>")] = value; }
	}

	/// <summary>An issue's summary together with its expansion state, as the outline column shows it.</summary>
	public class IssueNameLevelCombo : GridRecord.ExpansionValue
	{
		public IssueNameLevelCombo(ProjectIssue record)
			: base(record.IsExpanded, record.Summary, record)
		{
		}
	}

	public partial class IssueParentState
	{
		private Guid ProjectId;
	}

	public partial class IssueChildCollection
	{
		private PlannerDatabase DatabaseSource;
		private ProjectIssue ParentKV;
	}
}
