using System;

// The priority of the result area, which GetPriority and the pages read but no file declares:
// 100000 stands for "no priority", as with the other records.
public partial class ResultAreaBase
{
	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get { object o = this["Priority"]; return o is int ? Math.Min((int)o, 100000) : 100000; }
		set { this["Priority"] = value; }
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
}
