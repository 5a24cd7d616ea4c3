using System;

// The columns of the project work resources table (ProjectWorkResourcesTable) that ProjectAssociation
// and ScheduledPeriod read (hidden names with the literals the table builders and callers use).
public partial class ProjectAssociation
{
	public virtual Guid AssociationId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001B))593;.354\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001B))593;.354\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ResourceId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual int Assignment
	{
		get { object value = this["Assignment"]; return value == null || value is DBNull ? 0 : Convert.ToInt32(value); }
		set { this["Assignment"] = value; }
	}

	public virtual bool Constrained
	{
		get { return RecordFieldValues.GetBool(this["Constrained"]); }
		set { this["Constrained"] = value; }
	}

	public virtual DateTime StartDate
	{
		get { return RecordFieldValues.GetDate(this["StartDate"]); }
		set { this["StartDate"] = RecordFieldValues.SetDate(value); }
	}

	public virtual DateTime EndDate
	{
		get { return RecordFieldValues.GetDate(this["EndDate"]); }
		set { this["EndDate"] = RecordFieldValues.SetDate(value); }
	}
}
