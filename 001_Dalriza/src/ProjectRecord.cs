/*
 * Gives typed access to one project row. Each property reads a value from the record indexer by
 * position or by column name, returns a fixed default when the value is DBNull, and writes values
 * back with enums stored as int or byte and durations stored as minutes. Related records are
 * looked up by id in other tables of the owning PlannerDatabase and cached together with the id
 * they were fetched for. Child collections are created on first access, and each one filters its
 * table by this project's RecordId. SaveParentState captures the parent link in a
 * ParentProjectState, and RestoreParentState writes that snapshot back.
 */
using System;
using System.Data;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Dalriza;
using Dalriza.Record;
using Dalriza.Achieve.PTA;


public partial class ProjectRecord : RecordBase
{
    /// <summary>
    /// Captures ParentProjectId and ResultAreaId in a ParentProjectState. Callers hold the result
    /// as a plain object and pass it back to RestoreParentState to undo a re-parenting.
    /// </summary>
    public override object SaveParentState()
    {
        return (new ParentProjectState(this.ParentProjectId, this));
    }

    /// <summary>
    /// Only a ParentProjectState is restored here. Any other object, and null as well, goes to the
    /// base implementation, because the `as` cast turns both into null.
    /// </summary>
    public override void RestoreParentState(object parentState)
    {
        ParentProjectState state = parentState as ParentProjectState;
        if (state != null) {
            // Puts the saved ParentProjectId and ResultAreaId back onto this record, overwriting
            // whatever values it holds now.
            state.RestoreState(this);
        }
        else {
            base.RestoreParentState(parentState);
        }
    }

    public partial class ParentProjectState : ParentStateBase
    {
        /// <summary>
        /// The base constructor receives parentId, but the SaveState shown here then sets ParentId
        /// from projectBase.ParentProjectId. With that SaveState, the stored id comes from the
        /// record, not from the argument.
        /// </summary>
        public ParentProjectState(object parentId, ProjectRecord projectBase) : base(parentId)
        {
            SaveState(projectBase);
        }

        /// <summary>
        /// Virtual so that a derived state can capture more columns. An override that does not call
        /// this one leaves ParentId as the constructor set it and leaves ResultAreaId unset.
        /// </summary>
        public virtual void SaveState(ProjectRecord projectBase)
        {
            this.ParentId = projectBase.ParentProjectId;
            this.ResultAreaId = projectBase.ResultAreaId;
        }

        /// <summary>
        /// ParentId must hold a boxed Guid. Unboxing null to Guid throws NullReferenceException,
        /// and unboxing another type throws InvalidCastException.
        /// </summary>
        public virtual void RestoreState(ProjectRecord projectBase)
        {
            projectBase.ParentProjectId = (System.Guid) this.ParentId;
            projectBase.ResultAreaId = this.ResultAreaId;
        }
    }


    /// <summary>
    /// Looks the row up through the projects table indexer by its id. The cast requires the table
    /// to return a ProjectRecord or null.
    /// </summary>
    public static ProjectRecord GetRecordById(DataSetBase database, System.Guid id)
    {
        return (ProjectRecord) database.TableOf(DataSetBase.RecordType.ProjectsTable)[id];
    }


    /// <summary>
    /// Runs the criteria against the projects table and copies the matching records into a typed
    /// ProjectRecord array.
    /// </summary>
    public static ProjectRecord[] GetRecordsByCriteria(DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria)
    {
        return (ProjectRecord[]) database.TableOf(DataSetBase.RecordType.ProjectsTable).Select(criteria).ToArray(typeof(ProjectRecord));
    }


