/*
 * Base class for metric records: it creates and copies them against the metric table, connects
 * search and prioritization, and exposes enum fields as integers for column mapping. All three
 * constructors ensure a valid MetricId by generating a new Guid when the loaded or copied one is
 * invalid. CopyDeep makes a shallow copy and then uses the originals table to point copied
 * tracking entries at the new metric. DeepSearchHelper likewise carries a search on into the
 * tracking-entry table. The nested class named RecordBase shadows the global RecordBase, which is
 * why the global:: prefix is used throughout.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Xml.Serialization;

using Dalriza.Achieve.BRANOLIO;

public partial class MetricRecordBase : RecordBase {

	#region Free-Format Code Sections

	/// <summary>
	/// Lets the metric table fill in the new record's defaults, then assigns a fresh Guid when
	/// MetricId is not valid.
	/// </summary>
	public MetricRecordBase(DataSetBase db) {
		db.GetTables().GetMetricTable().Initialize(this);
		if (!global::RecordBase.IsValidGuid(MetricId)) {
			MetricId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Copying requires the source's database; if there is none, it throws ArgumentException before
	/// any field is copied.
	/// </summary>
	public MetricRecordBase(MetricRecordBase obj) {
		PlannerDatabase db = obj.Database;
		if (db != null) {
			((DataSetBase) db).GetTables().GetMetricTable().Initialize(obj, this);
			if (!global::RecordBase.IsValidGuid(MetricId)) {
				MetricId = System.Guid.NewGuid();
			}
		} else {
			throw new System.ArgumentException(StringDecoder.DecodeString(""));
		}
	}

	public MetricRecordBase(System.Data.DataRow row) : base(row) {
		if (!global::RecordBase.IsValidGuid(MetricId)) {
			MetricId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Casts this to Metric, so it throws InvalidCastException for any other MetricRecordBase
	/// subclass.
	/// </summary>
	public override global::RecordBase CopyShallow() {
		Metric copy = new Metric((Metric)this);
		return copy;
	}
	/// <summary>
	/// A null originals table is replaced with a new one so that CopyDeepRelatives can always
	/// record and look up copied relatives. The shallow copy has to exist before relatives are
	/// repointed at it.
	/// </summary>
	public override global::RecordBase CopyDeep(Hashtable originals) {
		if (originals == null) {
			originals = new System.Collections.Hashtable();
		}
		global::RecordBase result = this.CopyShallow();
		this.CopyDeepRelatives((Metric)result, originals);
		return result;
	}

	/// <summary>
	/// Fills in unset arguments from this record. fieldName falls back to RecordDisplayName, which
	/// is empty here, and tableName is always replaced by RecordTypeDisplayName whatever the caller
	/// passed.
	/// </summary>
	public override void PerformSearch(ISearchCriteria search, System.Collections.ArrayList alreadySearched, string fieldName, string tableName, string fieldDisplayName, object focusPath, object originalRecord, object originalTableDisplayName) {
		if (fieldName == null)
		{
			fieldName = this.RecordDisplayName;
		}
		tableName = RecordTypeDisplayName;
		if (originalRecord == null)
		{
			originalRecord = this;
		}
		if (focusPath == null)
		{
			focusPath = this;
		}
		base.PerformSearch(search, alreadySearched, fieldName, tableName, fieldDisplayName, focusPath, originalRecord, originalTableDisplayName);
	}

	public static Metric GetTimeChartArea(DataSetBase db, System.Guid metricId) {
		return db.GetTables().GetMetricTable().GetByKey((object)metricId);
	}

	public static System.Collections.ArrayList SearchTimeChartAreas(DataSetBase db, Dalriza.Record.RecordSelectCriteria criteria) {
		return db.GetTables().GetMetricTable().GetByCriteria(criteria);
	}

	/// <summary>
	/// Returns null instead of DBNull when the key column holds no value; the Version overload
	/// reads the requested row version instead of the current one.
	/// </summary>
	public static object GetTimeChartAreaColumnValue(System.Data.DataRow row) {
		System.Object result = row[StringDecoder.DecodeString("\u0017?.(39\u0013>")];
		return result is System.DBNull ? null : result;
	}

	public static object GetTimeChartAreaColumnValueVersion(System.Data.DataRow row, System.Data.DataRowVersion version) {
		System.Object result = row[StringDecoder.DecodeString("\u0017?.(39\u0013>"), version];
		return result is System.DBNull ? null : result;
	}
	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck();
	}

	/// <summary>
	/// For each tracking entry linked to this record's RecordId, Lookup finds that entry's copy in
	/// originals. Copies that exist are re-linked to cpy, and entries without a copy are left
	/// alone. A record without a database copies no relatives.
	/// </summary>
	private void CopyDeepRelatives(Metric cpy, System.Collections.Hashtable originals) {
		PlannerDatabase db = this.Database;
		if (db != null) {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0017?.(39\u0013>"),  Dalriza.Record.RecordFilterOperator.Equal, (object)RecordId);
			foreach (MetricTrackingEntry obj in ((DataSetBase)db).GetTables().GetMetricTrackingEntryTable().GetByCriteria(criteria)) {
				MetricTrackingEntry cpyrel = (MetricTrackingEntry)base.Lookup(obj, StringDecoder.DecodeString("\u0017?.(39\u0013>"), originals);
				if (cpyrel != null) {
					cpyrel.Metric = cpy; // At foreign end, MetricTrackingEntry.Metric
				}
			}
		}
	}

	protected override void DeepSearchHelper(ISearchCriteria search, string focusPath, object originalRecord, object originalTableDisplayName) {
		PlannerDatabase db = this.Database;
		// Searches tracking entries only when a database exists, the search has not been stopped,
		// and the metric table is not a top searchable table.
		if (db != null && search.ContinueSearch && db.IsNotTopSearchableTable(((DataSetBase)db).GetTables().GetMetricTable())) {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0017?.(39\u0013>"),  Dalriza.Record.RecordFilterOperator.Equal, (object)RecordId);
			((DataSetBase)db).GetTables().GetMetricTrackingEntryTable().Search(criteria, search, focusPath, this, originalRecord, originalTableDisplayName);
		}
	}

	public override int GetPriority() {
		return Priority;
	}

	/// <summary>
	/// Finds the owning PlannerDatabase through an entry in the DataSet's ExtendedProperties. If
	/// the record has no DataSet, or the entry is missing, no table is bound.
	/// </summary>
	protected override void InitializeDatabaseTable() {

		System.Data.DataSet db = DataSet;
		if (db != null) {
			PlannerDatabase database = (PlannerDatabase)db.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(((DataSetBase)database).GetTables().GetMetricTable());
			}
		}
	}
	#endregion

	public class DefaultSettings {
		public DefaultSettings() {
		}
	}

	#region Prioritizer Class
	/// <summary>
	/// Prioritizer that treats any two metric records as related and takes its criteria from the
	/// record's overridable methods below.
	/// </summary>
	protected class RecordBase : RecordPrioritizerBase {
		public RecordBase() {
		}
		/// <summary>
		/// Only the types are checked: any two MetricRecordBase instances count as related, while a
		/// null or non-metric argument does not.
		/// </summary>
		public override bool AreRelated(global::RecordBase record1, global::RecordBase record2) {
			MetricRecordBase lhs = record1 as MetricRecordBase;
			MetricRecordBase rhs = record2 as MetricRecordBase;

			if (null == lhs || null == rhs) {
				return false;
			}

			return true;
		}

		protected override Dalriza.Record.RecordSelectCriteria GetRelatedRecordCriteria(global::RecordBase r) {
			return ((MetricRecordBase)r).GetPrioritizationRelatedRecordCriteria();
		}

		public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(global::RecordBase r, bool first) {
			return ((MetricRecordBase) r).GetPrioritizationSelectCriteria(first);
		}
	}
	#endregion

	/// <summary>
	/// Returns criteria with no filters added; subclasses can override this method and the next to
	/// narrow what prioritization considers.
	/// </summary>
	protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
		return criteria;
	}

	protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(bool first) {
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
		return criteria;
	}

	/// <summary>
	/// These properties give integer views of the enum properties for column mapping. The setters
	/// cast without a range check, so an undefined number is stored as an undefined enum value.
	/// </summary>
	[PropertyMapping("OwnerType")]
	public virtual int OwnerTypeAsint
	{
		get
		{
			return ((int)OwnerType);
		}
		set
		{
			OwnerType = ((MetricOwnerType)(value));
		}
	}

	[PropertyMapping("Type")]
	public virtual int TypeAsint
	{
		get
		{
			return ((int)Type);
		}
		set
		{
			Type = ((MetricType)(value));
		}
	}

	[PropertyMapping("ContributionTargetType")]
	public virtual int ContributionTargetTypeAsint
	{
		get
		{
			return ((int)ContributionTargetType);
		}
		set
		{
			ContributionTargetType = ((MetricContributionTargetType)(value));
		}
	}

	[PropertyMapping("AutoCTIncreaseType")]
	public virtual int AutoCTIncreaseTypeAsint
	{
		get
		{
			return ((int)AutoCTIncreaseType);
		}
		set
		{
			AutoCTIncreaseType = ((MetricContributionTargetAutoIncreaseType)(value));
		}
	}

	[PropertyMapping("AutoCTIncreaseFrom")]
	public virtual int AutoCTIncreaseFromAsint
	{
		get
		{
			return ((int)AutoCTIncreaseFrom);
		}
		set
		{
			AutoCTIncreaseFrom = ((AutoContributionTargetIncreaseFrom)(value));
		}
	}

	[PropertyMapping("RecurrencePattern")]
	public virtual int RecurrencePatternAsint
	{
		get
		{
			return ((int)RecurrencePattern);
		}
		set
		{
			RecurrencePattern = ((Dalriza.Common.Recurrence.RecurrencePattern)(value));
		}
	}

	[PropertyMapping("RecurrenceRangeType")]
	public virtual int RecurrenceRangeTypeAsint
	{
		get
		{
			return ((int)RecurrenceRangeType);
		}
		set
		{
			RecurrenceRangeType = ((Dalriza.Common.Recurrence.RecurrenceRange)(value));
		}
	}

	/// <summary>
	/// Created on first read through the overridable CreateTrackingEntriesCollection and kept for
	/// later reads.
	/// </summary>
	public virtual TrackingEntryCollection TrackingEntries {
		get {
			if (trackingEntries == null) {
				trackingEntries = this.CreateTrackingEntriesCollection();
			}
			return trackingEntries;
		}
	}

	protected virtual TrackingEntryCollection CreateTrackingEntriesCollection() {
		return new TrackingEntryCollection(this);
	}

	/// <summary>
	/// Returns the same code, 64, as the static GetTimeChartAreaRecordTypeCode below.
	/// </summary>
	public override int RecordType {
		get {
			return 64;
		}
	}
	/// <summary>
	/// Gets the record type.
	/// </summary>
	/// <returns>
	/// The record type.
	/// </returns>
	public static int GetTimeChartAreaRecordTypeCode()
	{
		return 64;
	}
	/// <summary>
	/// Gets or sets the containing collection, if any.
	/// </summary>
	/// <value>
	/// A MetricCollection instance, or null.
	/// </value>
	/// <remarks>
	/// This is stored in the ParentCollection property.
	/// </remarks>
	public virtual MetricCollection Collection
	{
		get
		{
			// This is an explicit cast, so a parent collection of any other type throws
			// InvalidCastException.
			return ((MetricCollection)(ParentCollection));
		}
		set
		{
			ParentCollection = value;
		}
	}
	/// <summary>
	/// Gets the database the record belongs to.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return ((PlannerDatabase)(DatabaseBase));
		}
	}
	/// <summary>
	/// Gets the record prioritizer.
	/// </summary>
	/// <remarks>
	/// This is used by the database for record prioritization.
	/// </remarks>
	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			// A new prioritizer is created on every read of this property.
			MetricRecordBase.RecordBase ret = new MetricRecordBase.RecordBase();
			return ((TimeChart)(ret));
		}
	}
	/// <summary>
	/// Gets the Record Type Display Name.
	/// </summary>
	/// <value>
	/// A string value representing the Search Display Name.
	/// </value>
	public override string RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString("\u0017?.(39");
		}
	}
	/// <summary>
	/// Gets the Record Display Name.
	/// </summary>
	/// <value>
	/// A string value representing the Search Display Name.
	/// </value>
	public override string RecordDisplayName
	{
		get
		{
			// Because this is empty, a search called without a field name reports an empty field
			// name.
			return string.Empty;
		}
	}
}
