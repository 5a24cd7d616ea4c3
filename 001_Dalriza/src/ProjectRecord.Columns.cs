using System;
using Dalriza.Achieve.PTA;

// The fields of the project record that its users and Project3 read and override and that the
// rest of ProjectRecord does not declare: the keys, the dates (at the places the HasX fields
// test), the links to other records, the kind of the project and its reminder and recurrence.
public partial class ProjectRecord
{
	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentProjectId")]
	public virtual Guid ParentProjectId
	{
		get { return RecordFieldValues.GetGuid(this[1]); }
		set { this[1] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ActualStartDate")]
	public virtual DateTime ActualStartDate
	{
		get { return RecordFieldValues.GetDate(this[7]); }
		set { this[7] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("PlannedStartDate")]
	public virtual DateTime PlannedStartDate
	{
		get { return RecordFieldValues.GetDate(this[8]); }
		set { this[8] = RecordFieldValues.SetDate(value); }
	}

	/// <summary>The start the project is planned for (the planned start date).</summary>
	public virtual DateTime TargetStartDate
	{
		get { return PlannedStartDate; }
		set { PlannedStartDate = value; }
	}

	[FieldMapping("ScheduledStartDate")]
	public virtual DateTime ScheduledStartDate
	{
		get { return RecordFieldValues.GetDate(this[9]); }
		set { this[9] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("TargetEndDate")]
	public virtual DateTime TargetEndDate
	{
		get { return RecordFieldValues.GetDate(this[10]); }
		set { this[10] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("CompletedDate")]
	public virtual DateTime CompletedDate
	{
		get { return RecordFieldValues.GetDate(this[11]); }
		set { this[11] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("Deadline")]
	public virtual DateTime Deadline
	{
		get { return RecordFieldValues.GetDate(this[12]); }
		set { this[12] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("DateCreated")]
	public virtual DateTime DateCreated
	{
		get { return RecordFieldValues.GetDate(this[31]); }
		set { this[31] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("DateModified")]
	public virtual DateTime DateModified
	{
		get { return RecordFieldValues.GetDate(this[32]); }
		set { this[32] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("ConstraintDate")]
	public virtual DateTime ConstraintDate
	{
		get { return RecordFieldValues.GetDate(this[36]); }
		set { this[36] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this["ResultAreaId"]); }
		set { this["ResultAreaId"] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("DefaultResourceId")]
	public virtual Guid DefaultResourceId
	{
		get { return RecordFieldValues.GetGuid(this["DefaultResourceId"]); }
		set { this["DefaultResourceId"] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ResourcePoolId")]
	public virtual Guid ResourcePoolId
	{
		get { return RecordFieldValues.GetGuid(this["ResourcePoolId"]); }
		set { this["ResourcePoolId"] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("LabelDataId")]
	public virtual Guid LabelDataId
	{
		get { return RecordFieldValues.GetGuid(this["LabelDataId"]); }
		set { this["LabelDataId"] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>Project, goal or dream; a missing value reads as a project.</summary>
	[FieldMapping("ProjectType")]
	public virtual ProjectGoalType ProjectType
	{
		get
		{
			object o = this["ProjectType"];
			return o is DBNull || o == null ? ProjectGoalType.Project : (ProjectGoalType)(int)o;
		}
		set { this["ProjectType"] = (int)value; }
	}

	[FieldMapping("Range")]
	public virtual GoalRange Range
	{
		get
		{
			object o = this["Range"];
			return o is DBNull || o == null ? default(GoalRange) : (GoalRange)(int)o;
		}
		set { this["Range"] = (int)value; }
	}

	[FieldMapping("ShowOnlyNextTaskInChooser")]
	public virtual Dalriza.DefaultableBoolean ShowOnlyNextTaskInChooser
	{
		get
		{
			object o = this["ShowOnlyNextTaskInChooser"];
			return o is DBNull || o == null ? default(Dalriza.DefaultableBoolean) : (Dalriza.DefaultableBoolean)(int)o;
		}
		set { this["ShowOnlyNextTaskInChooser"] = (int)value; }
	}

	[FieldMapping("IsRecurring")]
	public virtual bool IsRecurring
	{
		get { return RecordFieldValues.GetBool(this["IsRecurring"]); }
		set { this["IsRecurring"] = value; }
	}

	[FieldMapping("BinRecurrenceData")]
	public virtual byte[] BinRecurrenceData
	{
		get
		{
			object o = this["BinRecurrenceData"];
			return o as byte[];
		}
		set { this["BinRecurrenceData"] = value != null ? (object)value : DBNull.Value; }
	}

	[FieldMapping("ReminderSet")]
	public virtual bool ReminderSet
	{
		get { return RecordFieldValues.GetBool(this["ReminderSet"]); }
		set { this["ReminderSet"] = value; }
	}

	[FieldMapping("ReminderDateTime")]
	public virtual DateTime ReminderDateTime
	{
		get { return RecordFieldValues.GetDate(this["ReminderDateTime"]); }
		set { this["ReminderDateTime"] = RecordFieldValues.SetDate(value); }
	}

	/// <summary>The record the project hangs under: its parent project (the base: the parent record).</summary>
	public virtual RecordBase ImmediateAncestorRecord
	{
		get { return ParentRecord; }
	}

	// Hooks of the shared schedule data; the base project keeps none, Project3 fills them in.
	public virtual void ClearVisibilityCache()
	{
	}

	public virtual object CreateSharedRecordData()
	{
		return null;
	}

	public virtual void PrepareForSave()
	{
	}

	public virtual void CheckScheduleDataUpdates(bool addDateModified, System.Collections.Hashtable projectsToModify)
	{
	}

	public virtual void GetScheduleDataUpdateRoot(System.Collections.ArrayList rootsToUpdate, System.Collections.Hashtable projectsProcessed, bool onlyIfUpdated)
	{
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