    /// <summary>
    /// Resolves property metadata through the projects table of this record's own database, so the
    /// result depends on Database being set when the call is made.
    /// </summary>
    public override System.Reflection.PropertyInfo GetProperty(string name)
    {
        PlannerDatabase database = this.Database;
        return ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectsTable).GetPropertyInfo(name);
    }

    /// <summary>
    /// Does the same lookup as GetProperty, but for several names in one call through the params
    /// array.
    /// </summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] names)
    {
        PlannerDatabase database = this.Database;
        return ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectsTable).GetPropertyInfo(names);
    }


    /// <summary>
    /// Static, so callers can read this value straight from a raw DataRow without building a
    /// ProjectRecord. The column name comes from StringDecoder, and DBNull is turned into null.
    /// </summary>
    public static object GetValueOrNull(DataRow dataRow)
    {
        object result = dataRow[StringDecoder.DecodeString("\n(50?9.\u0013>")];
        return (result is DBNull ? null : result);
    }

    /// <summary>
    /// Works like GetValueOrNull but reads the requested DataRowVersion. In ADO.NET, for example,
    /// Original gives the value before pending edits and Current gives the edited value.
    /// </summary>
    public static object GetValueOrNullByVersion(DataRow dataRow, DataRowVersion rowVersion)
    {
        object result = dataRow[StringDecoder.DecodeString("\n(50?9.\u0013>"), rowVersion];
        return (result is DBNull ? null : result);
    }


    /// <summary>
    /// Expansion state is kept in the Expanded column, so it is stored with the row rather than
    /// held in memory.
    /// </summary>
    public override void SetExpansionState(bool isExpanded)
    {
        this.Expanded = isExpanded;
    }


    /// <summary>
    /// Reads Expanded, which reports true while the column is DBNull, so a new row counts as
    /// expanded.
    /// </summary>
    public override bool GetExpansionState()
    {
        return this.Expanded;
    }


    /// <summary>
    /// Returns the clamped Priority, so the framework never sees a value above 100000, even when a
    /// larger value is stored.
    /// </summary>
    public override int GetPriority()
    {
        return this.Priority;
    }


    /// <summary>
    /// For prioritization, completion is the IsCompleted flag, which reads false while the column
    /// is DBNull.
    /// </summary>
    public override bool GetPriorityCompleted()
    {
        return this.IsCompleted;
    }


    /// <summary>
    /// Finds the owning PlannerDatabase in the DataSet's ExtendedProperties under a key from
    /// StringDecoder. When the row has no DataSet, or the entry is missing, no table is set.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet dataSet = this.DataSet;
        if (dataSet != null) {
            // The direct cast throws InvalidCastException if the entry holds another type. A null
            // entry passes through, and the check below handles it.
            PlannerDatabase achieveDatabase = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (achieveDatabase != null) {
                this.SetDatabaseTable((RecordTable) ((DataSetBase) achieveDatabase).TableOf(DataSetBase.RecordType.ProjectsTable));
            }
        }
    }


    /// <summary>
    /// Builds criteria for records that share both this project's ResultAreaId and its
    /// ParentProjectId. The two filters use the same operator string and are added to one criteria
    /// object.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), StringDecoder.DecodeString("g"), this.ResultAreaId);
        criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), this.ParentProjectId);
        return criteria;
    }


    /// <summary>
    /// RecordId is this project's ProjectId. The setter unboxes to Guid, so only a boxed Guid can
    /// be assigned without an exception.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get { return this.ProjectId; }
        set { this.ProjectId = (System.Guid) value; }
    }


    /// <summary>
    /// For the record framework, the parent identity is ParentProjectId. There is no setter here,
    /// and ParentProjectState changes it through ParentProjectId directly.
    /// </summary>
    public override object ParentId
    {
        get { return this.ParentProjectId; }
    }


    [PropertyMapping("Name")]
    [FieldMapping("Name")]
    public virtual string Name
    {
        // Text columns in this class read DBNull as string.Empty, so a reader cannot tell an unset
        // value from an empty one.
        get {
            object o = this[2];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[2] = value; }
    }


    [FieldMapping("Priority")]
    [PropertyMapping("Priority")]
    public virtual int Priority
    {
        // DBNull reads as 100000, and any larger stored value is cut to 100000. For example, a
        // stored 42 gives 42 and a stored 250000 gives 100000. Negative values pass through
        // unchanged.
        get {
            object o = this[3];
            return (o is DBNull ? 100000 : System.Math.Min((int) o, 100000));
        }
        // The setter stores the value as given. A value written above 100000 therefore reads back
        // as 100000.
        set { this[3] = value; }
    }


    [PropertyMapping("Description")]
    [FieldMapping("Description")]
    public virtual string Description
    {
        get {
            object o = this[4];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[4] = value; }
    }


    [FieldMapping("Purpose")]
    [PropertyMapping("Purpose")]
    public virtual string Purpose
    {
        get {
            object o = this[5];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[5] = value; }
    }


    [PropertyMapping("Strategy")]
    [FieldMapping("Strategy")]
    public virtual string Strategy
    {
        get {
            object o = this[6];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[6] = value; }
    }


    [FieldMapping("HasActualStartDate")]
    public virtual bool HasActualStartDate
    {
        // True when the column holds any value and false when it is DBNull. The same test is used
        // by every other Has* property below.
        get { return !(this[7] is DBNull); }
    }


    [FieldMapping("HasPlannedStartDate")]
    public virtual bool HasPlannedStartDate
    {
        get { return !(this[8] is DBNull); }
    }


    [FieldMapping("HasScheduledStartDate")]
    public virtual bool HasScheduledStartDate
    {
        get { return !(this[9] is DBNull); }
    }


    [FieldMapping("HasTargetEndDate")]
    public virtual bool HasTargetEndDate
    {
        get { return !(this[10] is DBNull); }
    }


    [FieldMapping("HasCompletedDate")]
    public virtual bool HasCompletedDate
    {
        get { return !(this[11] is DBNull); }
    }


    [FieldMapping("HasDeadline")]
    public virtual bool HasDeadline
    {
        get { return !(this[12] is DBNull); }
    }


    /// <summary>
    /// Stored as whole minutes in an int column, and a missing value reads as zero.
    /// </summary>
    [FieldMapping("Duration")]
    public virtual Duration Duration
    {
        // A DBNull column gives a zero Duration, so an unset duration and a zero duration read the
        // same.
        get {
            object o = this[13];
            int value = ((o is DBNull) ? 0 : (int) o);
            return new Duration(value);
        }
        // Only the minute count is stored. The unit is kept separately in DurationUnits.
        set { this[13] = value.AbsoluteMinutes; }
    }


    public virtual TimeDurationUnits DurationUnits
    {
        // The unit sits in a byte column named through StringDecoder and reads as Hours when
        // DBNull. The (byte) unbox requires the column to hold exactly a byte.
        get {
            object o = this[StringDecoder.DecodeString("\u001E/(;.354\u000F43.)")];
            return (o is DBNull ? TimeDurationUnits.Hours : (TimeDurationUnits) (byte) o);
        }
        // The enum is narrowed to byte before storing, so only unit values that fit in a byte
        // round-trip.
        set { this[StringDecoder.DecodeString("\u001E/(;.354\u000F43.)")] = (byte) value; }
    }


    [FieldMapping("DurationText")]
    [RecurringCalendarEvent("DurationText")]
    public virtual string DurationText
    {
        // Renders the stored minutes in the stored unit. Two records with equal Duration can
        // therefore show different text when their DurationUnits differ.
        get { return Duration.ToText(DurationUnits); }
        // Text is parsed once into a value and its unit. The unit is written first, then the
        // minutes. Both come from the same parse, so the text read back is re-rendered in the
        // parsed unit.
        set {
            TimeDurationUnits units;
            // Duration.ConvertFromString returns the value and reports the parsed unit through the
            // out parameter, so one call supplies both columns.
            Duration temp = Duration.ConvertFromString(value, out units);
            this.DurationUnits = units;
            this.Duration = temp;
        }
    }


    [FieldMapping("ExpectedEffort")]
    public virtual Duration ExpectedEffort
    {
        // Stored the same way as Duration: whole minutes in an int column, with DBNull read as
        // zero.
        get {
            object o = this[14];
            int value = ((o is DBNull) ? 0 : (int) o);
            return new Duration(value);
        }
        set { this[14] = value.AbsoluteMinutes; }
    }


    public virtual TimeDurationUnits ExpectedEffortUnits
    {
        get {
            // Same byte-column scheme as DurationUnits, under its own column name, with Hours as
            // the DBNull default.
            object o = this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u000F43.)")];
            return (o is DBNull ? TimeDurationUnits.Hours : (TimeDurationUnits) (byte) o);
        }
        set { this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u000F43.)")] = (byte) value; }
    }


    [FieldMapping("ExpectedEffortText")]
    [RecurringCalendarEvent("ExpectedEffortText")]
    public virtual string ExpectedEffortText
    {
        // Renders ExpectedEffort in ExpectedEffortUnits, not in the Duration unit.
        get { return ExpectedEffort.ToText(ExpectedEffortUnits); }
        // Parsed the same way as DurationText: one parse sets the unit and then the minutes.
        set {
            TimeDurationUnits units;
            Duration temp = Duration.ConvertFromString(value, out units);
            this.ExpectedEffortUnits = units;
            this.ExpectedEffort = temp;
        }
    }


    [FieldMapping("ActualEffort")]
    public virtual Duration ActualEffort
    {
        get {
            // Same minute storage as Duration and ExpectedEffort, with DBNull read as a zero
            // Duration.
            object o = this[15];
            int value = ((o is DBNull) ? 0 : (int) o);
            return new Duration(value);
        }
        set { this[15] = value.AbsoluteMinutes; }
    }


    public virtual TimeDurationUnits ActualEffortUnits
    {
        get {
            // Byte-coded unit for ActualEffort, with Hours as the DBNull default.
            object o = this[StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)")];
            return (o is DBNull ? TimeDurationUnits.Hours : (TimeDurationUnits) (byte) o);
        }
        set { this[StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)")] = (byte) value; }
    }


    [FieldMapping("ActualEffortText")]
    [RecurringCalendarEvent("ActualEffortText")]
    public virtual string ActualEffortText
    {
        // Renders ActualEffort in its own stored unit.
        get { return ActualEffort.ToText(ActualEffortUnits); }
        // Parsed the same way as DurationText: one parse sets the unit and then the minutes.
        set {
            TimeDurationUnits units;
            Duration temp = Duration.ConvertFromString(value, out units);
            this.ActualEffortUnits = units;
            this.ActualEffort = temp;
        }
    }


    [FieldMapping("EffortLeft")]
    public virtual Duration EffortLeft
    {
        get {
            // Remaining effort, in minutes, with DBNull read as zero. Nothing here ties it to
            // ExpectedEffort or ActualEffort.
            object o = this[16];
            int value = ((o is DBNull) ? 0 : (int) o);
            return new Duration(value);
        }
        set { this[16] = value.AbsoluteMinutes; }
    }


    public virtual TimeDurationUnits EffortLeftUnits
    {
        get {
            // Byte-coded unit for EffortLeft, with Hours as the DBNull default.
            object o = this[StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)")];
            return (o is DBNull ? TimeDurationUnits.Hours : (TimeDurationUnits) (byte) o);
        }
        set { this[StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)")] = (byte) value; }
    }


    [FieldMapping("EffortLeftText")]
    [RecurringCalendarEvent("EffortLeftText")]
    public virtual string EffortLeftText
    {
        // Renders EffortLeft in EffortLeftUnits.
        get { return EffortLeft.ToText(EffortLeftUnits); }
        // Parsed the same way as DurationText: one parse sets the unit and then the minutes.
        set {
            TimeDurationUnits units;
            Duration temp = Duration.ConvertFromString(value, out units);
            this.EffortLeftUnits = units;
            this.EffortLeft = temp;
        }
    }


    [FieldMapping("ExpectedCostLow")]
    [PropertyMapping("ExpectedCostLow")]
    public virtual decimal ExpectedCostLow
    {
        get {
            object o = this[17];
            // Money columns read DBNull as 0M, so an unset cost reads as zero. Nothing in the
            // getter or setter keeps ExpectedCostLow below ExpectedCostHigh.
            return (o is DBNull ? 0M : (decimal) o);
        }
        set { this[17] = value; }
    }


    [FieldMapping("ExpectedCostHigh")]
    [PropertyMapping("ExpectedCostHigh")]
    public virtual decimal ExpectedCostHigh
    {
        get {
            object o = this[18];
            // Reads 0M when DBNull, like ExpectedCostLow.
            return (o is DBNull ? 0M : (decimal) o);
        }
        set { this[18] = value; }
    }


    [PropertyMapping("ActualCost")]
    [FieldMapping("ActualCost")]
    public virtual decimal ActualCost
    {
        get {
            object o = this[19];
            // Reads 0M when DBNull, like the expected costs.
            return (o is DBNull ? 0M : (decimal) o);
        }
        set { this[19] = value; }
    }


    [FieldMapping("IdealVision")]
    [PropertyMapping("IdealVision")]
    public virtual string IdealVision
    {
        get {
            object o = this[20];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[20] = value; }
    }


    [PropertyMapping("SufficientVision")]
    [FieldMapping("SufficientVision")]
    public virtual string SufficientVision
    {
        get {
            object o = this[21];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[21] = value; }
    }


    [PropertyMapping("Expanded")]
    [FieldMapping("Expanded")]
    public virtual bool Expanded
    {
        get {
            object o = this[23];
            // Defaults to true when DBNull. That is the same value NameLevelExpansionCombo writes
            // when it is given null.
            return (o is DBNull ? true : (bool) o);
        }
        set { this[23] = value; }
    }


    [FieldMapping("Sensitivity")]
    public virtual ProjectSensitivity Sensitivity
    {
        get {
            object o = this[24];
            // Stored as an int and read as Private when DBNull. A C# enum cast accepts any int,
            // including values with no named member.
            return (o is DBNull ? ProjectSensitivity.Private : (ProjectSensitivity) (int) o);
        }
        // The enum is widened to int for storage, the reverse of the getter's cast.
        set { this[24] = (int) value; }
    }


    [PropertyMapping("Sensitivity")]
    public virtual int SensitivityAsint
    {
        // Int view of Sensitivity for the mapping layer. The setter accepts any int, because enum
        // casts are not range-checked.
        get { return (int) this.Sensitivity; }
        set { this.Sensitivity = ((ProjectSensitivity) value); }
    }


    public static string SensitivityToText(ProjectSensitivity projectSensitivity)
    {
        // Text comes from ResourceAvailability.ValueOf. SensitivityFromText reverses it through
        // ResourceAvailability.Parse and casts the result back to ProjectSensitivity.
        return ResourceAvailability.ValueOf(projectSensitivity);
    }


    public static ProjectSensitivity SensitivityFromText(string sensitivityString)
    {
        return (ProjectSensitivity) ResourceAvailability.Parse(typeof(ProjectSensitivity), sensitivityString);
    }


    [FieldMapping("SensitivityText")]
    [RecurringCalendarEvent("SensitivityText")]
    public virtual string SensitivityText
    {
        // Text round trip: the getter formats the current enum, and the setter parses text and
        // stores the resulting int.
        get { return SensitivityToText(this.Sensitivity); }
        set { this.Sensitivity = SensitivityFromText(value); }
    }


    [FieldMapping("Assigned")]
    [PropertyMapping("Assigned")]
    public virtual bool Assigned
    {
        get {
            object o = this[25];
            // Reads false when DBNull, so a new row counts as not assigned.
            return (o is DBNull ? false : (bool) o);
        }
        set { this[25] = value; }
    }


    [FieldMapping("BillingInformation")]
    [PropertyMapping("BillingInformation")]
    public virtual string BillingInformation
    {
        get {
            object o = this[26];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[26] = value; }
    }


    [PropertyMapping("Company")]
    [FieldMapping("Company")]
    public virtual string Company
    {
        get {
            object o = this[27];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[27] = value; }
    }


    [PropertyMapping("Mileage")]
    [FieldMapping("Mileage")]
    public virtual string Mileage
    {
        get {
            object o = this[28];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[28] = value; }
    }


    [FieldMapping("Status")]
    public virtual ProjectStatus Status
    {
        get {
            object o = this[29];
            // Stored as an int and read as NotStarted when DBNull.
            return (o is DBNull ? ProjectStatus.NotStarted : (ProjectStatus) (int) o);
        }
        set { this[29] = (int) value; }
    }


    [PropertyMapping("Status")]
    public virtual int StatusAsint
    {
        // Int view of Status. Any int is accepted, because the enum cast does not validate it.
        get { return (int) this.Status; }
        set { this.Status = ((ProjectStatus) value); }
    }


    public static string StatusToText(ProjectStatus projectStatus)
    {
        // Same ResourceAvailability conversion pair used for Sensitivity, applied here to
        // ProjectStatus.
        return ResourceAvailability.ValueOf(projectStatus);
    }


    public static ProjectStatus StatusFromText(string statusString)
    {
        return (ProjectStatus) ResourceAvailability.Parse(typeof(ProjectStatus), statusString);
    }


    [RecurringCalendarEvent("StatusText")]
    [FieldMapping("StatusText")]
    public virtual string StatusText
    {
        // The getter formats Status. The setter parses text through StatusFromText and stores it
        // as an int.
        get { return StatusToText(this.Status); }
        set { this.Status = StatusFromText(value); }
    }


    [FieldMapping("PercentCompleted")]
    [PropertyMapping("PercentCompleted")]
    public virtual int PercentCompleted
    {
        get {
            object o = this[30];
            // Reads zero when DBNull. Neither accessor checks the range, so values outside 0 to
            // 100 are stored and returned unchanged.
            return (o is DBNull ? 0 : (int) o);
        }
        set { this[30] = value; }
    }


    [FieldMapping("HasDateCreated")]
    public virtual bool HasDateCreated
    {
        // True once the creation-date column holds any value.
        get { return !(this[31] is DBNull); }
    }


    [FieldMapping("HasDateModified")]
    public virtual bool HasDateModified
    {
        // True once the modification-date column holds any value.
        get { return !(this[32] is DBNull); }
    }


    [FieldMapping("Notes")]
    [PropertyMapping("Notes")]
    public virtual string Notes
    {
        get {
            object o = this[33];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[33] = value; }
    }


    [PropertyMapping("EffortDriven")]
    [FieldMapping("EffortDriven")]
    public virtual bool EffortDriven
    {
        get {
            object o = this[34];
            // Reads true when DBNull, so a new row counts as effort driven.
            return (o is DBNull ? true : (bool) o);
        }
        set { this[34] = value; }
    }


    [FieldMapping("ConstraintType")]
    public virtual ProjectConstraintType ConstraintType
    {
        get {
            object o = this[35];
            // Stored as an int and read as AsLateAsPossible when DBNull.
            return (o is DBNull ? ProjectConstraintType.AsLateAsPossible : (ProjectConstraintType) (int) o);
        }
        set { this[35] = (int) value; }
    }


    [PropertyMapping("ConstraintType")]
    public virtual int ConstraintTypeAsint
    {
        // Int view of ConstraintType for the mapping layer. Any int is accepted.
        get { return (int) this.ConstraintType; }
        set { this.ConstraintType = ((ProjectConstraintType) value); }
    }


    public static string ConstraintTypeToText(ProjectConstraintType projectConstraintType)
    {
        // Uses the same ResourceAvailability text conversion as Status and Sensitivity.
        return ResourceAvailability.ValueOf(projectConstraintType);
    }


    public static ProjectConstraintType ConstraintTypeFromText(string constraintTypeString)
    {
        return (ProjectConstraintType) ResourceAvailability.Parse(typeof(ProjectConstraintType), constraintTypeString);
    }


    [RecurringCalendarEvent("ConstraintTypeText")]
    [FieldMapping("ConstraintTypeText")]
    public virtual string ConstraintTypeText
    {
        // Text form of ConstraintType. The setter replaces the constraint with whatever
        // StatusFromText-style parsing returns for ProjectConstraintType.
        get { return ConstraintTypeToText(this.ConstraintType); }
        set { this.ConstraintType = ConstraintTypeFromText(value); }
    }


    [FieldMapping("HasConstraintDate")]
    public virtual bool HasConstraintDate
    {
        // True when the constraint-date column holds a value, whatever ConstraintType is.
        get { return !(this[36] is DBNull); }
    }


    [PropertyMapping("IsForeign")]
    [FieldMapping("IsForeign")]
    public virtual bool IsForeign
    {
        get {
            object o = this[39];
            // Reads false when DBNull.
            return (o is DBNull ? false : (bool) o);
        }
        set { this[39] = value; }
    }


    [PropertyMapping("IsCompleted")]
    [FieldMapping("IsCompleted")]
    public virtual bool IsCompleted
    {
        get {
            object o = this[40];
            // Reads false when DBNull. GetPriorityCompleted reports this same value.
            return (o is DBNull ? false : (bool) o);
        }
        set { this[40] = value; }
    }


    [FieldMapping("Keywords")]
    [PropertyMapping("Keywords")]
    public virtual string Keywords
    {
        get {
            object o = this[41];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[41] = value; }
    }


    [PropertyMapping("Place")]
    [FieldMapping("Place")]
    public virtual string Place
    {
        get {
            object o = this[43];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[43] = value; }
    }


    [PropertyMapping("AssignedTo")]
    [FieldMapping("AssignedTo")]
    public virtual string AssignedTo
    {
        get {
            object o = this[44];
            return (o is DBNull ? string.Empty : (string) o);
        }
        set { this[44] = value; }
    }


    [FieldMapping("ProjectBlockSize")]
    [PropertyMapping("ProjectBlockSize")]
    public virtual int ProjectBlockSize
    {
        get {
            object o = this[45];
            // Reads 6 when DBNull. The setter stores any int without checking it.
            return (o is DBNull ? 6 : (int) o);
        }
        set { this[45] = value; }
    }

	/// <summary>
	/// The cached ResultArea and the ResultAreaId it was fetched for. The getter compares this pair
	/// against the current id on every read.
	/// </summary>
	private ResultArea m_resultArea;
	private object m_resultAreaReferenceId;

	public virtual ResultArea ResultArea
	{
		// For example, the first read with id A loads from ResultAreasTable and records A. A
		// second read with A returns the cached object. After ResultAreaId changes to B, the cache
		// is cleared and B is loaded. A null lookup result is never treated as a hit, so a missing
		// row is looked up again on each read.
		get {
			object currentId = this.ResultAreaId;
			if (m_resultArea != null) {
				// A null current id never matches, even if the reference id is also null. That
				// forces the cached object to be dropped.
				if (currentId != null && currentId.Equals(m_resultAreaReferenceId)) {
					return m_resultArea;
				}
				m_resultArea = null;
				m_resultAreaReferenceId = currentId;
			}
			// With no Database, nothing is loaded and null is returned, because the cache was
			// cleared above.
			PlannerDatabase db = this.Database;
			if (db != null) {
				m_resultArea = (ResultArea) ((DataSetBase) db).TableOf(DataSetBase.RecordType.ResultAreasTable)[currentId];
				m_resultAreaReferenceId = currentId;
			}

			return m_resultArea;
		}
	}


	/// <summary>
	/// The cache for MasterParentProject, keyed by the ParentProjectId it was fetched for.
	/// </summary>
	private ProjectRecord m_parentProject;
	private object m_parentProjectReferenceId;

	public virtual ProjectRecord MasterParentProject
	{
		// Same cache-and-compare scheme as ResultArea, but looks up ParentProjectId in
		// ProjectsTable, so the result is another ProjectRecord.
		get {
			object currentId = this.ParentProjectId;
			if (m_parentProject != null) {
				if (currentId != null && currentId.Equals(m_parentProjectReferenceId)) {
					return m_parentProject;
				}
				m_parentProject = null;
				m_parentProjectReferenceId = currentId;
			}
			PlannerDatabase db = this.Database;
			if (db != null) {
				m_parentProject = (ProjectRecord) ((DataSetBase) db).TableOf(DataSetBase.RecordType.ProjectsTable)[currentId];
				m_parentProjectReferenceId = currentId;
			}

			return m_parentProject;
		}
	}

	
	
	/// <summary>
	/// The cache for the record looked up by DefaultResourceId, plus the id it was fetched for.
	/// </summary>
	private Resource2 m_defaultResource;
	private	object m_defaultResourceRefId;

	public virtual Resource2 DefaultResourceIdMasterRecord
	{
		// Same scheme as ResultArea, with DefaultResourceId looked up in WorkResourcesTable and
		// cast to Resource2.
		get {
			object currentId = this.DefaultResourceId;
			if (m_defaultResource != null) {
				if (currentId != null && currentId.Equals(m_defaultResourceRefId)) {
					return m_defaultResource;
				}
				m_defaultResource = null;
				m_defaultResourceRefId = currentId;
			}
			PlannerDatabase db = this.Database;
			if (db != null) {
				m_defaultResource = (Resource2) ((DataSetBase) db).TableOf(DataSetBase.RecordType.WorkResourcesTable)[currentId];
				m_defaultResourceRefId = currentId;
			}

			return m_defaultResource;
		}
	}

	/// <summary>
	/// The ResourcePool cache and the ResourcePoolId it belongs to.
	/// </summary>
	private ResourceRecord2 m_resourcePool;
	private object m_resourcePoolReferenceId;
	public virtual ResourceRecord2 ResourcePool
	{
		// Same scheme as ResultArea, with ResourcePoolId looked up in ResourcePoolsTable and cast
		// to ResourceRecord2.
		get {
			object currentId = this.ResourcePoolId;
			if (m_resourcePool != null) {
				if (currentId != null && currentId.Equals(m_resourcePoolReferenceId)) {
					return m_resourcePool;
				}
				m_resourcePool = null;
				m_resourcePoolReferenceId = currentId;
			}
			PlannerDatabase db = this.Database;
			if (db != null) {
				m_resourcePool = (ResourceRecord2) ((DataSetBase) db).TableOf(DataSetBase.RecordType.ResourcePoolsTable)[currentId];
				m_resourcePoolReferenceId = currentId;
			}

			return m_resourcePool;
		}
	}

	/// <summary>
	/// The LabelDataRecord cache and the LabelDataId it belongs to.
	/// </summary>
	private LabelStyle m_labelDataRecord;
	private object m_labelDataReferenceId;
	public virtual LabelStyle LabelDataRecord
	{
		// Same scheme as ResultArea, with LabelDataId looked up in LabelDataTable and cast to
		// LabelStyle.
		get {
			object currentId = this.LabelDataId;
			if (m_labelDataRecord != null) {
				if (currentId != null && currentId.Equals(m_labelDataReferenceId)) {
					return m_labelDataRecord;
				}
				m_labelDataRecord = null;
				m_labelDataReferenceId = currentId;
			}
			PlannerDatabase db = this.Database;
			if (db != null) {
				m_labelDataRecord = (LabelStyle) ((DataSetBase) db).TableOf(DataSetBase.RecordType.LabelDataTable)[currentId];
				m_labelDataReferenceId = currentId;
			}

			return m_labelDataRecord;
		}
	}
    /// <summary>
    /// Created on first access and kept for the life of this record, so later reads return the same
    /// collection object.
    /// </summary>
    private ChildProjectCollection m_childProjects;
	public virtual ChildProjectCollection ChildProjects {
		get {
			// The factory is called only while the field is null. Overriding the factory changes
			// the collection type without touching this getter.
			if(this.m_childProjects == null)
				this.m_childProjects = CreateChildProjectsCollection();

			return this.m_childProjects;
		}
	}
	/// <summary>
	/// Virtual hook so a derived record can supply its own collection. The constructor takes the
	/// owning project.
	/// </summary>
	protected virtual ChildProjectCollection CreateChildProjectsCollection() {
		return new ChildProjectCollection(this);
	}
    private ProjectObjectiveCollection m_projectObjectives;
	/// <summary>
	/// Lazy creation as for ChildProjects: built once, then reused.
	/// </summary>
	public virtual ProjectObjectiveCollection ProjectObjectives {
		get {
			if(this.m_projectObjectives == null)
				this.m_projectObjectives = CreateProjectObjectivesCollection();

			return this.m_projectObjectives;
		}
	}
	protected virtual ProjectObjectiveCollection CreateProjectObjectivesCollection() {
		return new ProjectObjectiveCollection(this);
	}
    private ProjectPriorityCollection m_projectPriorities;
	/// <summary>
	/// Lazy creation through a virtual factory, like the other child collections.
	/// </summary>
	public virtual ProjectPriorityCollection ProjectPriorities {
		get {
			if(this.m_projectPriorities == null)
				this.m_projectPriorities = CreateProjectPrioritiesCollection();

			return this.m_projectPriorities;
		}
	}
	protected virtual ProjectPriorityCollection CreateProjectPrioritiesCollection() {
		return new ProjectPriorityCollection(this);
	}

    private ProjectRiskCollection m_projectRisks;
	/// <summary>
	/// Lazy creation. The collection reads ProjectRisksTable.
	/// </summary>
	public virtual ProjectRiskCollection ProjectRisks {
		get {
			if(this.m_projectRisks == null)
				this.m_projectRisks = CreateProjectRisksCollection();

			return this.m_projectRisks;
		}
	}
	protected virtual ProjectRiskCollection CreateProjectRisksCollection() {
		return new ProjectRiskCollection(this);
	}

    private ProjectResourceCollection m_ProjectWorkResources;
	/// <summary>
	/// Lazy creation. The collection reads ProjectWorkResourcesTable.
	/// </summary>
	public virtual ProjectResourceCollection ProjectWorkResources {
		get {
			if(this.m_ProjectWorkResources == null)
				this.m_ProjectWorkResources = CreateProjectWorkResourcesCollection();

			return this.m_ProjectWorkResources;
		}
	}
	protected virtual ProjectResourceCollection CreateProjectWorkResourcesCollection() {
		return new ProjectResourceCollection(this);
	}

    private ProjectStakeholderCollection m_ProjectStakeholders;
	/// <summary>
	/// Lazy creation. The collection reads ProjectStakeholdersTable.
	/// </summary>
	public virtual ProjectStakeholderCollection ProjectStakeholders {
		get {
			if(this.m_ProjectStakeholders == null)
				this.m_ProjectStakeholders = CreateProjectStakeholdersCollection();

			return this.m_ProjectStakeholders;
		}
	}
	protected virtual ProjectStakeholderCollection CreateProjectStakeholdersCollection() {
		return new ProjectStakeholderCollection(this);
	}

    private ProjectIssueCollection m_ProjectIssues;
	/// <summary>
	/// Lazy creation. The collection reads ProjectIssuesTable.
	/// </summary>
	public virtual ProjectIssueCollection ProjectIssues {
		get {
			if(this.m_ProjectIssues == null)
				this.m_ProjectIssues = CreateProjectIssuesCollection();

			return this.m_ProjectIssues;
		}
	}
	protected virtual ProjectIssueCollection CreateProjectIssuesCollection() {
		return new ProjectIssueCollection(this);
	}

	private ProjectCategoryCollection m_projectCategories;
	/// <summary>
	/// Lazy creation. The collection reads ProjectCategoriesTable.
	/// </summary>
	public virtual ProjectCategoryCollection ProjectCategories {
		get {
			if(this.m_projectCategories == null)
				this.m_projectCategories = CreateProjectCategoriesCollection();

			return this.m_projectCategories;
		}
	}
	protected virtual ProjectCategoryCollection CreateProjectCategoriesCollection() {
		return new ProjectCategoryCollection(this);
	}

	private ProjectStrategyCollection m_strategies;
	/// <summary>
	/// Lazy creation. The collection reads ProjectStrategiesTable.
	/// </summary>
	public virtual ProjectStrategyCollection Strategies {
		get {
			if(this.m_strategies == null)
				this.m_strategies = CreateStrategiesCollection();

			return this.m_strategies;
		}
	}
	protected virtual ProjectStrategyCollection CreateStrategiesCollection() {
		return new ProjectStrategyCollection(this);
	}

    private ProjectTeamRoleCollection m_teamRoles;
	/// <summary>
	/// Lazy creation. The collection reads ProjectTeamRolesTable.
	/// </summary>
	public virtual ProjectTeamRoleCollection TeamRoles {
		get {
			if(this.m_teamRoles == null)
				this.m_teamRoles = CreateTeamRolesCollection();

			return this.m_teamRoles;
		}
	}
	protected virtual ProjectTeamRoleCollection CreateTeamRolesCollection() {
		return new ProjectTeamRoleCollection(this);
	}

    private ProjectContactCollection m_contacts;
	/// <summary>
	/// Lazy creation. The collection reads ProjectContactsTable.
	/// </summary>
	public virtual ProjectContactCollection Contacts {
		get {
			if(this.m_contacts == null)
				this.m_contacts = CreateContactsCollection();

			return this.m_contacts;
		}
	}
	protected virtual ProjectContactCollection CreateContactsCollection() {
		return new ProjectContactCollection(this);
	}
   
    private ProjectTaskCollection m_tasks;
	/// <summary>
	/// Lazy creation. The collection reads TasksTable.
	/// </summary>
	public virtual ProjectTaskCollection Tasks {
		get {
			if(this.m_tasks == null)
				this.m_tasks = CreateTasksCollection();

			return this.m_tasks;
		}
	}
	protected virtual ProjectTaskCollection CreateTasksCollection() {
		return new ProjectTaskCollection(this);
	}


    [PropertyMapping("Name")]
    public virtual NameLevelExpansion NameLevelExpansionCombo {
        // Returns a fresh snapshot of Name and Expanded on every read. Changing the snapshot's
        // properties does not change the record until the snapshot is assigned back.
        get {
            return new NameLevelExpansion(this);
        }
        set {
            // Null resets Name to empty and Expanded to true, the same values the two getters
            // report for DBNull columns.
            if (value != null) {
                this.Name = value.Name;
                this.Expanded = value.IsExpanded;
            }
            else {
                this.Name = string.Empty;
                this.Expanded = true;
            }
        }
    }        
    


	public partial class ChildProjectCollection : RecordCollectionBase
	{
		/// <summary>
		/// Returns null when the project had no Database at the time this collection was created.
		/// </summary>
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectsTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		/// <summary>
		/// Captured once in the constructor, from project.Database at the moment ChildProjects was
		/// first read.
		/// </summary>
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ChildProjectCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Filters on a column named through StringDecoder against the owning project's
			// RecordId. The same column name is paired with ParentProjectId in
			// GetPrioritizationRelatedRecordCriteria.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

        /// <summary>
        /// Adds the caller's criteria and the collection's own filter to a new criteria object,
        /// rather than adding either to the other, so the collection's stored filter stays as
        /// built.
        /// </summary>
        public ProjectRecord[] SelectChildProjects(Dalriza.Record.RecordSelectCriteria criteria) {
            Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            compositeCriteria.AddCriteria(criteria);
            compositeCriteria.AddCriteria(this.criteria);
            // Needs the captured database to be set, because it is dereferenced directly here.
            return (ProjectRecord[]) this.database.TableOf(DataSetBase.RecordType.ProjectsTable).Select(compositeCriteria).ToArray(typeof(ProjectRecord));
        }

		public void RemoveChildProject(ProjectRecord project) {
			// CheckCache runs before IndexOf, so the position is taken from a current list. A
			// project not in the collection is ignored.
			this.CheckCache();
			int index = this.IndexOf(project);

			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsChildProject(ProjectRecord value) {
			// Unlike RemoveChildProject, this does not call CheckCache first, so the answer comes
			// from the list as it stands.
			return this.IndexOf(value) >= 0;
		}

		public void AddChildProject(ProjectRecord project) {
			// AssociateRecord links the record first. The cache is invalidated only afterwards, so
			// the next cached read reflects the new link.
			base.AssociateRecord(project);
			this.InvalidateCache();
		}
	}

	public partial class ProjectObjectiveCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectObjectiveCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Unlike ChildProjectCollection, this filter uses the same column name as
			// GetValueOrNull, compared with the owner's RecordId.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		/// <summary>
		/// Combines the caller's criteria with the owner filter in a new object and returns the
		/// matches as Objective records.
		/// </summary>
		public Objective[] SelectProjectObjectives(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (Objective[]) this.database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select(compositeCriteria).ToArray(typeof(Objective));
		}

		public void RemoveProjectObjective(Objective projectObjective) {
			// Brings the cache up to date before looking up the index. A missing objective leaves
			// the collection unchanged.
			this.CheckCache();
			int index = this.IndexOf(projectObjective);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectObjective(Objective value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectObjective(Objective projectObjective) {
			// Links the objective, then invalidates the cache.
			base.AssociateRecord(projectObjective);
			this.InvalidateCache();
		}
	}
	public partial class ProjectPriorityCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectPriorityCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter and column name as the objective collection, applied to
			// ProjectPrioritiesTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public Priority2[] SelectProjectPriorities(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			// Matching rows are returned as Priority2 records.
			return (Priority2[]) this.database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).Select(compositeCriteria).ToArray(typeof(Priority2));
		}

		public void RemoveProjectPriority(Priority2 projectPriority) {
			this.CheckCache();
			int index = this.IndexOf(projectPriority);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectPriority(Priority2 value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectPriority(Priority2 projectPriority) {
			base.AssociateRecord(projectPriority);
			this.InvalidateCache();
		}
	}
	public partial class ProjectRiskCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectRisksTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectRiskCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectRisksTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public Risk[] SelectProjectRisks(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (Risk[]) this.database.TableOf(DataSetBase.RecordType.ProjectRisksTable).Select(compositeCriteria).ToArray(typeof(Risk));
		}

		public void RemoveProjectRisk(Risk projectRisk) {
			// Brings the cache up to date before the index lookup. An absent risk is ignored.
			this.CheckCache();
			int index = this.IndexOf(projectRisk);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectRisk(Risk value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectRisk(Risk projectRisk) {
			base.AssociateRecord(projectRisk);
			this.InvalidateCache();
		}
	}
	public partial class ProjectResourceCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectResourceCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectWorkResourcesTable. The rows are
			// ResourceAssignment records.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public ResourceAssignment[] SelectProjectResources(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (ResourceAssignment[]) this.database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).Select(compositeCriteria).ToArray(typeof(ResourceAssignment));
		}

		public void RemoveProjectResource(ResourceAssignment projectWorkResource) {
			this.CheckCache();
			int index = this.IndexOf(projectWorkResource);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectResource(ResourceAssignment value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectResource(ResourceAssignment projectWorkResource) {
			// Links the assignment and then invalidates the cache, in the same order as the other
			// Add methods.
			base.AssociateRecord(projectWorkResource);
			this.InvalidateCache();
		}
	}
	public partial class ProjectStakeholderCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectStakeholdersTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectStakeholderCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectStakeholdersTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public ProjectStakeholder[] SelectProjectStakeholders(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (ProjectStakeholder[]) this.database.TableOf(DataSetBase.RecordType.ProjectStakeholdersTable).Select(compositeCriteria).ToArray(typeof(ProjectStakeholder));
		}

		public void RemoveProjectStakeholder(ProjectStakeholder projectStakeholder) {
			this.CheckCache();
			int index = this.IndexOf(projectStakeholder);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectStakeholder(ProjectStakeholder value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectStakeholder(ProjectStakeholder projectStakeholder) {
			base.AssociateRecord(projectStakeholder);
			this.InvalidateCache();
		}
	}
	public partial class ProjectIssueCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectIssuesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectIssueCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectIssuesTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public ProjectIssue[] SelectProjectIssues(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (ProjectIssue[]) this.database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select(compositeCriteria).ToArray(typeof(ProjectIssue));
		}

		public void RemoveProjectIssue(ProjectIssue projectIssue) {
			this.CheckCache();
			int index = this.IndexOf(projectIssue);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectIssue(ProjectIssue value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectIssue(ProjectIssue projectIssue) {
			base.AssociateRecord(projectIssue);
			this.InvalidateCache();
		}
	}
	public partial class ProjectCategoryCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectCategoryCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectCategoriesTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public ProjectCategory[] SelectProjectCategories(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (ProjectCategory[]) this.database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable).Select(compositeCriteria).ToArray(typeof(ProjectCategory));
		}

		public void RemoveProjectCategory(ProjectCategory projectCategory) {
			this.CheckCache();
			int index = this.IndexOf(projectCategory);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectCategory(ProjectCategory value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectCategory(ProjectCategory projectCategory) {
			base.AssociateRecord(projectCategory);
			this.InvalidateCache();
		}
	}
	public partial class ProjectStrategyCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectStrategiesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectStrategyCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectStrategiesTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public ProjectStrategy[] SelectProjectStrategies(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (ProjectStrategy[]) this.database.TableOf(DataSetBase.RecordType.ProjectStrategiesTable).Select(compositeCriteria).ToArray(typeof(ProjectStrategy));
		}

		public void RemoveProjectStrategy(ProjectStrategy strategy) {
			this.CheckCache();
			int index = this.IndexOf(strategy);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectStrategy(ProjectStrategy value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectStrategy(ProjectStrategy strategy) {
			base.AssociateRecord(strategy);
			this.InvalidateCache();
		}
	}
	public partial class ProjectTeamRoleCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectTeamRolesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectTeamRoleCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectTeamRolesTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public ProjectTeamRole[] SelectProjectTeamRoles(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (ProjectTeamRole[]) this.database.TableOf(DataSetBase.RecordType.ProjectTeamRolesTable).Select(compositeCriteria).ToArray(typeof(ProjectTeamRole));
		}

		public void RemoveProjectTeamRole(ProjectTeamRole teamRole) {
			this.CheckCache();
			int index = this.IndexOf(teamRole);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectTeamRole(ProjectTeamRole value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectTeamRole(ProjectTeamRole teamRole) {
			base.AssociateRecord(teamRole);
			this.InvalidateCache();
		}
	}
	public partial class ProjectContactCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectContactsTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectContactCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Same owner filter, applied to ProjectContactsTable.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public ProjectContact[] SelectProjectContacts(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (ProjectContact[]) this.database.TableOf(DataSetBase.RecordType.ProjectContactsTable).Select(compositeCriteria).ToArray(typeof(ProjectContact));
		}

		public void RemoveProjectContact(ProjectContact contact) {
			this.CheckCache();
			int index = this.IndexOf(contact);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectContact(ProjectContact value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectContact(ProjectContact contact) {
			base.AssociateRecord(contact);
			this.InvalidateCache();
		}
	}
	public partial class ProjectTaskCollection : RecordCollectionBase
	{
		/// <summary>
		/// Reads TasksTable, which is shared rather than project-specific. The owner filter in the
		/// constructor limits it to this project.
		/// </summary>
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.TasksTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ProjectRecord m_parentProject;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectTaskCollection(ProjectRecord project) {
			this.database = project.Database;
			m_parentProject = project;
			this.criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Tasks are tied to the project through the same column name and RecordId comparison
			// as the other child collections.
			this.criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), m_parentProject.RecordId);
		}

		public TaskRecord[] SelectProjectTasks(Dalriza.Record.RecordSelectCriteria criteria) {
			Dalriza.Record.RecordSelectCriteria compositeCriteria = new Dalriza.Record.RecordSelectCriteria(true);
			compositeCriteria.AddCriteria(criteria);
			compositeCriteria.AddCriteria(this.criteria);
			return (TaskRecord[]) this.database.TableOf(DataSetBase.RecordType.TasksTable).Select(compositeCriteria).ToArray(typeof(TaskRecord));
		}

		public void RemoveProjectTask(TaskRecord task) {
			// Brings the cache up to date before the index lookup. A task that is not in the
			// collection is ignored.
			this.CheckCache();
			int index = this.IndexOf(task);
			
			if (index >= 0)
				base.RemoveAt(index);
		}

		public bool ContainsProjectTask(TaskRecord value) {
			return this.IndexOf(value) >= 0;
		}

		public void AddProjectTask(TaskRecord task) {
			base.AssociateRecord(task);
			this.InvalidateCache();
		}
	}


	/// <summary>
	/// A detached pair of name and expansion flag. It carries no reference to the record it was
	/// copied from.
	/// </summary>
	public class NameLevelExpansion 
	{
		/// <summary>
		/// Copies both values once, when constructed. Later changes to the record do not reach an
		/// existing snapshot.
		/// </summary>
		public NameLevelExpansion(ProjectRecord projectBase) {
			this.m_name = projectBase.Name;
			this.m_expanded = projectBase.Expanded;
		}

		public string Name {
			get { return m_name; }
			set { m_name = value; }
		}

        public bool IsExpanded
        {
			get { return m_expanded; }
			set { m_expanded = value; }
		}
		private string m_name; 
		private bool m_expanded; 
	}
    

	/// <summary>
	/// Fixed type code 3. It must stay equal to TypeId, which returns the same number without
	/// needing an instance.
	/// </summary>
	public override int RecordType 
	{
		get { return 3; }
	}

	public static int TypeId { get { return 3;}}

	/// <summary>
	/// Exposes the base ParentCollection as a DeletionCollection. The getter's cast throws if
	/// ParentCollection holds another type.
	/// </summary>
	public virtual DeletionCollection Collection
	{
		get { return (DeletionCollection) base.ParentCollection; }
		set { base.ParentCollection = value; }
	}


	/// <summary>
	/// Casts DatabaseBase to PlannerDatabase, so null passes through. Several members above check
	/// for that null before looking up tables.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase) this.DatabaseBase; }
	}

	/// <summary>
	/// Adds nothing to RecordPrioritizerBase. It exists so that RecordPrioritizer can return a
	/// project-specific type.
	/// </summary>
	protected class ProjectPrioritizer : RecordPrioritizerBase
	{
		public ProjectPrioritizer()
		{
		}
	}



    public override IRecordPrioritizer RecordPrioritizer
    {
        get
        {
            // A new prioritizer is made on every read, so no state carries over from one call to
            // the next.
            ProjectPrioritizer prioritizer = new ProjectPrioritizer();
            return prioritizer;
        }
    }
}
