using System;
using Dalriza.Achieve.BRANOLIO;

// The fields of the wish record that the rest of Wish and ResultAreaWish read but no file
// declares: its id (field 0, the column GetColumnValue reads), parent wish, result area, type
// (by column), title, priority and outline state.
public partial class Wish
{
	[FieldMapping("WishId")]
	public virtual Guid WishId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentWishId")]
	public virtual Guid ParentWishId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Type")]
	public virtual MotivationType Type
	{
		get { object o = this[StringDecoder.DecodeString("\u000E#*?")]; return o is int ? (MotivationType)(int)o : MotivationType.WantAndDontHave; }
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
	}

	[FieldMapping("Title")]
	public virtual string Title
	{
		get { return this["Title"] as string ?? string.Empty; }
		set { this["Title"] = value; }
	}

	[FieldMapping("Description")]
	public virtual string Description
	{
		get { return this["Description"] as string ?? string.Empty; }
		set { this["Description"] = value; }
	}

	[FieldMapping("Purpose")]
	public virtual string Purpose
	{
		get { return this["Purpose"] as string ?? string.Empty; }
		set { this["Purpose"] = value; }
	}

	/// <summary>The priority as the pages show and take it: empty for none.</summary>
	public virtual string PriorityText
	{
		get { return Priority >= 100000 ? string.Empty : Priority.ToString(); }
		set
		{
			int priority;
			Priority = value != null && int.TryParse(value.Trim(), out priority) && priority > 0 ? Math.Min(priority, 100000) : 100000;
		}
	}

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get { object o = this["Priority"]; return o is int ? Math.Min((int)o, 100000) : 100000; }
		set { this["Priority"] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get { object o = this["IsExpanded"]; return o is bool ? (bool)o : true; }
		set { this["IsExpanded"] = value; }
	}
}
