using System;

// The stored fields of a project issue that the rest of IssueRecord reads and sets, the caches of its
// related records, and its name-and-expansion value and child collection.
public partial class IssueRecord
{
	private Project3 masterProjectField;
	private object masterProjectIdField;
	private IssueRecord masterParentIssueField;
	private object masterParentIssueIdField;
	private IssueChildCollection childIssuesField;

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

	/// <summary>A issue's Summary together with its expansion state, as the outline column shows it.</summary>
	public class IssueExpansionCombo : GridRecord.ExpansionValue
	{
		public IssueExpansionCombo(IssueRecord record)
			: base(record.IsExpanded, record.Summary, record)
		{
		}
	}

	public partial class IssueParentState
	{
		private Guid projectId;
	}

	/// <summary>The records whose parent is a given issue.</summary>
	public class IssueChildCollection : RecordCollectionBase
	{
		private IssueRecord parent;

		public IssueChildCollection(IssueRecord parent)
		{
			Database = parent.Database;
			this.parent = parent;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, parent.RecordId);
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.ProjectIssuesTable);
		}

		protected override void AssociateRecord(GridRecord record)
		{
			((IssueRecord)record).ParentIssueId = parent.IssueId;
			this.InvalidateCache();
		}
	}
}
