using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;

/// <summary>
/// The actions of a goal: passes database and criteria unchanged to GoalChildCollection, on the
/// goal actions table; adds no behaviour of its own.
/// </summary>
public class ActionCollection : GoalChildCollection
{
	/// <summary>
	/// Constructor.
	/// </summary>
	public ActionCollection(PlannerDatabase rh, Dalriza.Record.RecordSelectCriteria rsc)
		: base(rh, rsc, DataSetBase.RecordType.GoalActionsTable) {
	}
}
