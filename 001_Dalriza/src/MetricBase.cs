/*
 * Wraps one row of the metrics table as a typed record: each property reads or writes a fixed
 * column index through the base indexer and turns DBNull into a default on read. For the two Guid
 * columns, Guid.Empty is also turned back into DBNull on write. Enum columns are stored as Int32,
 * and each has an Asint property carrying the PropertyMapping and a Text property converting
 * through EnumNames, so one column can be bound three ways. The static finders and the
 * property-info methods all go to the metrics table of the owning database.
 * InitializeDatabaseTable binds that table by taking the PlannerDatabase out of the DataSet's
 * extended properties. TrackingEntries lazily builds a child collection that is limited to this
 * metric's key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;

using Dalriza;
using Dalriza.Achieve;
using Dalriza.Common.Recurrence;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

/// <summary>
/// RecordComponent which represents a record in the Metrics table.
/// </summary>
public partial class MetricBase : RecordBase
{
	#region Static Select Operations

	/// <summary>Returns the record whose primary key values are given.</summary>
	public static MetricTask FindMetric(DataSetBase pDatabase, System.Guid pMetricId)
	{
		// Indexes the metrics table by primary key and casts the hit to MetricTask, so a record
		// object of any other type makes the cast throw.
		return (MetricTask)pDatabase.TableOf(DataSetBase.RecordType.MetricsTable)[pMetricId];
	}

	/// <summary>Returns the records matching the given criteria.</summary>
	public static MetricTask[] FindMetrics(DataSetBase pDatabase, RecordSelectCriteria pSelectCriteria)
	{
		// Runs the criteria against the whole metrics table, not just records related to this one,
		// and converts the matches to a MetricTask array.
		return (MetricTask[])pDatabase.TableOf(DataSetBase.RecordType.MetricsTable).Select(pSelectCriteria).ToArray(typeof(MetricTask));
	}

	#endregion

	#region Public Database Methods

	public override PropertyInfo GetProperty(string pPropertyName)
	{
		// Property metadata is resolved by name through the metrics table rather than by
		// reflecting on this type. Database is cast to DataSetBase before the call, so a record
		// with no database throws here.
		PlannerDatabase database = Database;
		return ((DataSetBase) database).TableOf(DataSetBase.RecordType.MetricsTable).GetPropertyInfo(pPropertyName);
	}
	
	public override PropertyInfo[] GetProperties(params string[] pPropertyNames)
	{
		// Same lookup as GetProperty, for several names at once, through the table's array
		// overload.
		PlannerDatabase database = Database;
		return ((DataSetBase) database).TableOf(DataSetBase.RecordType.MetricsTable).GetPropertyInfo(pPropertyNames);
	}
	
	#endregion

	#region Orginal/Current Primary Key

	public static System.Object GetNullableValue(DataRow pDataRow)
	{
		// Reads the column named by the decoded string in the row's default version and maps
		// DBNull to null, so callers can test for an absent value with a plain null check. The
		// same column string is the filter column of TrackingEntryCollection.
		object _value = pDataRow[StringDecoder.DecodeString("\u0017?.(39\u0013>")];

		if (_value is System.DBNull)
			return null;

		return _value;
	}

	public static System.Object GetNullableValue(DataRow pDataRow, DataRowVersion pDataRowVersion)
	{
		// This overload reads a chosen DataRowVersion, for example Original to see the value
		// before pending edits. Asking for a version the row does not have makes the DataRow
		// indexer throw.
		object _value = pDataRow[StringDecoder.DecodeString("\u0017?.(39\u0013>"), pDataRowVersion];

		if (_value is System.DBNull)
			return null;

		return _value;
	}

	#endregion

	public override void PerformMergeConsistencyCheck()
	{
		base.PerformMergeConsistencyCheck();
	}
	
	protected override void InitializeDatabaseTable()
	{
		// Binds this record to the metrics table only when it is attached to a DataSet whose
		// extended properties hold the owning PlannerDatabase under the decoded key. With no
		// DataSet or no such entry it does nothing, and an entry of another type makes the cast
		// throw.
		DataSet dataSet = DataSet;

		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];

			if (database != null)
			{
				SetDatabaseTable((RecordTable) ((DataSetBase) database).TableOf(DataSetBase.RecordType.MetricsTable));
			}
		}
	}

	#region object PropertyTemplateCodeGenerationEvents

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		// Exposes MetricId as the untyped key the record framework uses. The setter unboxes to
		// Guid, so assigning null or any value that is not a boxed Guid throws.
		get { return MetricId; }
		set { MetricId = (System.Guid) value; }
	}

	/// <summary>
	/// Gets or sets the UserId value.
	/// </summary>
	[FieldMapping("UserId")]
	[PropertyMapping("UserId")]
	public virtual System.Guid UserId
	{
		get
		{
			// Column 1 holds the user Guid, and DBNull reads back as Guid.Empty.
			object _value = this[1];

			if (!(_value is System.DBNull))
				return ((System.Guid) _value);

			return System.Guid.Empty;
		}

		set
		{
			// Guid.Empty is written as DBNull, so the column never stores an empty Guid, and
			// reading that DBNull returns Guid.Empty again. Both forms therefore round-trip as the
			// same value.
			System.Guid _DBNull = System.Guid.Empty;
			if (_DBNull.Equals(value))
			{
				this[1] = System.DBNull.Value;
				return;
			}
			this[1] = value;
		}
	}

	/// <summary>
	/// The ID of the owner of this metric
	/// </summary>
	[PropertyMapping("OwnerId")]
	[FieldMapping("OwnerId")]
	public virtual System.Guid OwnerId
	{
		get
		{
			// Column 2, with the same Guid.Empty and DBNull mapping as UserId in both directions.
			object _value = this[2];

			if (!(_value is System.DBNull))
				return ((System.Guid) _value);

			return System.Guid.Empty;
		}

		set
		{
			System.Guid _DBNull = System.Guid.Empty;
			if (_DBNull.Equals(value))
			{
				this[2] = System.DBNull.Value;
				return;
			}
			this[2] = value;
		}
	}

	/// <summary>
	/// The type of owner for the metric.
	/// </summary>
	[FieldMapping("OwnerType")]
	public virtual MetricOwnerType OwnerType
	{
		get
		{
			// Column 3 stores the enum as Int32 and DBNull reads as MetricOwnerType.None. Any
			// stored integer is cast to the enum, even one that names no member.
			object _value = this[3];

			if (_value is System.DBNull)
				return Dalriza.Achieve.BRANOLIO.MetricOwnerType.None;

			return (MetricOwnerType) ((System.Int32) _value);
		}

		set
		{
			// The setter always writes an Int32 and never DBNull.
			this[3] = (System.Int32) value;
		}
	}

	/// <summary>
	/// The internal value of the MetricOwnerType enumeration
	/// </summary>
	[PropertyMapping("OwnerType")]
	public virtual System.Int32 OwnerTypeAsint
	{
		get
		{
			// Integer view of OwnerType that carries the PropertyMapping, so bindings see a plain
			// Int32 while the column logic stays in OwnerType.
			return (System.Int32) OwnerType;
		}

		set
		{
			OwnerType = (MetricOwnerType) value;
		}
	}

	/// <summary>
	/// Converts the enum to its name through EnumNames. OwnerTypeText uses this helper and
	/// OwnerTypeFromText for its getter and setter.
	/// </summary>
	public static System.String OwnerTypeToText(MetricOwnerType pMetricOwnerType)
	{ return EnumNames.ToString(pMetricOwnerType); }
	public static Dalriza.Achieve.BRANOLIO.MetricOwnerType OwnerTypeFromText(System.String pMetricOwnerType) { return (MetricOwnerType) EnumNames.GetValue(typeof(MetricOwnerType), pMetricOwnerType); }

	/// <summary>
	/// The value of the MetricOwnerType enumeration in string form
	/// </summary>
	[FieldMapping("OwnerTypeText")]
	[RecurringCalendarEvent("OwnerTypeText")]
	public virtual System.String OwnerTypeText
	{
		get
		{
			// Computed from OwnerType on each read, and setting it parses the text and writes
			// column 3, so this property has no storage of its own.
			return OwnerTypeToText(OwnerType);
		}

		set
		{
			OwnerType = OwnerTypeFromText(value);
		}
	}

	[FieldMapping("Title")]
	[PropertyMapping("Title")]
	public virtual System.String Title
	{
		get
		{
			// Columns 4 through 9 hold text. Each getter reads DBNull as an empty string, while
			// each setter stores the given value as it is.
			object _value = this[4];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[4] = value;
		}
	}

	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual System.String Description
	{
		get
		{
			object _value = this[5];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[5] = value;
		}
	}

	[PropertyMapping("Reason")]
	[FieldMapping("Reason")]
	public virtual System.String Reason
	{
		get
		{
			object _value = this[6];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[6] = value;
		}
	}

	/// <summary>
	/// Gets or sets the Category value.
	/// </summary>
	[FieldMapping("Category")]
	[PropertyMapping("Category")]
	public virtual System.String Category
	{
		get
		{
			object _value = this[7];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[7] = value;
		}
	}

	[PropertyMapping("Question")]
	[FieldMapping("Question")]
	public virtual System.String Question
	{
		get
		{
			object _value = this[8];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[8] = value;
		}
	}

	[FieldMapping("Units")]
	[PropertyMapping("Units")]
	public virtual System.String Units
	{
		get
		{
			object _value = this[9];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[9] = value;
		}
	}

	[FieldMapping("Type")]
	public virtual MetricType Type
	{
		get
		{
			// Column 10. DBNull reads as MetricType.Cumulative, so an unset type is seen as
			// cumulative through Type, TypeAsint and TypeText alike.
			object _value = this[10];

			if (_value is System.DBNull)
				return Dalriza.Achieve.BRANOLIO.MetricType.Cumulative;

			return (MetricType) ((System.Int32) _value);
		}

		set
		{
			this[10] = (System.Int32) value;
		}
	}

	/// <summary>
	/// The internal (enumeration ordinal) value of the Type property.
	/// </summary>
	[PropertyMapping("Type")]
	public virtual System.Int32 TypeAsint
	{
		get
		{
			// Integer form of Type for the PropertyMapping. An unset column yields the integer of
			// Cumulative, not DBNull.
			return (System.Int32) Type;
		}

		set
		{
			Type = (MetricType) value;
		}
	}

	public static System.String TypeToText(MetricType pMetricType)
	{ return EnumNames.ToString(pMetricType); }
	public static Dalriza.Achieve.BRANOLIO.MetricType TypeFromText(System.String pMetricType) { return (MetricType) EnumNames.GetValue(typeof(MetricType), pMetricType); }

	/// <summary>
	/// The textual value of the Type property.
	/// </summary>
	[FieldMapping("TypeText")]
	[RecurringCalendarEvent("TypeText")]
	public virtual System.String TypeText
	{
		get
		{
			// Reads and writes through Type, so for an unset column it returns the name of
			// Cumulative.
			return TypeToText(Type);
		}

		set
		{
			Type = TypeFromText(value);
		}
	}

	[PropertyMapping("HasObjectiveTarget")]
	[FieldMapping("HasObjectiveTarget")]
	public virtual System.Boolean HasObjectiveTarget
	{
		get
		{
			// Column 11, and DBNull reads as false.
			object _value = this[11];
			if (_value is System.DBNull)
				return false;
			return (System.Boolean) _value;
		}

		set
		{
			this[11] = value;
		}
	}

	[FieldMapping("ObjectiveTarget")]
	[PropertyMapping("ObjectiveTarget")]
	public virtual System.Double ObjectiveTarget
	{
		get
		{
			// Column 12. DBNull reads as 0, so a zero target and an unset target look the same
			// here, and HasObjectiveTarget is kept in its own column.
			object _value = this[12];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[12] = value;
		}
	}

	[FieldMapping("ContributionTargetType")]
	public virtual MetricContributionTargetType ContributionTargetType
	{
		get
		{
			// Column 13, and DBNull reads as MetricContributionTargetType.None.
			object _value = this[13];

			if (_value is System.DBNull)
				return Dalriza.Achieve.BRANOLIO.MetricContributionTargetType.None;

			return (MetricContributionTargetType) ((System.Int32) _value);
		}

		set
		{
			this[13] = (System.Int32) value;
		}
	}

	/// <summary>
	/// Gets or sets the value of the ContributionTargetType property as an internal element (enumeration ordinal)
	/// </summary>
	[PropertyMapping("ContributionTargetType")]
	public virtual System.Int32 ContributionTargetTypeAsint
	{
		get
		{
			return (System.Int32) ContributionTargetType;
		}

		set
		{
			ContributionTargetType = (MetricContributionTargetType) value;
		}
	}

	public static System.String ContributionTargetTypeToText(MetricContributionTargetType pMetricContributionTargetType) { return EnumNames.ToString(pMetricContributionTargetType); }
	public static Dalriza.Achieve.BRANOLIO.MetricContributionTargetType ContributionTargetTypeFromText(System.String pMetricContributionTargetType) { return (MetricContributionTargetType) EnumNames.GetValue(typeof(MetricContributionTargetType), pMetricContributionTargetType); }

	[RecurringCalendarEvent("ContributionTargetTypeText")]
	[FieldMapping("ContributionTargetTypeText")]
	public virtual System.String ContributionTargetTypeText
	{
		get
		{
			return ContributionTargetTypeToText(ContributionTargetType);
		}

		set
		{
			ContributionTargetType = ContributionTargetTypeFromText(value);
		}
	}

	[PropertyMapping("DefaultContributionTarget")]
	[FieldMapping("DefaultContributionTarget")]
	public virtual System.Double DefaultContributionTarget
	{
		get
		{
			// Column 14, and DBNull reads as 0.
			object _value = this[14];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[14] = value;
		}
	}

	[PropertyMapping("DefaultCTMonday")]
	[FieldMapping("DefaultCTMonday")]
	public virtual System.Double DefaultCTMonday
	{
		get
		{
			// Columns 15 through 21 hold one value per weekday, in property order from Monday to
			// Sunday, and each reads DBNull as 0.
			object _value = this[15];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[15] = value;
		}
	}

	[PropertyMapping("DefaultCTTuesday")]
	[FieldMapping("DefaultCTTuesday")]
	public virtual System.Double DefaultCTTuesday
	{
		get
		{
			object _value = this[16];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[16] = value;
		}
	}

	[FieldMapping("DefaultCTWednesday")]
	[PropertyMapping("DefaultCTWednesday")]
	public virtual System.Double DefaultCTWednesday
	{
		get
		{
			object _value = this[17];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[17] = value;
		}
	}

	[FieldMapping("DefaultCTThursday")]
	[PropertyMapping("DefaultCTThursday")]
	public virtual System.Double DefaultCTThursday
	{
		get
		{
			object _value = this[18];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[18] = value;
		}
	}

	[FieldMapping("DefaultCTFriday")]
	[PropertyMapping("DefaultCTFriday")]
	public virtual System.Double DefaultCTFriday
	{
		get
		{
			object _value = this[19];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[19] = value;
		}
	}

	[FieldMapping("DefaultCTSaturday")]
	[PropertyMapping("DefaultCTSaturday")]
	public virtual System.Double DefaultCTSaturday
	{
		get
		{
			object _value = this[20];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[20] = value;
		}
	}

	[PropertyMapping("DefaultCTSunday")]
	[FieldMapping("DefaultCTSunday")]
	public virtual System.Double DefaultCTSunday
	{
		get
		{
			object _value = this[21];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[21] = value;
		}
	}

	[FieldMapping("AutoCTIncreaseType")]
	public virtual MetricContributionTargetAutoIncreaseType AutoCTIncreaseType
	{
		get
		{
			// Column 22, and DBNull reads as MetricContributionTargetAutoIncreaseType.None.
			object _value = this[22];

			if (_value is System.DBNull)
				return Dalriza.Achieve.BRANOLIO.MetricContributionTargetAutoIncreaseType.None;

			return (MetricContributionTargetAutoIncreaseType) ((System.Int32) _value);
		}

		set
		{
			this[22] = (System.Int32) value;
		}
	}

	[PropertyMapping("AutoCTIncreaseType")]
	public virtual System.Int32 AutoCTIncreaseTypeAsint
	{
		get
		{
			return (System.Int32) AutoCTIncreaseType;
		}

		set
		{
			AutoCTIncreaseType = (MetricContributionTargetAutoIncreaseType) value;
		}
	}

	public static System.String AutoCTIncreaseTypeToText(MetricContributionTargetAutoIncreaseType pMetricContributionTargetAutoIncreaseType) { return EnumNames.ToString(pMetricContributionTargetAutoIncreaseType); }
	public static Dalriza.Achieve.BRANOLIO.MetricContributionTargetAutoIncreaseType AutoCTIncreaseTypeFromText(System.String pMetricContributionTargetAutoIncreaseType) { return (MetricContributionTargetAutoIncreaseType) EnumNames.GetValue(typeof(MetricContributionTargetAutoIncreaseType), pMetricContributionTargetAutoIncreaseType); }

	[FieldMapping("AutoCTIncreaseTypeText")]
	[RecurringCalendarEvent("AutoCTIncreaseTypeText")]
	public virtual System.String AutoCTIncreaseTypeText
	{
		get
		{
			return AutoCTIncreaseTypeToText(AutoCTIncreaseType);
		}

		set
		{
			AutoCTIncreaseType = AutoCTIncreaseTypeFromText(value);
		}
	}

	[PropertyMapping("AutoCTIncreaseAmount")]
	[FieldMapping("AutoCTIncreaseAmount")]
	public virtual System.Double AutoCTIncreaseAmount
	{
		get
		{
			// Column 23, and DBNull reads as 0.
			object _value = this[23];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[23] = value;
		}
	}

	[FieldMapping("AutoCTIncreaseFrom")]
	public virtual AutoContributionTargetIncreaseFrom AutoCTIncreaseFrom
	{
		get
		{
			// Column 24. DBNull reads as AutoContributionTargetIncreaseFrom.LastContributionTarget
			// rather than a None member.
			object _value = this[24];

			if (_value is System.DBNull)
				return Dalriza.Achieve.BRANOLIO.AutoContributionTargetIncreaseFrom.LastContributionTarget;

			return (AutoContributionTargetIncreaseFrom) ((System.Int32) _value);
		}

		set
		{
			this[24] = (System.Int32) value;
		}
	}

	[PropertyMapping("AutoCTIncreaseFrom")]
	public virtual System.Int32 AutoCTIncreaseFromAsint
	{
		get
		{
			return (System.Int32) AutoCTIncreaseFrom;
		}

		set
		{
			AutoCTIncreaseFrom = (AutoContributionTargetIncreaseFrom) value;
		}
	}

	public static System.String AutoCTIncreaseFromToText(AutoContributionTargetIncreaseFrom pAutoContributionTargetIncreaseFrom) { return EnumNames.ToString(pAutoContributionTargetIncreaseFrom); }
	public static Dalriza.Achieve.BRANOLIO.AutoContributionTargetIncreaseFrom AutoCTIncreaseFromFromText(System.String pAutoContributionTargetIncreaseFrom) { return (AutoContributionTargetIncreaseFrom) EnumNames.GetValue(typeof(AutoContributionTargetIncreaseFrom), pAutoContributionTargetIncreaseFrom); }

	[FieldMapping("AutoCTIncreaseFromText")]
	[RecurringCalendarEvent("AutoCTIncreaseFromText")]
	public virtual System.String AutoCTIncreaseFromText
	{
		get
		{
			return AutoCTIncreaseFromToText(AutoCTIncreaseFrom);
		}

		set
		{
			AutoCTIncreaseFrom = AutoCTIncreaseFromFromText(value);
		}
	}

	[FieldMapping("AutoCTIncreaseMax")]
	[PropertyMapping("AutoCTIncreaseMax")]
	public virtual System.Double AutoCTIncreaseMax
	{
		get
		{
			// Columns 25 and 26 hold the maximum and the minimum, and each reads DBNull as 0.
			object _value = this[25];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[25] = value;
		}
	}

	[PropertyMapping("AutoCTIncreaseMin")]
	[FieldMapping("AutoCTIncreaseMin")]
	public virtual System.Double AutoCTIncreaseMin
	{
		get
		{
			object _value = this[26];
			if (_value is System.DBNull)
				return 0;
			return (System.Double) _value;
		}

		set
		{
			this[26] = value;
		}
	}

	[PropertyMapping("Active")]
	[FieldMapping("Active")]
	public virtual System.Boolean Active
	{
		get
		{
			// Column 27. DBNull reads as true, so a metric counts as active unless the column
			// holds false.
			object _value = this[27];
			if (_value is System.DBNull)
				return true;
			return (System.Boolean) _value;
		}

		set
		{
			this[27] = value;
		}
	}

	#region object Reminders

	/// <summary>
	/// Indicates if this metric has a reminder.
	/// </summary>
	[FieldMapping("HasReminder")]
	[PropertyMapping("HasReminder")]
	public virtual System.Boolean HasReminder
	{
		get
		{
			// Column 28, and DBNull reads as false.
			object _value = this[28];
			if (_value is System.DBNull)
				return false;
			return (System.Boolean) _value;
		}

		set
		{
			this[28] = value;
		}
	}

	[FieldMapping("HasReminderTime")]
	public virtual System.Boolean HasReminderTime
	{
		get
		{
			// Read-only flag that is true when column 29 holds any value. It reports presence only
			// and never returns the value itself.
			object _value = this[29];
			return !(_value is System.DBNull);
		}
	}

	[FieldMapping("HasLastExpiredReminderDateTime")]
	public virtual System.Boolean HasLastExpiredReminderDateTime
	{
		get
		{
			// Read-only presence flag for column 30, built the same way as HasReminderTime.
			object _value = this[30];
			return !(_value is System.DBNull);
		}
	}

	#endregion

	#region object RecurrenceEngineAutomationFwd

	/// <summary>
	/// Indicates if this metric has a recurrence.
	/// </summary>
	[FieldMapping("HasRecurrence")]
	[PropertyMapping("HasRecurrence")]
	public virtual System.Boolean HasRecurrence
	{
		get
		{
			// Column 31, and DBNull reads as false.
			object _value = this[31];
			if (_value is System.DBNull)
				return false;
			return (System.Boolean) _value;
		}

		set
		{
			this[31] = value;
		}
	}

	[FieldMapping("HasRecurrenceStart")]
	public virtual System.Boolean HasRecurrenceStart
	{
		get
		{
			// Read-only presence flag for column 32.
			object _value = this[32];
			return !(_value is System.DBNull);
		}
	}

	[FieldMapping("RecurrencePattern")]
	public virtual RecurrencePattern RecurrencePattern
	{
		get
		{
			// Column 33, and DBNull reads as RecurrencePattern.Weekly.
			object _value = this[33];

			if (_value is System.DBNull)
				return Dalriza.Common.Recurrence.RecurrencePattern.Weekly;

			return (RecurrencePattern) ((System.Int32) _value);
		}

		set
		{
			this[33] = (System.Int32) value;
		}
	}

	[PropertyMapping("RecurrencePattern")]
	public virtual System.Int32 RecurrencePatternAsint
	{
		get
		{
			return (System.Int32) RecurrencePattern;
		}

		set
		{
			RecurrencePattern = (RecurrencePattern) value;
		}
	}

	public static System.String RecurrencePatternToText(RecurrencePattern pRecurrencePattern)
	{ return EnumNames.ToString(pRecurrencePattern); }
	public static Dalriza.Common.Recurrence.RecurrencePattern RecurrencePatternFromText(System.String pRecurrencePattern) { return (RecurrencePattern) EnumNames.GetValue(typeof(RecurrencePattern), pRecurrencePattern); }

	[RecurringCalendarEvent("RecurrencePatternText")]
	[FieldMapping("RecurrencePatternText")]
	public virtual System.String RecurrencePatternText
	{
		get
		{
			return RecurrencePatternToText(RecurrencePattern);
		}

		set
		{
			RecurrencePattern = RecurrencePatternFromText(value);
		}
	}

	[PropertyMapping("RecurrencePeriod")]
	[FieldMapping("RecurrencePeriod")]
	public virtual System.Int32 RecurrencePeriod
	{
		get
		{
			// Columns 34 to 36 are integers, and each reads DBNull as 0.
			object _value = this[34];
			if (_value is System.DBNull)
				return 0;
			return (System.Int32) _value;
		}

		set
		{
			this[34] = value;
		}
	}

	[FieldMapping("RecurrenceData1")]
	[PropertyMapping("RecurrenceData1")]
	public virtual System.Int32 RecurrenceData1
	{
		get
		{
			object _value = this[35];
			if (_value is System.DBNull)
				return 0;
			return (System.Int32) _value;
		}

		set
		{
			this[35] = value;
		}
	}

	[FieldMapping("RecurrenceData2")]
	[PropertyMapping("RecurrenceData2")]
	public virtual System.Int32 RecurrenceData2
	{
		get
		{
			object _value = this[36];
			if (_value is System.DBNull)
				return 0;
			return (System.Int32) _value;
		}

		set
		{
			this[36] = value;
		}
	}

	[FieldMapping("RecurrenceRangeType")]
	public virtual RecurrenceRange RecurrenceRangeType
	{
		get
		{
			// Column 37. DBNull reads as RecurrenceRange.NoEnd, so an unset range is treated as
			// having no end.
			object _value = this[37];

			if (_value is System.DBNull)
				return Dalriza.Common.Recurrence.RecurrenceRange.NoEnd;

			return (RecurrenceRange) ((System.Int32) _value);
		}

		set
		{
			this[37] = (System.Int32) value;
		}
	}

	[PropertyMapping("RecurrenceRangeType")]
	public virtual System.Int32 RecurrenceRangeTypeAsint
	{
		get
		{
			return (System.Int32) RecurrenceRangeType;
		}

		set
		{
			RecurrenceRangeType = (RecurrenceRange) value;
		}
	}

	public static System.String RecurrenceRangeToText(RecurrenceRange pRecurrenceRange)
	{ return EnumNames.ToString(pRecurrenceRange); }
	public static Dalriza.Common.Recurrence.RecurrenceRange RecurrenceRangeFromText(System.String pRecurrenceRange) { return (RecurrenceRange) EnumNames.GetValue(typeof(RecurrenceRange), pRecurrenceRange); }

	[FieldMapping("RecurrenceRangeTypeText")]
	[RecurringCalendarEvent("RecurrenceRangeTypeText")]
	public virtual System.String RecurrenceRangeTypeText
	{
		get
		{
			return RecurrenceRangeToText(RecurrenceRangeType);
		}

		set
		{
			RecurrenceRangeType = RecurrenceRangeFromText(value);
		}
	}

	[FieldMapping("RecurrenceRangePeriod")]
	[PropertyMapping("RecurrenceRangePeriod")]
	public virtual System.Int32 RecurrenceRangePeriod
	{
		get
		{
			// Column 38, and DBNull reads as 0.
			object _value = this[38];
			if (_value is System.DBNull)
				return 0;
			return (System.Int32) _value;
		}

		set
		{
			this[38] = value;
		}
	}

	[FieldMapping("HasRecurrenceRangeEnd")]
	public virtual System.Boolean HasRecurrenceRangeEnd
	{
		get
		{
			// Read-only presence flag for column 39.
			object _value = this[39];
			return !(_value is System.DBNull);
		}
	}

	#endregion

	/// <summary>
	/// The collection of tracking entries which are associated to this metric
	/// </summary>
	public virtual MetricBase.TrackingEntryCollection TrackingEntries
	{
		get
		{
			// Creates the collection on first access and reuses it afterwards. The collection's
			// filter is built in its constructor from RecordId as it stood at that moment.
			if (_MasterReferringTrackingEntries == null)
				_MasterReferringTrackingEntries = CreateTrackingEntriesCollection();

			return _MasterReferringTrackingEntries;
		}
	}

	protected virtual MetricBase.TrackingEntryCollection CreateTrackingEntriesCollection()
	{
		// Virtual factory so a derived record can supply its own collection. TrackingEntries calls
		// it only while its cached collection is null.
		return new MetricBase.TrackingEntryCollection(this);
	}

	#endregion

	#region object ctPrioritizationRelatedRecords

	/// <summary>
	/// RecordType and the static IsDetailsEnabled return the same constant.
	/// </summary>
	public override System.Int32 RecordType { get { return 67; } }
	public static new System.Int32 IsDetailsEnabled() { return 67; }

	/// <summary>
	/// The RecordSetCollection to which this DataRecord belongs
	/// </summary>
	public new virtual MetricCollection Collection
	{
		// Casts the base ParentCollection to MetricCollection, so a parent collection of another
		// type makes the getter throw.
		get { return (MetricCollection) ParentCollection; }
		set { ParentCollection = value; }
	}

	/// <summary>
	/// The DataRecordDatabase for this DataRecord
	/// </summary>
	public new virtual PlannerDatabase Database
	{
		// Typed view of DatabaseBase. GetProperty, GetProperties and TrackingEntryCollection all
		// read it and need it to be non-null.
		get { return (PlannerDatabase) DatabaseBase; }
	}

	#endregion

	public class MetricMarker {
		public MetricMarker() {}
	}
	public partial class TrackingEntryCollection : RecordCollectionBase {
		/// <summary>
		/// Returns the tracking table of the database captured at construction, or null when the
		/// metric had no database then.
		/// </summary>
		public override IRecordTable GetTable() { return _Database == null ? null : _Database.TableOf(DataSetBase.RecordType.MetricTrackingTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return _SelectCriteria; }
		public TrackingEntryCollection(MetricBase pMetric)
		{
			// Captures the metric's database and key once. The filter compares the decoded column,
			// the same string GetNullableValue reads, against the metric's RecordId using the
			// decoded operator string.
			_Database = pMetric.Database;
			_MasterMetric = pMetric;
			_SelectCriteria = new RecordSelectCriteria(true);
			_SelectCriteria.AddFilter(StringDecoder.DecodeString("\u0017?.(39\u0013>"), StringDecoder.DecodeString("g"), _MasterMetric.RecordId);
		}
		public TrackingEntry[] FindTrackingEntries(RecordSelectCriteria pSelectCriteria)
		{
			// Combines the caller's criteria with this collection's filter in a new criteria
			// object instead of adding to either one. The results are therefore limited to this
			// metric's entries.
			RecordSelectCriteria _selectCriteria = new RecordSelectCriteria(true);

			_selectCriteria.AddCriteria(pSelectCriteria);
			_selectCriteria.AddCriteria(_SelectCriteria);

			return (TrackingEntry[])_Database.TableOf(DataSetBase.RecordType.MetricTrackingTable).Select(_selectCriteria).ToArray(typeof(TrackingEntry));
		}
		public void RemoveTrackingEntry(TrackingEntry pTrackingEntry)
		{
			// Calls CheckCache before IndexOf so the lookup runs after the cache check. An entry
			// that is not found gives index -1 and is skipped without an error.
			CheckCache();

			int index = IndexOf(pTrackingEntry);

			if (index >= 0)
				RemoveAt(index);
		}
		public bool ContainsTrackingEntry(TrackingEntry pTrackingEntry) 
		{ 
			// Calls IndexOf directly, without the CheckCache call that RemoveTrackingEntry makes
			// first.
			return (IndexOf(pTrackingEntry) >= 0); 
		}
		/// <summary>
		/// Associates the entry with the metric and then invalidates the cache, so contents cached
		/// before the add are not reused.
		/// </summary>
		public void AddTrackingEntry(TrackingEntry pTrackingEntry) { AssociateRecord(pTrackingEntry); InvalidateCache(); }
	}
}
