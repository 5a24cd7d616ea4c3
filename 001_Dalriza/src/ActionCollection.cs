using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;

/// <summary>
/// Passes database and criteria unchanged to RecordSelectBase; adds no behaviour of its own.
/// </summary>
public class ActionCollection : RecordCollectionBase
{
	/// <summary>
	/// Constructor.
	/// </summary>
	public ActionCollection(PlannerDatabase rh, Dalriza.Record.RecordSelectCriteria rsc)
		: base(rh, rsc) {
	}
}
