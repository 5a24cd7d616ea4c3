using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;

/// <summary>
/// Only forwards database and criteria to RecordSelectTreeBase; defines no members itself.
/// </summary>
public class RecordCollection2 : RecordCollectionBase
{
	/// <summary>
	/// Constructor.
	/// </summary>
	public RecordCollection2(PlannerDatabase rh, Dalriza.Record.RecordSelectCriteria rsc)
		: base(rh, rsc) {
	}
}
