using System;
using Dalriza.Achieve;

// The stored fields of a project team role that the rest of ProjectTeamRole reads and sets, and
// the caches of its related records.
public partial class ProjectTeamRole
{
	private Project3 m_masterProject;
	private object m_masterProjectId;
	private ProjectTeamRole m_masterParentRole;
	private object m_masterParentRoleId;
	private Resource2 m_masterWorkResource;
	private object m_masterWorkResourceId;
	private RoleChildCollection m_childRoles;

	[FieldMapping("RoleId")]
	public virtual Guid RoleId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u000856?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u000856?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentRoleId")]
	public virtual Guid ParentRoleId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("WorkResourceId")]
	public virtual Guid WorkResourceId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>")] = RecordFieldValues.SetGuid(value); }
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
	public virtual TeamRoleType Type
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u000E#*?")];
			return value is DBNull ? TeamRoleType.Other : (TeamRoleType)(int)value;
		}
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
	}

	/// <summary>A role's title together with its expansion state, as the outline column shows it.</summary>
	public class RoleExpansionItem : GridRecord.ExpansionValue
	{
		public RoleExpansionItem(ProjectTeamRole role)
			: base(role.IsExpanded, role.Title, role)
		{
		}
	}

	public partial class RoleParentState
	{
		private Guid m_projectId;
	}

	public partial class RoleChildCollection
	{
		private ProjectTeamRole m_parentProjectTeamRole;
	}
}
