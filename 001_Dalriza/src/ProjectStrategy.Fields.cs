using System;

// The stored fields of a project strategy that the rest of ProjectStrategy reads and sets, and the caches of
// its related records.
public partial class ProjectStrategy
{
	private Project3 m_masterProject;
	private object m_masterProjectId;
	private ProjectStrategy m_masterParentStrategy;
	private object m_masterParentStrategyId;
	private StrategyChildCollection m_childStrategies;

	[FieldMapping("StrategyId")]
	public virtual Guid StrategyId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\t.(;.?=#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\t.(;.?=#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentStrategyId")]
	public virtual Guid ParentStrategyId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>")] = RecordFieldValues.SetGuid(value); }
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

	[FieldMapping("Title")]
	public virtual string Title
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u000E3.6?")];
			return value is DBNull ? string.Empty : (string)value;
		}
		set { this[StringDecoder.DecodeString("\u000E3.6?")] = value; }
	}

	/// <summary>A strategy's title together with its expansion state, as the outline column shows it.</summary>
	public class StrategyExpansionItem : GridRecord.ExpansionValue
	{
		public StrategyExpansionItem(ProjectStrategy record)
			: base(record.IsExpanded, record.Title, record)
		{
		}
	}

	public partial class StrategyParentState
	{
		private Guid m_projectId;
	}

	public partial class StrategyChildCollection
	{
		private ProjectStrategy m_parentProjectStrategy;
	}
}
