using System;
using Dalriza;
using Dalriza.Record;
using Dalriza.Achieve.PTA;
using System.Data;
using System.Reflection;
using System.ComponentModel;

/// <summary>
/// The Record class for PTA_TASK.  Each record within a PTA_TASK DataSet is an
/// instance of this class.
/// </summary>
public partial class TaskRecord : RecordBase 
{
		/// <summary>
		/// Saves the state of the relationship between the current
		/// record and its parent record.  This is used by the
		/// <see cref="RestoreParentState"/> method to ensure that the
		/// current record is restored to the same parent record that
		/// was previously in effect.
		/// </summary>
		/// <returns>The saved parent state</returns>
		/// <seealso cref="RestoreParentState"/>
		public override object SaveParentState() {
			return new TaskParentState(this.ParentTaskId, this);
		}

		/// <summary>
		/// Restores the state of the relationship between the current
		/// record and its parent record.
		/// </summary>
		/// <param name="parentState">The saved parent state</param>
		/// <seealso cref="SaveParentState"/>
		public override void RestoreParentState(object parentState) {
			TaskParentState restorer = parentState as TaskParentState;
			if (restorer != null) {
				restorer.RestoreState(this);
			} else {
				base.RestoreParentState(parentState);
			}
		}

	/// <summary>
	/// The Record Prioritizer class for PTA_TASK records.
	/// </summary>
	protected class TaskPrioritizer : RecordPrioritizerBase 
	{
	}
	



#region << Access to Record Information >>
#region << Access By RecordId >>
/// <summary>
/// Finds a record within a given database managed table by that table's primary key value.
/// </summary>
/// <param name="primaryKeyValue">The record's primary key to be used to locate the record</param>
/// <param name="recordDatabase">The database that contains the
/// record to be found</param>
/// <returns>A PTA_TASK record, or null if there is no matching
/// record within the given database managed table</returns>
public static TaskRecord GetTaskById(DataSetBase recordDatabase, Guid primaryKeyValue) {
	return (TaskRecord)recordDatabase.TableOf(DataSetBase.RecordType.TasksTable)[primaryKeyValue];
}

/// <summary>
/// Finds one or more records within a given database managed table
/// that match the given select criteria.
/// </summary>
/// <param name="recordSelectCriteria">Contains parameters that should
/// be used to determine which records should be returned</param>
/// <param name="recordDatabase">The database that contains the
/// records to be found</param>
/// <returns>An array of one or more PTA_TASK records
/// objects that match the given select criteria</returns>
public static TaskRecord[] GetTasksByCriteria(DataSetBase recordDatabase, RecordSelectCriteria recordSelectCriteria) {
	return (TaskRecord[])recordDatabase.TableOf(DataSetBase.RecordType.TasksTable).Select(recordSelectCriteria).ToArray(typeof(TaskRecord));
}
#endregion

#region << Access By PropertyInfo >>
/// <summary>
/// See <see cref="Dalriza.Record.Record.GetProperty"/>.
/// </summary>
public override System.Reflection.PropertyInfo GetProperty(string propertyName) {
	PlannerDatabase theRecordset = Database;
	return base.GetProperty(propertyName);
}

/// <summary>
/// See <see cref="Dalriza.Record.Record.GetProperties"/>.
/// </summary>
public override System.Reflection.PropertyInfo[] GetProperties(params string[] excludePropertyNames) {
	PlannerDatabase theRecordset = Database;
	return base.GetProperties(excludePropertyNames);
}
#endregion
#endregion


#region << Field Access Helpers >>
/// <summary>
/// Retrieves the value of a Data Source field from an ADO.NET data row.
/// This method can be used within a custom constructor.
/// </summary>
/// <remarks>
/// Do not call this method directly from outside of a constructor -- use the record properties instead.
/// </remarks>
/// <param name="dataSourceRow">The data row containing the value</param>
/// <returns>The value of the field, or <c>null</c> if the field
/// contains <c>System.DBNull.Value</c></returns>
public static object GetValueOrNull(DataRow dataSourceRow) {
	object result = dataSourceRow[StringDecoder.DecodeString("\u000E;)1\u0013>")];
	if (result is DBNull) {
		return null;
	}
	return result;
}

/// <summary>
/// Retrieves a versioned value of a Data Source field from an ADO.NET data row.
/// This method can be used within a custom constructor.
/// </summary>
/// <remarks>
/// Do not call this method directly from outside of a constructor -- use the record properties instead.
/// </remarks>
/// <param name="dataSourceRow">The data row containing the value</param>
/// <param name="versionqualifier">Which version of data from the data row should be returned?</param>
/// <returns>The value of the field, or <c>null</c> if the field
/// contains <c>System.DBNull.Value</c></returns>
public static object GetVersionedValueOrNull(DataRow dataSourceRow, DataRowVersion versionqualifier) {
	object result = dataSourceRow[StringDecoder.DecodeString("\u000E;)1\u0013>"), versionqualifier];
	if (result is DBNull) {
		return null;
	}
	return result;
}
#endregion


#region << Flexible Expansion Methods>>



#endregion


#region << Database Accessor Methods >>
/// <summary>
/// Invoked by the record object during instantiation, this method binds
/// the record object to the underlying database table it represents.
/// </summary>
protected override void InitializeDatabaseTable()
{
	System.Data.DataSet dataSet = DataSet;
	if (dataSet != null)
	{
		PlannerDatabase Database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
		if (Database != null)
		{
			SetDatabaseTable(Database.TableOf(DataSetBase.RecordType.TasksTable));
		}
	}
}
#endregion


#region << Prioritization >>
/// <summary>
/// Returns a <see cref="Dalriza.Record.RecordSelectCriteria"/>
/// indicating which sibling records should be considered when prioritizing this record.
/// </summary>
protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
{
	RecordSelectCriteria criteria = new RecordSelectCriteria(true);
	criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), ProjectId);
	criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), ParentTaskId);
	return criteria;
}
#endregion


