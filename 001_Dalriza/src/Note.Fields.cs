using System;
using Dalriza.Achieve.EFL;

/// <summary>
/// The fields of a note: its id (0), the note it is filed under (1) and its flag (2) by the
/// columns of the note table; its title, expanded state, priority, subject, date and text by name.
/// </summary>
public partial class Note
{
	public virtual Guid NoteItemId
	{
		get
		{
			object dbValue = this[0];
			return dbValue is Guid ? (Guid)dbValue : Guid.Empty;
		}
		set { this[0] = value; }
	}

	/// <summary>The note this one is filed under (Guid.Empty: none).</summary>
	public virtual Guid ParentNoteId
	{
		get
		{
			object dbValue = this[1];
			return dbValue is Guid ? (Guid)dbValue : Guid.Empty;
		}
		set { this[1] = value; }
	}

	public virtual NoteFlag Flag
	{
		get
		{
			object dbValue = this[2];
			return dbValue is int ? (NoteFlag)(int)dbValue : default(NoteFlag);
		}
		set { this[2] = (int)value; }
	}

	public virtual string Title
	{
		get
		{
			object dbValue = this["Title"];
			return dbValue as string ?? string.Empty;
		}
		set { this["Title"] = value; }
	}

	/// <summary>Whether the note's child notes show under it (they do until it is collapsed).</summary>
	public virtual bool Expanded
	{
		get
		{
			object dbValue = this["Expanded"];
			return !(dbValue is bool) || (bool)dbValue;
		}
		set { this["Expanded"] = value; }
	}

	/// <summary>The note's place among its sibling notes.</summary>
	public virtual int Priority
	{
		get
		{
			object dbValue = this["Priority"];
			return dbValue is int ? (int)dbValue : 0;
		}
		set { this["Priority"] = value; }
	}

	public virtual string Subject
	{
		get
		{
			object dbValue = this["Subject"];
			return dbValue as string;
		}
		set { this["Subject"] = value; }
	}

	public virtual DateTime Date
	{
		get
		{
			object dbValue = this["Date"];
			return dbValue is DateTime ? (DateTime)dbValue : DateTime.MinValue;
		}
		set { this["Date"] = value; }
	}

	public virtual bool HasDate
	{
		get
		{
			object dbValue = this["HasDate"];
			return dbValue is bool && (bool)dbValue;
		}
		set { this["HasDate"] = value; }
	}

	/// <summary>The note's text without formatting.</summary>
	public virtual string NoteText
	{
		get
		{
			object dbValue = this["NoteText"];
			return dbValue as string;
		}
		set { this["NoteText"] = value; }
	}
}
