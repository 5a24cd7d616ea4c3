/*
 * Extends the query base rather than the collection base, and only forwards its database and
 * criteria to it.
 */
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

public class RecurrenceCollection : RecordQueryBase {
	public RecurrenceCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
	}
}
