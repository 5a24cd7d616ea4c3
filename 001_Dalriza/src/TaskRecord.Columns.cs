using System;

// The key, link and date fields of the task record that its users read and that the rest of
// TaskRecord does not declare; the dates sit at the places the HasX fields test.
public partial class TaskRecord
{
	/// <summary>The task's id.</summary>
	[FieldMapping("TaskId")]
	public virtual Guid TaskId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	/// <summary>The id of the task this one is a subtask of (Guid.Empty: none).</summary>
	[FieldMapping("ParentTaskId")]
	public virtual Guid ParentTaskId
	{
		get { return RecordFieldValues.GetGuid(this[1]); }
		set { this[1] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>The id of the task's project (Guid.Empty: none).</summary>
	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this["ProjectId"]); }
		set { this["ProjectId"] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>The id of the task's result area (Guid.Empty: none).</summary>
	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this["ResultAreaId"]); }
		set { this["ResultAreaId"] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ActualStartDate")]
	public virtual DateTime ActualStartDate
	{
		get { return RecordFieldValues.GetDate(this[5]); }
		set { this[5] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("TargetStartDate")]
	public virtual DateTime TargetStartDate
	{
		get { return RecordFieldValues.GetDate(this[6]); }
		set { this[6] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("TargetEndDate")]
	public virtual DateTime TargetEndDate
	{
		get { return RecordFieldValues.GetDate(this[7]); }
		set { this[7] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("CompletedDate")]
	public virtual DateTime CompletedDate
	{
		get { return RecordFieldValues.GetDate(this[8]); }
		set { this[8] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("DateCreated")]
	public virtual DateTime DateCreated
	{
		get { return RecordFieldValues.GetDate(this[28]); }
		set { this[28] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("DateModified")]
	public virtual DateTime DateModified
	{
		get { return RecordFieldValues.GetDate(this[29]); }
		set { this[29] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("ConstraintDate")]
	public virtual DateTime ConstraintDate
	{
		get { return RecordFieldValues.GetDate(this[34]); }
		set { this[34] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("DeferredDate")]
	public virtual DateTime DeferredDate
	{
		get { return RecordFieldValues.GetDate(this["DeferredDate"]); }
		set { this["DeferredDate"] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("IsRecurring")]
	public virtual bool IsRecurring
	{
		get { return RecordFieldValues.GetBool(this["IsRecurring"]); }
		set { this["IsRecurring"] = value; }
	}

	// The user-defined fields and the focus flag, kept in the fields of the same names.
	[FieldMapping("UserText1")]
	public virtual string UserText1
	{
		get { object o = this["UserText1"]; return o as string ?? string.Empty; }
		set { this["UserText1"] = value; }
	}

	[FieldMapping("UserText2")]
	public virtual string UserText2
	{
		get { object o = this["UserText2"]; return o as string ?? string.Empty; }
		set { this["UserText2"] = value; }
	}

	[FieldMapping("UserText3")]
	public virtual string UserText3
	{
		get { object o = this["UserText3"]; return o as string ?? string.Empty; }
		set { this["UserText3"] = value; }
	}

	[FieldMapping("UserNum1")]
	public virtual int UserNum1
	{
		get { object o = this["UserNum1"]; return o is int ? (int)o : 0; }
		set { this["UserNum1"] = value; }
	}

	[FieldMapping("UserNum2")]
	public virtual double UserNum2
	{
		get { object o = this["UserNum2"]; return o is double ? (double)o : 0d; }
		set { this["UserNum2"] = value; }
	}

	[FieldMapping("UserBool1")]
	public virtual bool UserBool1
	{
		get { return RecordFieldValues.GetBool(this["UserBool1"]); }
		set { this["UserBool1"] = value; }
	}

	[FieldMapping("UserDate1")]
	public virtual DateTime UserDate1
	{
		get { return RecordFieldValues.GetDate(this["UserDate1"]); }
		set { this["UserDate1"] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("Focus")]
	public virtual bool Focus
	{
		get { return RecordFieldValues.GetBool(this["Focus"]); }
		set { this["Focus"] = value; }
	}
}
