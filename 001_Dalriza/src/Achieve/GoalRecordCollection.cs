/*
 * Forwards database and criteria unchanged to GoalActionCollection and declares nothing else.
 */
using System.Windows.Forms;

namespace Achieve
{
	public class GoalRecordCollection : GoalActionCollection
	{
		public GoalRecordCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) { }
	}
}
