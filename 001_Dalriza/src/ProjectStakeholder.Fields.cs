using System;
using Dalriza.Achieve.PTA;

// The stored fields of a project stakeholder that the rest of ProjectStakeholder reads and sets, and the caches of
// its related records.
public partial class ProjectStakeholder
{
	private Project3 m_masterProject;
	private object m_masterProjectId;
	private ProjectStakeholder m_masterParentStakeholder;
	private object m_masterParentStakeholderId;
	private StakeholderChildCollection m_childStakeholders;

	[FieldMapping("StakeholderId")]
	public virtual Guid StakeholderId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\t.;1?256>?(\u0013>")]); }
		set { this[StringDecoder.DecodeString("\t.;1?256>?(\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentStakeholderId")]
	public virtual Guid ParentStakeholderId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>")] = RecordFieldValues.SetGuid(value); }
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

	[FieldMapping("Type")]
	public virtual ProjectStakeholderType Type
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u000E#*?")];
			return value is DBNull ? ProjectStakeholderType.Other : (ProjectStakeholderType)(int)value;
		}
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
	}

	/// <summary>A stakeholder's title together with its expansion state, as the outline column shows it.</summary>
	public class StakeholderExpansionItem : GridRecord.ExpansionValue
	{
		public StakeholderExpansionItem(ProjectStakeholder record)
			: base(record.IsExpanded, record.Title, record)
		{
		}
	}

	public partial class StakeholderParentState
	{
		private Guid m_projectId;
	}

	public partial class StakeholderChildCollection
	{
		private ProjectStakeholder m_parentProjectStakeholder;
	}
}