#region << Access to Field Values >>

#region << Key >>
/// <summary>
/// This record's primary key
/// </summary>
[RecurringCalendarEvent("RecordId")] 
public override object RecordId
{
	get
	{
		return TaskId;
	}
	set
	{
		 TaskId = (Guid)value;
	}
}
#endregion


/// <summary>
/// This record's parent primary key.  This value indicates which
/// PTA_TASK this record belongs to.
/// </summary>
public override object ParentId 
{
	get
	{
		return ParentTaskId;
	}
}
/// <summary>
/// The value of this PTA_TASK record's Name field
/// </summary>
[FieldMapping("Name")] 
[PropertyMapping("Name")] 
public virtual string Name
{
	get
	{
		object value = this[2];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[2] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Priority field
/// </summary>
/// <remarks>
///  Values above 100000 are read as 100000.
/// </remarks>
[PropertyMapping("Priority")] 
[FieldMapping("Priority")] 
public virtual int Priority
{
	get
	{
		object value = this[3];
		if (value is DBNull)
		{
			return UnprioritizedValue;
		}
		return Math.Min((int)value, UnprioritizedValue);
	}
	set
	{
		this[3] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Description field
/// </summary>
[FieldMapping("Description")] 
[PropertyMapping("Description")] 
public virtual string Description
{
	get
	{
		object value = this[4];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[4] = value;
	}
}

/// <summary>
/// True if the ActualStartDate field contains a value, otherwise false
/// </summary>
[FieldMapping("HasActualStartDate")] 
public virtual bool HasActualStartDate
{
	get
	{
		return !(this[5] is DBNull);
	}
}

/// <summary>
/// True if the TargetStartDate field contains a value, otherwise false
/// </summary>
[FieldMapping("HasTargetStartDate")] 
public virtual bool HasTargetStartDate
{
	get
	{
		return !(this[6] is DBNull);
	}
}

/// <summary>
/// True if the TargetEndDate field contains a value, otherwise false
/// </summary>
[FieldMapping("HasTargetEndDate")] 
public virtual bool HasTargetEndDate
{
	get
	{
		return !(this[7] is DBNull);
	}
}

/// <summary>
/// True if the CompletedDate field contains a value, otherwise false
/// </summary>
[FieldMapping("HasCompletedDate")] 
public virtual bool HasCompletedDate
{
	get
	{
		return !(this[8] is DBNull);
	}
}

/// <summary>
/// True if the Deadline field contains a value, otherwise false
/// </summary>
[FieldMapping("HasDeadline")] 
public virtual bool HasDeadline
{
	get
	{
		return !(this[9] is DBNull);
	}
}

/// <summary>
/// The value of this PTA_TASK record's Duration field
/// </summary>
/// <remarks>
///  Use the DurationText property for human readable text.
/// </remarks>
[FieldMapping("Duration")] 
public virtual Duration Duration
{
	get
	{
		object value = this[10];
		int actualValue = 0;
		if (!(value is DBNull))
		{
			actualValue = (int)value;
		}
		return new Duration(actualValue);
	}
	set
	{
		this[10] = value.AbsoluteMinutes;
	}
}
/// <summary>
/// Indicates the time duration units that should be used when
/// interpreting the value of the Duration
/// </summary>
public virtual TimeDurationUnits DurationUnits
{
	get
	{
		object value = this[StringDecoder.DecodeString("\u001E/(;.354\u000F43.)")];
		if (value is DBNull)
		{
			return TimeDurationUnits.Hours;
		}
		return (TimeDurationUnits)(byte)value;
	}
	set
	{
		this[StringDecoder.DecodeString("\u001E/(;.354\u000F43.)")] = (byte)value;
	}
}

/// <summary>
/// Unlike the Duration property, this property works
/// with human readable duration text.  The human
/// readable values are based on the values of the Duration and DurationUnits
/// properties.
/// </summary>
[FieldMapping("DurationText")] 
[RecurringCalendarEvent("DurationText")] 
public virtual string DurationText
{
	get
	{
		return Duration.ToString(DurationUnits);
	}
	set
	{
		TimeDurationUnits actualUnits;
		Duration actualTimeDuration = Duration.Parse(value, out actualUnits);
		DurationUnits = actualUnits;
		Duration = actualTimeDuration;
	}
}

/// <summary>
/// The value of this PTA_TASK record's ExpectedEffortLow field
/// </summary>
/// <remarks>
///  Use the ExpectedEffortLowText property for human readable text.
/// </remarks>
[FieldMapping("ExpectedEffortLow")] 
public virtual Duration ExpectedEffortLow
{
	get
	{
		object value = this[11];
		int actualValue = 0;
		if (!(value is DBNull))
		{
			actualValue = (int)value;
		}
		return new Duration(actualValue);
	}
	set
	{
		this[11] = value.AbsoluteMinutes;
	}
}
/// <summary>
/// Indicates the time duration units that should be used when
/// interpreting the value of the ExpectedEffortLow
/// </summary>
public virtual TimeDurationUnits ExpectedEffortLowUnits
{
	get
	{
		object value = this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00165-\u000F43.)")];
		if (value is DBNull)
		{
			return TimeDurationUnits.Hours;
		}
		return (TimeDurationUnits)(byte)value;
	}
	set
	{
		this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00165-\u000F43.)")] = (byte)value;
	}
}

/// <summary>
/// Unlike the ExpectedEffortLow property, this property works
/// with human readable duration text.
/// </summary>
[RecurringCalendarEvent("ExpectedEffortLowText")] 
[FieldMapping("ExpectedEffortLowText")] 
public virtual string ExpectedEffortLowText
{
	get
	{
		return ExpectedEffortLow.ToString(ExpectedEffortLowUnits);
	}
	set
	{
		TimeDurationUnits actualUnits;
		Duration actualTimeDuration = Duration.Parse(value, out actualUnits);
		ExpectedEffortLowUnits = actualUnits;
		ExpectedEffortLow = actualTimeDuration;
	}
}

/// <summary>
/// The value of this PTA_TASK record's ExpectedEffortHigh field
/// </summary>
/// <remarks>
///  Use the ExpectedEffortHighText property for human readable text.
/// </remarks>
[FieldMapping("ExpectedEffortHigh")] 
public virtual Duration ExpectedEffortHigh
{
	get
	{
		object value = this[12];
		int actualValue = 0;
		if (!(value is DBNull))
		{
			actualValue = (int)value;
		}
		return new Duration(actualValue);
	}
	set
	{
		this[12] = value.AbsoluteMinutes;
	}
}
/// <summary>
/// Indicates the time duration units that should be used when
/// interpreting the value of the ExpectedEffortHigh
/// </summary>
public virtual TimeDurationUnits ExpectedEffortHighUnits
{
	get
	{
		object value = this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00123=2\u000F43.)")];
		if (value is DBNull)
		{
			return TimeDurationUnits.Hours;
		}
		return (TimeDurationUnits)(byte)value;
	}
	set
	{
		this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00123=2\u000F43.)")] = (byte)value;
	}
}

