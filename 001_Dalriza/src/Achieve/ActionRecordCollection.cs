/*
 * Forwards the database and selection criteria unchanged to BenefitCollection, adding no members
 * of its own.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Achieve
{
	public class ActionRecordCollection : BenefitCollection
	{
		public ActionRecordCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) { }
	}
}
