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
		get { return GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentProjectId")]
	public virtual Guid ParentProjectId
	{
		get { return GetGuid(this[1]); }
		set { this[1] = SetGuid(value); }
	}

	[FieldMapping("ActualStartDate")]
	public virtual DateTime ActualStartDate
	{
		get { return GetDate(this[7]); }
		set { this[7] = SetDate(value); }
	}

	[FieldMapping("PlannedStartDate")]
	public virtual DateTime PlannedStartDate
	{
		get { return GetDate(this[8]); }
		set { this[8] = SetDate(value); }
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
		get { return GetDate(this[9]); }
		set { this[9] = SetDate(value); }
	}

	[FieldMapping("TargetEndDate")]
	public virtual DateTime TargetEndDate
	{
		get { return GetDate(this[10]); }
		set { this[10] = SetDate(value); }
	}

	[FieldMapping("CompletedDate")]
	public virtual DateTime CompletedDate
	{
		get { return GetDate(this[11]); }
		set { this[11] = SetDate(value); }
	}

	[FieldMapping("Deadline")]
	public virtual DateTime Deadline
	{
		get { return GetDate(this[12]); }
		set { this[12] = SetDate(value); }
	}

	[FieldMapping("DateCreated")]
	public virtual DateTime DateCreated
	{
		get { return GetDate(this[31]); }
		set { this[31] = SetDate(value); }
	}

	[FieldMapping("DateModified")]
	public virtual DateTime DateModified
	{
		get { return GetDate(this[32]); }
		set { this[32] = SetDate(value); }
	}

	[FieldMapping("ConstraintDate")]
	public virtual DateTime ConstraintDate
	{
		get { return GetDate(this[36]); }
		set { this[36] = SetDate(value); }
	}

	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return GetGuid(this["ResultAreaId"]); }
		set { this["ResultAreaId"] = SetGuid(value); }
	}

	[FieldMapping("DefaultResourceId")]
	public virtual Guid DefaultResourceId
	{
		get { return GetGuid(this["DefaultResourceId"]); }
		set { this["DefaultResourceId"] = SetGuid(value); }
	}

	[FieldMapping("ResourcePoolId")]
	public virtual Guid ResourcePoolId
	{
		get { return GetGuid(this["ResourcePoolId"]); }
		set { this["ResourcePoolId"] = SetGuid(value); }
	}

	[FieldMapping("LabelDataId")]
	public virtual Guid LabelDataId
	{
		get { return GetGuid(this["LabelDataId"]); }
		set { this["LabelDataId"] = SetGuid(value); }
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
		get { return GetBool(this["IsRecurring"]); }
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
		get { return GetBool(this["ReminderSet"]); }
		set { this["ReminderSet"] = value; }
	}

	[FieldMapping("ReminderDateTime")]
	public virtual DateTime ReminderDateTime
	{
		get { return GetDate(this["ReminderDateTime"]); }
		set { this["ReminderDateTime"] = SetDate(value); }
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

	/// <summary>A missing date reads as DateTime.MinValue; writing it clears the field.</summary>
	protected static DateTime GetDate(object o)
	{
		return o is DateTime ? (DateTime)o : DateTime.MinValue;
	}

	protected static object SetDate(DateTime value)
	{
		return value == DateTime.MinValue ? (object)DBNull.Value : value;
	}

	/// <summary>A missing id reads as Guid.Empty; writing Guid.Empty clears the field.</summary>
	protected static Guid GetGuid(object o)
	{
		return o is Guid ? (Guid)o : Guid.Empty;
	}

	protected static object SetGuid(Guid value)
	{
		return value == Guid.Empty ? (object)DBNull.Value : value;
	}

	protected static bool GetBool(object o)
	{
		return o is bool && (bool)o;
	}
}
