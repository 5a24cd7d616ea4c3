using System;
using Dalriza.Achieve;

// The fields of the dream team role record that the rest of DreamTeamRole reads but no file
// declares: its id (field 0, the column GetColumnValueOrNull reads), parent role, dream, work
// resource, title, priority, type and outline state (by column), the caches of its related records, and the owner
// of its child role collection.
public partial class DreamTeamRole
{
	private DreamGoal DreamInternal;
	private object DreamIdInternal;
	private RoleDetail MasterParentRoleInternal;
	private object MasterParentRoleIdInternal;
	private Resource2 WorkResourceInternal;
	private object WorkResourceIdInternal;
	private ChildRoleCollection ChildRolesInternal;

	[FieldMapping("RoleId")]
	public virtual Guid RoleId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentRoleId")]
	public virtual Guid ParentRoleId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("DreamId")]
	public virtual Guid DreamId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001E(?;7\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001E(?;7\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("WorkResourceId")]
	public virtual Guid WorkResourceId
	{
		get { return RecordFieldValues.GetGuid(this["WorkResourceId"]); }
		set { this["WorkResourceId"] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Title")]
	public virtual string Title
	{
		get { return this["Title"] as string ?? string.Empty; }
		set { this["Title"] = value; }
	}

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get { object o = this["Priority"]; return o is int ? Math.Min((int)o, 100000) : 100000; }
		set { this["Priority"] = value; }
	}

	[FieldMapping("Type")]
	public virtual TeamRoleType Type
	{
		get { object o = this[StringDecoder.DecodeString("\u000E#*?")]; return o is int ? (TeamRoleType)(int)o : default(TeamRoleType); }
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get { return RecordFieldValues.GetBool(this["IsExpanded"]); }
		set { this["IsExpanded"] = value; }
	}

	public partial class ChildRoleCollection
	{
		private PlannerDatabase iDatabase;
		private DreamTeamRole ParentObject;
	}
}
