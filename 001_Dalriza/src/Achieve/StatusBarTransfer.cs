/*
 * Forwards database and criteria unchanged to RecordCollectionBase and declares nothing else.
 */
using System.Windows.Forms;

namespace Achieve
{
	public class StatusBarTransfer : RecordCollectionBase
	{
		public StatusBarTransfer(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) { }
	}
}