/// <summary>
/// Unlike the ExpectedEffortHigh property, this property works
/// with human readable duration text.
/// </summary>
[RecurringCalendarEvent("ExpectedEffortHighText")] 
[FieldMapping("ExpectedEffortHighText")] 
public virtual string ExpectedEffortHighText
{
	get
	{
		return ExpectedEffortHigh.ToString(ExpectedEffortHighUnits);
	}
	set
	{
		TimeDurationUnits actualUnits;
		Duration actualTimeDuration = Duration.Parse(value, out actualUnits);
		ExpectedEffortHighUnits = actualUnits;
		ExpectedEffortHigh = actualTimeDuration;
	}
}

/// <summary>
/// The value of this PTA_TASK record's ExpectedEffortBest field
/// </summary>
/// <remarks>
///  Use the ExpectedEffortBestText property for human readable text.
/// </remarks>
[FieldMapping("ExpectedEffortBest")] 
public virtual Duration ExpectedEffortBest
{
	get
	{
		object value = this[13];
		int actualValue = 0;
		if (!(value is DBNull))
		{
			actualValue = (int)value;
		}
		return new Duration(actualValue);
	}
	set
	{
		this[13] = value.AbsoluteMinutes;
	}
}
/// <summary>
/// Indicates the time duration units that should be used when
/// interpreting the value of the ExpectedEffortBest
/// </summary>
public virtual TimeDurationUnits ExpectedEffortBestUnits
{
	get
	{
		object value = this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u0018?).\u000F43.)")];
		if (value is DBNull)
		{
			return TimeDurationUnits.Hours;
		}
		return (TimeDurationUnits)(byte)value;
	}
	set
	{
		this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u0018?).\u000F43.)")] = (byte)value;
	}
}

/// <summary>
/// Unlike the ExpectedEffortBest property, this property works
/// with human readable duration text.
/// </summary>
[RecurringCalendarEvent("ExpectedEffortBestText")] 
[FieldMapping("ExpectedEffortBestText")] 
public virtual string ExpectedEffortBestText
{
	get
	{
		return ExpectedEffortBest.ToString(ExpectedEffortBestUnits);
	}
	set
	{
		TimeDurationUnits actualUnits;
		Duration actualTimeDuration = Duration.Parse(value, out actualUnits);
		ExpectedEffortBestUnits = actualUnits;
		ExpectedEffortBest = actualTimeDuration;
	}
}

/// <summary>
/// The value of this PTA_TASK record's ActualEffort field
/// </summary>
/// <remarks>
///  Use the ActualEffortText property for human readable text.
/// </remarks>
[FieldMapping("ActualEffort")] 
public virtual Duration ActualEffort
{
	get
	{
		object value = this[14];
		int actualValue = 0;
		if (!(value is DBNull))
		{
			actualValue = (int)value;
		}
		return new Duration(actualValue);
	}
	set
	{
		this[14] = value.AbsoluteMinutes;
	}
}
/// <summary>
/// Indicates the time duration units that should be used when
/// interpreting the value of the ActualEffort
/// </summary>
public virtual TimeDurationUnits ActualEffortUnits
{
	get
	{
		object value = this[StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)")];
		if (value is DBNull)
		{
			return TimeDurationUnits.Hours;
		}
		return (TimeDurationUnits)(byte)value;
	}
	set
	{
		this[StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)")] = (byte)value;
	}
}

/// <summary>
/// Unlike the ActualEffort property, this property works
/// with human readable duration text.
/// </summary>
[RecurringCalendarEvent("ActualEffortText")] 
[FieldMapping("ActualEffortText")] 
public virtual string ActualEffortText
{
	get
	{
		return ActualEffort.ToString(ActualEffortUnits);
	}
	set
	{
		TimeDurationUnits actualUnits;
		Duration actualTimeDuration = Duration.Parse(value, out actualUnits);
		ActualEffortUnits = actualUnits;
		ActualEffort = actualTimeDuration;
	}
}

/// <summary>
/// The value of this PTA_TASK record's EffortLeft field
/// </summary>
/// <remarks>
///  Use the EffortLeftText property for human readable text.
/// </remarks>
[FieldMapping("EffortLeft")] 
public virtual Duration EffortLeft
{
	get
	{
		object value = this[15];
		int actualValue = 0;
		if (!(value is DBNull))
		{
			actualValue = (int)value;
		}
		return new Duration(actualValue);
	}
	set
	{
		this[15] = value.AbsoluteMinutes;
	}
}
/// <summary>
/// Indicates the time duration units that should be used when
/// interpreting the value of the EffortLeft
/// </summary>
public virtual TimeDurationUnits EffortLeftUnits
{
	get
	{
		object value = this[StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)")];
		if (value is DBNull)
		{
			return TimeDurationUnits.Hours;
		}
		return (TimeDurationUnits)(byte)value;
	}
	set
	{
		this[StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)")] = (byte)value;
	}
}

