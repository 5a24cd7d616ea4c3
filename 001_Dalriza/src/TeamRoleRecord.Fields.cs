using System;

// The key fields of the goal team role record that the rest of TeamRoleRecord reads but no file
// declares: its id (field 0, the column GetColumnValueOrNull reads), its parent role and its goal
// (by column), title and outline state.
public partial class TeamRoleRecord
{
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

	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Title")]
	public virtual string Title
	{
		get { return this["Title"] as string ?? string.Empty; }
		set { this["Title"] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get { object o = this["IsExpanded"]; return o is bool ? (bool)o : true; }
		set { this["IsExpanded"] = value; }
	}

	[FieldMapping("Type")]
	public virtual Dalriza.Achieve.TeamRoleType Type
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u000E#*?")];
			return value is DBNull ? Dalriza.Achieve.TeamRoleType.Other : (Dalriza.Achieve.TeamRoleType)(int)value;
		}
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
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

	[FieldMapping("Description")]
	public virtual string Description
	{
		get { return this[StringDecoder.DecodeString("\u001E?)9(3*.354")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\u001E?)9(3*.354")] = value; }
	}

	/// <summary>The priority as the role form shows and takes it.</summary>
	public virtual string PriorityText
	{
		get { return RecordBase.GetPriorityLabel(this.Priority, false); }
		set { this.Priority = RecordBase.ParsePriority(value); }
	}

	[FieldMapping("IdealCandidate")]
	public virtual string IdealCandidate
	{
		get { return this[StringDecoder.DecodeString("\u0013>?;6\u0019;4>3>;.?")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\u0013>?;6\u0019;4>3>;.?")] = value; }
	}

	[FieldMapping("Candidates")]
	public virtual string Candidates
	{
		get { return this[StringDecoder.DecodeString("\u0019;4>3>;.?)")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\u0019;4>3>;.?)")] = value; }
	}

	[FieldMapping("IsFilled")]
	public virtual bool IsFilled
	{
		get { object o = this[StringDecoder.DecodeString("\u0013)\u001C366?>")]; return o is bool && (bool)o; }
		set { this[StringDecoder.DecodeString("\u0013)\u001C366?>")] = value; }
	}

	[FieldMapping("PersonName")]
	public virtual string PersonName
	{
		get { return this[StringDecoder.DecodeString("\n?()54\u0014;7?")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\n?()54\u0014;7?")] = value; }
	}
}
