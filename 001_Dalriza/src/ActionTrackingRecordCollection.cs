/*
 * Wraps one row of the goal action tracking table. Static helpers find entries by row id or by
 * select criteria through the database's TableOf lookup, and property metadata comes from that
 * same table. Each typed property reads or writes a fixed column index on the row and turns DBNull
 * into a default value. TrackingRecordEntry adds the concrete constructors that build a record
 * from a database, another entry, a DataRowView or a DataRow.
 */
using System;
using System.Data;
using System.Reflection;
using eflib = Dalriza;

/// <summary>
/// A single tracking record of a goal action.
/// </summary>
public partial class TrackingRecord
{
	/* ----------------------------- Fields ----------------------------- */
	private GoalActionRecord action;
	private object actionKey;

	/* ----------------------------- Returns a row in this table ----------------------------- */
	public static TrackingRecordEntry FindTrackingRecordById(DataSetBase database, Guid rowId)
	{
		return (TrackingRecordEntry)database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable)[rowId];
	}

	public static TrackingRecordEntry[] FindTrackingRecordsBy(DataSetBase database, eflib.Record.RecordSelectCriteria criteria)
	{
		// ToArray is given the element type so that the returned array can be cast to
		// TrackingRecordEntry[]; an array of any other element type would make this cast throw.
		return (TrackingRecordEntry[])database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable).Select(criteria).ToArray(typeof(TrackingRecordEntry));
	}

	public override PropertyInfo GetProperty(string propertyName)
	{
		PlannerDatabase database = this.Database;

		return database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable).GetPropertyInfo(propertyName);
	}

	public override PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PlannerDatabase database = this.Database;

		return database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable).GetPropertyInfo(propertyNames);
	}

	/* ----------------------------- Common ----------------------------- */
	public static object GetTrackingIdValue(DataRow row)
	{
		// DBNull is turned into null so callers can test for a missing id with a plain null check.
		object result = row[StringDecoder.DecodeString("\u000E(;9134=\u0013>")];
		return ((result == DBNull.Value) ? null : result);
	}

	public static object GetTrackingIdValueForVersion(DataRow row, DataRowVersion version)
	{
		// Same lookup, but against the chosen DataRowVersion, such as Original, to read the id as
		// it was before an uncommitted edit.
		object result = row[StringDecoder.DecodeString("\u000E(;9134=\u0013>"), version];
		return ((result == DBNull.Value) ? null : result);
	}


	/* ----------------------------- Public members ----------------------------- */
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get { return TrackingId; }
		// Unboxing to Guid means that setting a null or non-Guid value throws.
		set { TrackingId = (Guid)value; }
	}

	[FieldMapping("HasDate")]
	public virtual bool HasDate {
		get { return !(this[2] is DBNull); }
	}

	[PropertyMapping("Completed")]
	[FieldMapping("Completed")]
	public virtual bool Completed {
		get {
			object value = this[3];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[3] = value; }
	}

	[PropertyMapping("Contribution")]
	[FieldMapping("Contribution")]
	public virtual double Contribution {
		get {
			object value = this[4];
			if (value is DBNull)
				return 0d;
			// Unboxing requires column 4 to hold a double; a boxed int or decimal stored there
			// would throw InvalidCastException here.
			return (double)value;
		}
		set { this[4] = value; }
	}



	public static int IsDetailsEnabled()
	{
		return 43;
	}


}

/// <summary>
/// A single tracking record entry.
/// </summary>
public class TrackingRecordEntry:
	TrackingRecord
{
	/* ----------------------------- Constructors ----------------------------- */
	public TrackingRecordEntry(PlannerDatabase database):
		base(database)
	{
		InitializeComponent();
	}

	public TrackingRecordEntry(TrackingRecordEntry congener):
		base(congener)
	{
		InitializeComponent();
	}

	public TrackingRecordEntry(DataRowView drv):
		base(drv)
	{
		InitializeComponent();
	}

	public TrackingRecordEntry(DataRow dataRow):
		base(dataRow)
	{
	}

	private void InitializeComponent()
	{
	}
}