/// <summary>
/// Unlike the EffortLeft property, this property works
/// with human readable duration text.
/// </summary>
[RecurringCalendarEvent("EffortLeftText")] 
[FieldMapping("EffortLeftText")] 
public virtual string EffortLeftText
{
	get
	{
		return EffortLeft.ToString(EffortLeftUnits);
	}
	set
	{
		TimeDurationUnits actualUnits;
		Duration actualTimeDuration = Duration.Parse(value, out actualUnits);
		EffortLeftUnits = actualUnits;
		EffortLeft = actualTimeDuration;
	}
}


/// <summary>
/// The value of this PTA_TASK record's ExpectedCostLow field
/// </summary>
[PropertyMapping("ExpectedCostLow")] 
[FieldMapping("ExpectedCostLow")] 
public virtual decimal ExpectedCostLow
{
	get
	{
		object value = this[16];
		if (value is DBNull)
		{
			return 0m;
		}
		return (decimal)value;
	}
	set
	{
		this[16] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's ExpectedCostHigh field
/// </summary>
[FieldMapping("ExpectedCostHigh")] 
[PropertyMapping("ExpectedCostHigh")] 
public virtual decimal ExpectedCostHigh
{
	get
	{
		object value = this[17];
		if (value is DBNull)
		{
			return 0m;
		}
		return (decimal)value;
	}
	set
	{
		this[17] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's ActualCost field
/// </summary>
[PropertyMapping("ActualCost")] 
[FieldMapping("ActualCost")] 
public virtual decimal ActualCost
{
	get
	{
		object value = this[18];
		if (value is DBNull)
		{
			return 0m;
		}
		return (decimal)value;
	}
	set
	{
		this[18] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Expanded field
/// </summary>
[FieldMapping("Expanded")] 
[PropertyMapping("Expanded")] 
public virtual bool Expanded
{
	get
	{
		object value = this[20];
		if (value is DBNull)
		{
			return true;
		}
		return (bool)value;
	}
	set
	{
		this[20] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Sensitivity field
/// </summary>
[PropertyMapping("Sensitivity")] 
[FieldMapping("Sensitivity")] 
public virtual int Sensitivity
{
	get
	{
		object value = this[21];
		if (value is DBNull)
		{
			return 0;
		}
		return (int)value;
	}
	set
	{
		this[21] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Assigned field
/// </summary>
[FieldMapping("Assigned")] 
[PropertyMapping("Assigned")] 
public virtual bool Assigned
{
	get
	{
		object value = this[22];
		if (value is DBNull)
		{
			return false;
		}
		return (bool)value;
	}
	set
	{
		this[22] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's BillingInformation field
/// </summary>
[PropertyMapping("BillingInformation")] 
[FieldMapping("BillingInformation")] 
public virtual string BillingInformation
{
	get
	{
		object value = this[23];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[23] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Company field
/// </summary>
[FieldMapping("Company")] 
[PropertyMapping("Company")] 
public virtual string Company
{
	get
	{
		object value = this[24];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[24] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Mileage field
/// </summary>
[FieldMapping("Mileage")] 
[PropertyMapping("Mileage")] 
public virtual string Mileage
{
	get
	{
		object value = this[25];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[25] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Status field
/// </summary>
[FieldMapping("Status")] 
public virtual TaskStatus Status
{
	get
	{
		object value = this[26];
		if (value is DBNull)
		{
			return TaskStatus.NotStarted;
		}
		return (TaskStatus)(int)value;
	}
	set
	{
		this[26] = (int)value;
	}
}
/// <summary>
/// Returns an integer representation of the <see cref="Status"/>
/// property.  This property is intended to be used for setting
/// and data-binding purposes
/// </summary>
[PropertyMapping("Status")] 
public virtual int StatusAsint
{
	get
	{
		return (int)Status;
	}
	set
	{
		Status = (TaskStatus)value;
	}
}
		/// <summary>
		/// See <see cref="StatusText"/>.
		/// </summary>
		/// <param name="TaskStatusValue"></param>
		public static string StatusToText(TaskStatus TaskStatusValue) {
			return TaskRecord.DescriptionOf(TaskStatusValue);
		}
		/// <summary>
		/// See <see cref="StatusText"/>.
		/// </summary>
		/// <param name="displayText"></param>
		public static TaskStatus StatusFromText(string displayText) {
			return (TaskStatus)TaskRecord.ValueOfDescription(typeof(TaskStatus), displayText);
		}
/// <summary>
/// Unlike the Status property, this property works
/// with a human readable string instead of an enumeration.
/// </summary>
[FieldMapping("StatusText")] 
[RecurringCalendarEvent("StatusText")] 
public virtual string StatusText
{
	get
	{
		return StatusToText(Status);
	}
	set
	{
		Status = StatusFromText(value);
	}
}

/// <summary>
/// The value of this PTA_TASK record's PercentCompleted field
/// </summary>
[PropertyMapping("PercentCompleted")] 
[FieldMapping("PercentCompleted")] 
public virtual int PercentCompleted
{
	get
	{
		object value = this[27];
		if (value is DBNull)
		{
			return 0;
		}
		return (int)value;
	}
	set
	{
		this[27] = value;
	}
}

/// <summary>
/// True if the DateCreated field contains a value, otherwise false
/// </summary>
[FieldMapping("HasDateCreated")] 
public virtual bool HasDateCreated
{
	get
	{
		return !(this[28] is DBNull);
	}
}

/// <summary>
/// True if the DateModified field contains a value, otherwise false
/// </summary>
[FieldMapping("HasDateModified")] 
public virtual bool HasDateModified
{
	get
	{
		return !(this[29] is DBNull);
	}
}

/// <summary>
/// The value of this PTA_TASK record's Notes field
/// </summary>
[FieldMapping("Notes")] 
[PropertyMapping("Notes")] 
public virtual string Notes
{
	get
	{
		object value = this[30];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[30] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's IsMilestone field
/// </summary>
[PropertyMapping("IsMilestone")] 
[FieldMapping("IsMilestone")] 
public virtual bool IsMilestone
{
	get
	{
		object value = this[31];
		if (value is DBNull)
		{
			return false;
		}
		return (bool)value;
	}
	set
	{
		this[31] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's EffortDriven field
/// </summary>
[PropertyMapping("EffortDriven")] 
[FieldMapping("EffortDriven")] 
public virtual bool EffortDriven
{
	get
	{
		object value = this[32];
		if (value is DBNull)
		{
			return true;
		}
		return (bool)value;
	}
	set
	{
		this[32] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's ConstraintType field
/// </summary>
[FieldMapping("ConstraintType")] 
public virtual TaskConstraintType ConstraintType
{
	get
	{
		object value = this[33];
		if (value is DBNull)
		{
			return TaskConstraintType.AsSoonAsPossible;
		}
		return (TaskConstraintType)(int)value;
	}
	set
	{
		this[33] = (int)value;
	}
}
/// <summary>
/// Returns an integer representation of the <see cref="ConstraintType"/>
/// property.  This property is intended to be used for setting
/// and data-binding purposes
/// </summary>
[PropertyMapping("ConstraintType")] 
public virtual int ConstraintTypeAsint
{
	get
	{
		return (int)ConstraintType;
	}
	set
	{
		ConstraintType = (TaskConstraintType)value;
	}
}
		/// <summary>
		/// See <see cref="ConstraintTypeText"/>.
		/// </summary>
		/// <param name="TaskConstraintTypeValue"></param>
		public static string ConstraintTypeToText(TaskConstraintType TaskConstraintTypeValue) {
			return TaskRecord.DescriptionOf(TaskConstraintTypeValue);
		}
		/// <summary>
		/// See <see cref="ConstraintTypeText"/>.
		/// </summary>
		/// <param name="displayText"></param>
		public static TaskConstraintType ConstraintTypeFromText(string displayText) {
			return (TaskConstraintType)TaskRecord.ValueOfDescription(typeof(TaskConstraintType), displayText);
		}
/// <summary>
/// Unlike the ConstraintType property, this property works
/// with a human readable string instead of an enumeration.
/// </summary>
[FieldMapping("ConstraintTypeText")] 
[RecurringCalendarEvent("ConstraintTypeText")] 
public virtual string ConstraintTypeText
{
	get
	{
		return ConstraintTypeToText(ConstraintType);
	}
	set
	{
		ConstraintType = ConstraintTypeFromText(value);
	}
}

/// <summary>
/// True if the ConstraintDate field contains a value, otherwise false
/// </summary>
[FieldMapping("HasConstraintDate")] 
public virtual bool HasConstraintDate
{
	get
	{
		return !(this[34] is DBNull);
	}
}

/// <summary>
/// The value of this PTA_TASK record's IsForeign field
/// </summary>
[PropertyMapping("IsForeign")] 
[FieldMapping("IsForeign")] 
public virtual bool IsForeign
{
	get
	{
		object value = this[35];
		if (value is DBNull)
		{
			return false;
		}
		return (bool)value;
	}
	set
	{
		this[35] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's IsCompleted field
/// </summary>
[FieldMapping("IsCompleted")] 
[PropertyMapping("IsCompleted")] 
public virtual bool IsCompleted
{
	get
	{
		object value = this[36];
		if (value is DBNull)
		{
			return false;
		}
		return (bool)value;
	}
	set
	{
		this[36] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Keywords field
/// </summary>
[PropertyMapping("Keywords")] 
[FieldMapping("Keywords")] 
public virtual string Keywords
{
	get
	{
		object value = this[37];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[37] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's WBS field
/// </summary>
[PropertyMapping("WBS")] 
[FieldMapping("WBS")] 
public virtual string WBS
{
	get
	{
		object value = this[38];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[38] = value;
	}
}

/// <summary>
/// The value of this PTA_TASK record's Place field
/// </summary>
[FieldMapping("Place")] 
[PropertyMapping("Place")] 
public virtual string Place
{
	get
	{
		object value = this[39];
		if (value is DBNull)
		{
			return string.Empty;
		}
		return (string)value;
	}
	set
	{
		this[39] = value;
	}
}
public virtual Project3 Project
{
	get
	{
		object foreignKeyValue = ProjectId;
		if(project != null)
		{ 
			if (foreignKeyValue != null && foreignKeyValue.Equals(projectKey)) {
				return project;
			} else {
				project = null;
				projectKey = foreignKeyValue;
			}
		}
		PlannerDatabase theRecordset = Database;
		if (theRecordset != null)
		{
			project = (Project3)theRecordset.TableOf(DataSetBase.RecordType.ProjectsTable)[foreignKeyValue];
			projectKey = foreignKeyValue;
		}
		return project;
	}
}
public virtual TaskRecord MasterParentTask
{
	get
	{
		object foreignKeyValue = ParentTaskId;
		if(masterParentTask != null)
		{ 
			if (foreignKeyValue != null && foreignKeyValue.Equals(masterParentTaskKey)) {
				return masterParentTask;
			} else {
				masterParentTask = null;
				masterParentTaskKey = foreignKeyValue;
			}
		}
		PlannerDatabase theRecordset = Database;
		if (theRecordset != null)
		{
			masterParentTask = (TaskRecord)theRecordset.TableOf(DataSetBase.RecordType.TasksTable)[foreignKeyValue];
			masterParentTaskKey = foreignKeyValue;
		}
		return masterParentTask;
	}
}
/// <summary>
/// Holds the collection of child task records of this record.  This collection is managed
/// by the CreateChildTasksCollection method.
/// </summary>
public virtual TaskRecord.ChildTasksCollection ChildTasks
{
	get
	{
		if(childTasks == null)
		{
			childTasks = CreateChildTasksCollection();
		}
		return childTasks;
	}
}

/// <summary>
/// Creates the <see cref="ChildTasks"/> collection for the
/// current record.
/// </summary>
/// <returns>The <see cref="ChildTasks"/> collection for this record</returns>
protected virtual TaskRecord.ChildTasksCollection CreateChildTasksCollection()
{
	return new TaskRecord.ChildTasksCollection(this);
}
/// <summary>
/// Holds the collection of task dependency records in which this record
/// is the dependent task.  This collection is managed
/// by the CreateDependentTaskDependenciesCollection method.
/// </summary>
public virtual TaskRecord.DependentTaskDependenciesCollection DependentTaskDependencies
{
	get
	{
		if(dependentTaskDependencies == null)
		{
			dependentTaskDependencies = CreateDependentTaskDependenciesCollection();
		}
		return dependentTaskDependencies;
	}
}

/// <summary>
/// Creates the <see cref="DependentTaskDependencies"/> collection for the
/// current record.
/// </summary>
/// <returns>The <see cref="DependentTaskDependencies"/> collection for this record</returns>
protected virtual TaskRecord.DependentTaskDependenciesCollection CreateDependentTaskDependenciesCollection()
{
	return new TaskRecord.DependentTaskDependenciesCollection(this);
}
/// <summary>
/// Holds the collection of task dependency records in which this record
/// is the providing task.  This collection is managed
/// by the CreateProviderTaskDependenciesCollection method.
/// </summary>
public virtual TaskRecord.ProviderTaskDependenciesCollection ProviderTaskDependencies
{
	get
	{
		if(providerTaskDependencies == null)
		{
			providerTaskDependencies = CreateProviderTaskDependenciesCollection();
		}
		return providerTaskDependencies;
	}
}

/// <summary>
/// Creates the <see cref="ProviderTaskDependencies"/> collection for the
/// current record.
/// </summary>
/// <returns>The <see cref="ProviderTaskDependencies"/> collection for this record</returns>
protected virtual TaskRecord.ProviderTaskDependenciesCollection CreateProviderTaskDependenciesCollection()
{
	return new TaskRecord.ProviderTaskDependenciesCollection(this);
}
/// <summary>
/// Holds the collection of resource assignment records of this record.  This collection is managed
/// by the CreateTaskWorkResourcesCollection method.
/// </summary>
public virtual TaskRecord.TaskWorkResourcesCollection TaskWorkResources
{
	get
	{
		if(taskWorkResources == null)
		{
			taskWorkResources = CreateTaskWorkResourcesCollection();
		}
		return taskWorkResources;
	}
}

/// <summary>
/// Creates the <see cref="TaskWorkResources"/> collection for the
/// current record.
/// </summary>
/// <returns>The <see cref="TaskWorkResources"/> collection for this record</returns>
protected virtual TaskRecord.TaskWorkResourcesCollection CreateTaskWorkResourcesCollection()
{
	return new TaskRecord.TaskWorkResourcesCollection(this);
}
/// <summary>
/// Holds the collection of contact records of this record.  This collection is managed
/// by the CreateTaskContactsCollection method.
/// </summary>
public virtual TaskRecord.TaskContactsCollection TaskContacts
{
	get
	{
		if(taskContacts == null)
		{
			taskContacts = CreateTaskContactsCollection();
		}
		return taskContacts;
	}
}

/// <summary>
/// Creates the <see cref="TaskContacts"/> collection for the
/// current record.
/// </summary>
/// <returns>The <see cref="TaskContacts"/> collection for this record</returns>
protected virtual TaskRecord.TaskContactsCollection CreateTaskContactsCollection()
{
	return new TaskRecord.TaskContactsCollection(this);
}



#endregion


#region << Instance Methods >>



/// <summary>
/// See <see cref="Dalriza.Record.Record.RecordType"/>.
/// </summary>
public override int RecordType
{
	get
	{
		return IsDetailsEnabled();
	}
}

/// <summary>
/// Returns the value of the <see cref="RecordType"/> property in a static context
/// </summary>
public static int IsDetailsEnabled() {
	return 19;
}

/// <summary>
/// The RecordCollection to which this record belongs.
/// </summary>
public virtual ProjectRecordCollection2 Collection
{
	get
	{
		return (ProjectRecordCollection2)ParentCollection;
	}
	set
	{
		ParentCollection = value;
	}
}

/// <summary>
/// The database to which this record belongs.
/// </summary>
public virtual PlannerDatabase Database
{
	get
{
			return (PlannerDatabase)DatabaseBase;
}
}

		public override IRecordPrioritizer RecordPrioritizer
		{
			get {
				return new TaskPrioritizer();
			}
		}

		public override string RecordTypeDisplayName
		{
			get {
				return StringDecoder.DecodeString( "\u000E;)1" );
			}
		}

		public override string RecordDisplayName
		{
			get {
				return Name;
			}
		}

#endregion

	public class PlaceholderState
	{

	}

	/// <summary>
	/// Captures the state of the relationship betwen a record and
	/// its parent record.  This is used by the
	/// <see cref="SaveParentState"/> method.
	/// </summary>
	public class TaskParentState : ParentStateBase 
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TaskParentState"/> class.
		/// </summary>
		/// <param name="parentId">The primary key of the record's
		/// parent record</param>
		/// <param name="record">The record being saved</param>
		public TaskParentState(object parentId, TaskRecord record) : base(parentId) {
			SaveState(record);
		}

		/// <summary>
		/// Saves the state of the given record
		/// </summary>
		/// <param name="record">The record whose relationship to its
		/// parent record is to be saved</param>
		public virtual void SaveState(TaskRecord record) {
			base.a(record.ParentTaskId);
			_ProjectId = record.ProjectId;
		}

		/// <summary>
		/// Restores the state of the given record
		/// </summary>
		/// <param name="record">The record whose relationship to its
		/// parent record is to be restored</param>
		public virtual void RestoreState(TaskRecord record) {
			record.ParentTaskId = (Guid)base.a();
			record.ProjectId = (Guid)_ProjectId;
		}

		private object _ProjectId;
	}

	/// <summary>
	/// Represents the collection of child task records for PTA_TASK records.
	/// </summary>
	[DefaultMemberAttribute("Item")] 
	public partial class ChildTasksCollection : RecordCollectionBase 
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.TasksTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		/// <summary>
		/// Initializes a new instance of the <see cref="ChildTasksCollection"/> class.
		/// </summary>
		/// <param name="owner">The parent record</param>
		public ChildTasksCollection(TaskRecord owner) 
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}

		/// <summary>
		/// Returns an array of child records.
		/// </summary>
		/// <param name="additionalSelectCriteria">Additional criteria to
		/// be used to determine which child records to return</param>
		/// <returns>An array of child records</returns>
		public TaskRecord[] SelectChildTasks(RecordSelectCriteria additionalSelectCriteria) {
			RecordSelectCriteria actualSelectCriteria = new RecordSelectCriteria(true);
			actualSelectCriteria.AddCriteria(additionalSelectCriteria);
			actualSelectCriteria.AddCriteria(ownerCriteria);
			return (TaskRecord[])database.TableOf(DataSetBase.RecordType.TasksTable).Select(actualSelectCriteria).ToArray(typeof(TaskRecord));
		}

		/// <summary>
		/// Removes the association between the given child record and
		/// its parent.
		/// </summary>
		/// <param name="item">The child record whose association is to be removed</param>
		public void RemoveChildTask(TaskRecord item) {
			CheckCache();
			int itemIndex = IndexOfRecord(item);
			if (itemIndex >= 0) {
				RemoveAt(itemIndex);
			}
		}

		/// <summary>
		/// Indicates whether or not the given record is a member
		/// of the collection.
		/// </summary>
		/// <param name="item">The item to be tested</param>
		/// <returns><c>True</c> if the given record is a member of the
		/// collection, <c>false</c> otherwise</returns>
		public bool ContainsChildTask(TaskRecord item) {
			return IndexOfRecord(item) >= 0;
		}

		/// <summary>
		/// Associates the given record with the collection and data source.
		/// Once the record is associated, subsequent updates to the record
		/// will propagate to the data source.
		/// </summary>
		/// <param name="item">The record to be associated with the collection</param>
		public void AddChildTask(TaskRecord item) {
			AssociateRecord(item);
			InvalidateCache();
		}
	}

	/// <summary>
	/// Represents the collection of dependent task dependency records for PTA_TASK records.
	/// </summary>
	[DefaultMemberAttribute("Item")] 
	public partial class DependentTaskDependenciesCollection : RecordCollectionBase 
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.TaskDependenciesTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		/// <summary>
		/// Initializes a new instance of the <see cref="DependentTaskDependenciesCollection"/> class.
		/// </summary>
		/// <param name="owner">The parent record</param>
		public DependentTaskDependenciesCollection(TaskRecord owner) 
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\u001E?*?4>?4.\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}

		/// <summary>
		/// Returns an array of child records.
		/// </summary>
		/// <param name="additionalSelectCriteria">Additional criteria to
		/// be used to determine which child records to return</param>
		/// <returns>An array of child records</returns>
		public TaskDependency2[] SelectDependentDependencies(RecordSelectCriteria additionalSelectCriteria) {
			RecordSelectCriteria actualSelectCriteria = new RecordSelectCriteria(true);
			actualSelectCriteria.AddCriteria(additionalSelectCriteria);
			actualSelectCriteria.AddCriteria(ownerCriteria);
			return (TaskDependency2[])database.TableOf(DataSetBase.RecordType.TaskDependenciesTable).Select(actualSelectCriteria).ToArray(typeof(TaskDependency2));
		}

		/// <summary>
		/// Removes the association between the given child record and
		/// its parent.
		/// </summary>
		/// <param name="item">The child record whose association is to be removed</param>
		public void RemoveDependentDependency(TaskDependency2 item) {
			CheckCache();
			int itemIndex = IndexOfRecord(item);
			if (itemIndex >= 0) {
				RemoveAt(itemIndex);
			}
		}

		/// <summary>
		/// Indicates whether or not the given record is a member
		/// of the collection.
		/// </summary>
		/// <param name="item">The item to be tested</param>
		/// <returns><c>True</c> if the given record is a member of the
		/// collection, <c>false</c> otherwise</returns>
		public bool ContainsDependentDependency(TaskDependency2 item) {
			return IndexOfRecord(item) >= 0;
		}

		/// <summary>
		/// Associates the given record with the collection and data source.
		/// Once the record is associated, subsequent updates to the record
		/// will propagate to the data source.
		/// </summary>
		/// <param name="item">The record to be associated with the collection</param>
		public void AddDependentDependency(TaskDependency2 item) {
			AssociateRecord(item);
			InvalidateCache();
		}
	}

	/// <summary>
	/// Represents the collection of provider task dependency records for PTA_TASK records.
	/// </summary>
	[DefaultMemberAttribute("Item")] 
	public partial class ProviderTaskDependenciesCollection : RecordCollectionBase 
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.TaskDependenciesTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		/// <summary>
		/// Initializes a new instance of the <see cref="ProviderTaskDependenciesCollection"/> class.
		/// </summary>
		/// <param name="owner">The parent record</param>
		public ProviderTaskDependenciesCollection(TaskRecord owner) 
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\n(5,3>?(\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}

		/// <summary>
		/// Returns an array of child records.
		/// </summary>
		/// <param name="additionalSelectCriteria">Additional criteria to
		/// be used to determine which child records to return</param>
		/// <returns>An array of child records</returns>
		public TaskDependency2[] SelectProviderDependencies(RecordSelectCriteria additionalSelectCriteria) {
			RecordSelectCriteria actualSelectCriteria = new RecordSelectCriteria(true);
			actualSelectCriteria.AddCriteria(additionalSelectCriteria);
			actualSelectCriteria.AddCriteria(ownerCriteria);
			return (TaskDependency2[])database.TableOf(DataSetBase.RecordType.TaskDependenciesTable).Select(actualSelectCriteria).ToArray(typeof(TaskDependency2));
		}

		/// <summary>
		/// Removes the association between the given child record and
		/// its parent.
		/// </summary>
		/// <param name="item">The child record whose association is to be removed</param>
		public void RemoveProviderDependency(TaskDependency2 item) {
			CheckCache();
			int itemIndex = IndexOfRecord(item);
			if (itemIndex >= 0) {
				RemoveAt(itemIndex);
			}
		}

		/// <summary>
		/// Indicates whether or not the given record is a member
		/// of the collection.
		/// </summary>
		/// <param name="item">The item to be tested</param>
		/// <returns><c>True</c> if the given record is a member of the
		/// collection, <c>false</c> otherwise</returns>
		public bool ContainsProviderDependency(TaskDependency2 item) {
			return IndexOfRecord(item) >= 0;
		}

		/// <summary>
		/// Associates the given record with the collection and data source.
		/// Once the record is associated, subsequent updates to the record
		/// will propagate to the data source.
		/// </summary>
		/// <param name="item">The record to be associated with the collection</param>
		public void AddProviderDependency(TaskDependency2 item) {
			AssociateRecord(item);
			InvalidateCache();
		}
	}

	/// <summary>
	/// Represents the collection of resource assignment records for PTA_TASK records.
	/// </summary>
	[DefaultMemberAttribute("Item")] 
	public partial class TaskWorkResourcesCollection : RecordCollectionBase 
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		/// <summary>
		/// Initializes a new instance of the <see cref="TaskWorkResourcesCollection"/> class.
		/// </summary>
		/// <param name="owner">The parent record</param>
		public TaskWorkResourcesCollection(TaskRecord owner) 
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}

		/// <summary>
		/// Returns an array of child records.
		/// </summary>
		/// <param name="additionalSelectCriteria">Additional criteria to
		/// be used to determine which child records to return</param>
		/// <returns>An array of child records</returns>
		public ResourceAssignment2[] SelectTaskWorkResources(RecordSelectCriteria additionalSelectCriteria) {
			RecordSelectCriteria actualSelectCriteria = new RecordSelectCriteria(true);
			actualSelectCriteria.AddCriteria(additionalSelectCriteria);
			actualSelectCriteria.AddCriteria(ownerCriteria);
			return (ResourceAssignment2[])database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).Select(actualSelectCriteria).ToArray(typeof(ResourceAssignment2));
		}

		/// <summary>
		/// Removes the association between the given child record and
		/// its parent.
		/// </summary>
		/// <param name="item">The child record whose association is to be removed</param>
		public void RemoveTaskWorkResource(ResourceAssignment2 item) {
			CheckCache();
			int itemIndex = IndexOfRecord(item);
			if (itemIndex >= 0) {
				RemoveAt(itemIndex);
			}
		}

		/// <summary>
		/// Indicates whether or not the given record is a member
		/// of the collection.
		/// </summary>
		/// <param name="item">The item to be tested</param>
		/// <returns><c>True</c> if the given record is a member of the
		/// collection, <c>false</c> otherwise</returns>
		public bool ContainsTaskWorkResource(ResourceAssignment2 item) {
			return IndexOfRecord(item) >= 0;
		}

		/// <summary>
		/// Associates the given record with the collection and data source.
		/// Once the record is associated, subsequent updates to the record
		/// will propagate to the data source.
		/// </summary>
		/// <param name="item">The record to be associated with the collection</param>
		public void AddTaskWorkResource(ResourceAssignment2 item) {
			AssociateRecord(item);
			InvalidateCache();
		}
	}

	/// <summary>
	/// Represents the collection of contact records for PTA_TASK records.
	/// </summary>
	[DefaultMemberAttribute("Item")] 
	public partial class TaskContactsCollection : RecordCollectionBase 
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.TaskContactsTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		/// <summary>
		/// Initializes a new instance of the <see cref="TaskContactsCollection"/> class.
		/// </summary>
		/// <param name="owner">The parent record</param>
		public TaskContactsCollection(TaskRecord owner) 
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}

		/// <summary>
		/// Returns an array of child records.
		/// </summary>
		/// <param name="additionalSelectCriteria">Additional criteria to
		/// be used to determine which child records to return</param>
		/// <returns>An array of child records</returns>
		public TaskContactRecord[] SelectTaskContacts(RecordSelectCriteria additionalSelectCriteria) {
			RecordSelectCriteria actualSelectCriteria = new RecordSelectCriteria(true);
			actualSelectCriteria.AddCriteria(additionalSelectCriteria);
			actualSelectCriteria.AddCriteria(ownerCriteria);
			return (TaskContactRecord[])database.TableOf(DataSetBase.RecordType.TaskContactsTable).Select(actualSelectCriteria).ToArray(typeof(TaskContactRecord));
		}

		/// <summary>
		/// Removes the association between the given child record and
		/// its parent.
		/// </summary>
		/// <param name="item">The child record whose association is to be removed</param>
		public void RemoveTaskContact(TaskContactRecord item) {
			CheckCache();
			int itemIndex = IndexOfRecord(item);
			if (itemIndex >= 0) {
				RemoveAt(itemIndex);
			}
		}

		/// <summary>
		/// Indicates whether or not the given record is a member
		/// of the collection.
		/// </summary>
		/// <param name="item">The item to be tested</param>
		/// <returns><c>True</c> if the given record is a member of the
		/// collection, <c>false</c> otherwise</returns>
		public bool ContainsTaskContact(TaskContactRecord item) {
			return IndexOfRecord(item) >= 0;
		}

		/// <summary>
		/// Associates the given record with the collection and data source.
		/// Once the record is associated, subsequent updates to the record
		/// will propagate to the data source.
		/// </summary>
		/// <param name="item">The record to be associated with the collection</param>
		public void AddTaskContact(TaskContactRecord item) {
			AssociateRecord(item);
			InvalidateCache();
		}
	}
}
