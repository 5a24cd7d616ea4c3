/*
 * Defines a collection type that only forwards its database and select criteria to its base class.
 */
using Dalriza.Record;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

public class LabelCollection : RecordCollectionBase {
	public LabelCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
	}
}
