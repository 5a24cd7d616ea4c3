using System;
using System.Collections;
using System.Data;
using Dalriza.Record;

#region /* Class GoalActionTrackingData */

/// <summary>
/// Data class for tracking goal-action events.
/// </summary>
public partial class TrackingRecord : RecordBase
{
	private NestedGoalAction cachedAction = null;
	private object cachedActionId;

	/// <summary>
	/// Database consructor.
	/// </summary>
	public TrackingRecord
    (
		DataSetBase database
       )
	{
		database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(this.TrackingId))
		{
			this.TrackingId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Duplicate constructor.
	/// </summary>
	public TrackingRecord
	(
		TrackingRecord c
	)
	{
		DataSetBase db = (DataSetBase) c.Database;
		if (db != null)
		{
			db.TableOf(DataSetBase.RecordType.GoalActionTrackingTable).DuplicateRecord(c, this);
			if (!RecordBase.IsValidId(this.TrackingId))
			{
				this.TrackingId = System.Guid.NewGuid();
			}
		}
		else
		{
			throw new System.ArgumentException("DB parameter is not valid");
		}
	}

	/// <summary>
	/// Image constructor.
	/// </summary>
	public TrackingRecord
	(
		System.Data.DataRow imageRow
	) : base(imageRow)
	{
		if (!RecordBase.IsValidId(this.TrackingId))
		{
			this.TrackingId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Copy implementation.
	/// </summary>
	public override RecordBase CopyShallow()
	{
		TrackingEntry copy = new TrackingEntry(
			(TrackingEntry) this );

		return copy;
	}

	/// <summary>
	/// Copy implementation.
	/// </summary>
	public override RecordBase CopyDeep
    (
        System.Collections.Hashtable prevCopy
       )
	{
		if (prevCopy == null)
		{
			prevCopy = new System.Collections.Hashtable();
		}

		RecordBase copy = this.CopyShallow();
		this.CopyDeep((TrackingEntry)copy, prevCopy);

		return copy;
	}

	/// <summary>
	/// Override displayable type name.
	/// </summary>
	public override void PerformSearch(ISearchCriteria context, System.Collections.ArrayList recordPath, string displayName, string typeDisplayName, string caption, object objectFound, object searchSource, object resultSource)
	{
		if (displayName == null)
		{
			displayName = this.RecordDisplayName;
		}
		typeDisplayName = this.RecordTypeDisplayName;
		if (searchSource == null)
		{
			searchSource = this;
		}
		if (objectFound == null)
		{
			objectFound = this;
		}
		base.PerformSearch(context, recordPath, displayName, typeDisplayName, caption, objectFound, searchSource, resultSource);
	}

	/// <summary>
	/// Find a record by its TrackingId value.
	/// </summary>
	public static TrackingEntry FindTrackingRecord
    (
        DataSetBase database,
        System.Guid trackingId
       )
	{
		return (TrackingEntry)database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable)[trackingId];
	}

	/// <summary>
	/// Find all records that match a particular selection criteria.
	/// </summary>
	public static System.Collections.ArrayList SelectTrackingRecords
    (
        DataSetBase database,
        RecordSelectCriteria criteria
       )
	{
		return database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable).Select(criteria);
	}

	/// <summary>
	/// Utility methods for database Object
	/// </summary>
	public static object GetNullableTrackingValue
    (
        System.Data.DataRow row
       )
	{
		object v = row[StringDecoder.DecodeString("\u000E(;9134=\u0013>")];
		return ((v is System.DBNull) ? null : v);
	}

	/// <summary>
	/// Utility methods for database Object
	/// </summary>
	public static object GetVersionedTrackingValue
    (
        System.Data.DataRow row,
        System.Data.DataRowVersion version
       )
	{
		object v = row[StringDecoder.DecodeString("\u000E(;9134=\u0013>"), version];
		return ((v is System.DBNull) ? null : v);
	}

	private void CopyDeep
    (
        TrackingEntry copyOfMe,
        System.Collections.Hashtable prevCopy
       )
	{
	}

	/// <summary>
	/// Lookup the database containing the record.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		System.Data.DataSet DataSet = this.DataSet;
		if (DataSet != null)
		{
			PlannerDatabase db = (PlannerDatabase)((System.Collections.Hashtable)DataSet.ExtendedProperties)[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (db != null)
			{
				this.SetDatabaseTable(((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionTrackingTable));
			}
		}
	}

	/// <summary>
	/// The GoalAction this tracking record belongs to.
	/// </summary>
	public virtual NestedGoalAction Action
    {
		get {
			object id = this.ActionId;
			if ( cachedAction != null )
			{
				if ( id != null && id.Equals(cachedActionId) )
				{
					return cachedAction;
				}
				else
				{
					cachedAction = null;
					cachedActionId = id;
				}
			}

			PlannerDatabase db = this.Database;
			if ( db != null )
			{
				cachedAction = (NestedGoalAction)((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionsTable)[id];
				cachedActionId = id;
			}

			return cachedAction;
		}
	}

	/// <summary>
	/// Used to determine the structure's type for insertion and
	/// update purposes using the base class DB support.
	/// </summary>
	public override int RecordType
    {
		get {
			return GetTrackingRecordType();
		}
	}

	public static int GetTrackingRecordType()
	{
		return 40;
	}

	/// <summary>
	/// Collection holding this record.
	/// </summary>
	public virtual TrackingRecordCollection Collection
    {
		get
        {
			return (TrackingRecordCollection) this.ParentCollection;
		}
		set
        {
			this.ParentCollection = value;
		}
	}

	/// <summary>
	/// Database/Table hosting this record.
	/// </summary>
	public virtual PlannerDatabase Database
    {
		get
        {
			return (PlannerDatabase) this.DatabaseBase;
		}
	}

	/// <summary>
	/// Display this retrieved record in the user interface.
	/// </summary>
	public override string RecordTypeDisplayName
    {
		get {
			return StringDecoder.DecodeString("\u001D5;6\u001B9.354\u000E(;9134=");
		}
	}

	/// <summary>
	/// Tip to display in the user interface.
	/// </summary>
	public override string RecordDisplayName
    {
		get {
			return string.Empty;
		}
	}

	public class TrackingRecordSupport
	{
		public TrackingRecordSupport()
		{
		}
	}
}

#endregion
