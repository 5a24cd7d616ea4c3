using System;
using System.Data;
using System.Reflection;
using eflib = Dalriza;

/// <summary>
/// A single tracking record of a goal action.
/// </summary>
public partial class TrackingRecord:
	RecordDetailsForm
{
	/* ----------------------------- Fields ----------------------------- */
	private GoalActionRecord action;
	private object actionKey;

	/* ----------------------------- Returns a row in this table ----------------------------- */
	public static TrackingRecordEntry FindTrackingRecordById(DatabaseContext database, Guid rowId)
	{
		return database.GetBranolioTables().GetTrackingRecordTable().FindById(rowId);
	}

	public static TrackingRecordEntry[] FindTrackingRecordsBy(DatabaseContext database, eflib.Record.RecordSelectCriteria criteria)
	{
		return database.GetBranolioTables().GetTrackingRecordTable().FindRows(criteria);
	}

	public override PropertyInfo GetProperty(string propertyName)
	{
		AchieveDatabase database = this.Database;

		return database.GetBranolioTables().GetTrackingRecordTable().GetProperty(propertyName);
	}

	public override PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		AchieveDatabase database = this.Database;

		return database.GetBranolioTables().GetTrackingRecordTable().GetProperties(propertyNames);
	}

	/* ----------------------------- Common ----------------------------- */
	public static object GetTrackingIdValue(DataRow row)
	{
		object result = row[StringLookup.Get("\u000E(;9134=\u0013>")];
		return ((result == DBNull.Value) ? null : result);
	}

	public static object GetTrackingIdValueForVersion(DataRow row, DataRowVersion version)
	{
		object result = row[StringLookup.Get("\u000E(;9134=\u0013>"), version];
		return ((result == DBNull.Value) ? null : result);
	}

	/* ----------------------------- Record (overrides) ----------------------------- */
	protected override void InitializeDatabaseTable()
	{
		DataSet ds = DataSet;

		if (ds!=null) {
			AchieveDatabase database = (AchieveDatabase)ds.ExtendedProperties[StringLookup.Get("\u001E;.;8;)?")];
			if (database!=null) 
				SetDatabaseTable(database.GetBranolioTables().GetTrackingRecordTable());
		}
	}

	/* ----------------------------- Public members ----------------------------- */
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get { return TrackingId; }
		set { TrackingId = (Guid)value; }
	}

	[TimeChart("HasDate")]
	public virtual bool HasDate {
		get { return !(this[2] is DBNull); }
	}

	[BusyAppointment("Completed")]
	[TimeChart("Completed")]
	public virtual bool Completed {
		get {
			object value = this[3];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[3] = value; }
	}

	[BusyAppointment("Contribution")]
	[TimeChart("Contribution")]
	public virtual double Contribution {
		get {
			object value = this[4];
			if (value is DBNull)
				return 0d;
			return (double)value;
		}
		set { this[4] = value; }
	}

	public virtual GoalActionRecord Action {
		get {
			object key = ActionId;
			if (action!=null) {
				if (key!=null && key.Equals(actionKey))
					return action;
				action = null;
				actionKey = key;
			}
			AchieveDatabase database = Database;
			if (database!=null) {
				action = database.GetBranolioTables().GetGoalActionTable().FindById(key);
				actionKey = key;
			}
			return action;
		}
	}

	public override int RecordType {
		get { return 43; }
	}

	public static int IsDetailsEnabled()
	{
		return 43;
	}

	public virtual StatusBarTransfer Collection {
		get { return (StatusBarTransfer)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}

	public virtual AchieveDatabase Database {
		get { return (AchieveDatabase)DatabaseBase; }
	}
}

/// <summary>
/// A single tracking record entry.
/// </summary>
public class TrackingRecordEntry:
	TrackingRecord
{
	/* ----------------------------- Constructors ----------------------------- */
	public TrackingRecordEntry(AchieveDatabase database):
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
