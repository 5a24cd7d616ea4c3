/*
 * Holds metric records selected from the metrics table and lets callers narrow the set to one
 * owner. ApplyOwnerFilter swaps a named owner criteria in or out, stores the owner and refreshes
 * the collection. AdjustNewRecord later applies that stored owner to each record created through
 * the collection.
 */
using System;

using Dalriza.Record;

public partial class MetricCollection : RecordCollectionBase {

	public MetricCollection(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria critter) : base (db, critter) {
	}

	/// <summary>The metrics.</summary>
	public override IRecordTable GetTable() {
		return Database.TableOf(DataSetBase.RecordType.MetricsTable);
	}

	/// <summary>
	/// Removing the named criteria first means repeated calls replace the owner filter rather than
	/// stacking filters, and a null owner just clears it. The owner is stored before Refresh so
	/// that AdjustNewRecord can read it.
	/// </summary>
	public void ApplyOwnerFilter(object owner) {
		RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0015-4?(\u001C36.?(\u0019(3.?(3;\u0014;7?"));

		if (owner != null) { // we need to filter
			RecordSelectCriteria ownerSelect = new RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0015-4?(\u001C36.?(\u0019(3.?(3;\u0014;7?"), true);
			ownerSelect.AddFilter(StringDecoder.DecodeString("\u0015-4?(\u0013>"),
				RecordFilterOperator.Equal, owner);
			AddSelectCriteria(ownerSelect);
		}

		SetOwnerFilter(owner);
		Refresh();
	}

	protected override void AdjustNewRecord(RecordBase rec) {
		// The record must be a MetricTask, and a valid owner filter must be a boxed Guid, or the
		// casts throw. The owner is set before the base adjustment runs.
		MetricTask metric = (MetricTask)rec;
		if (RecordBase.IsValidId(GetOwnerFilter())) {
			metric.OwnerId = (System.Guid)GetOwnerFilter();
		}
		base.AdjustNewRecord(rec);
	}

	#region Filter Access

	private object ownerFilter;

	public object GetOwnerFilter() {
		return ownerFilter;
	}

	public void SetOwnerFilter(object value) {
		ownerFilter = value;
	}
	#endregion
}
