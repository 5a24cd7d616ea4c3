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

	private System.ComponentModel.ListChangedEventHandler listChanged;

	/// <summary>The handler is told when the records of the collection changed (its cache is dropped).</summary>
	public void AddListChangedHandler(System.ComponentModel.ListChangedEventHandler handler) {
		listChanged += handler;
	}

	public void RemoveListChangedHandler(System.ComponentModel.ListChangedEventHandler handler) {
		listChanged -= handler;
	}

	/// <summary>The records of the collection as they are now.</summary>
	public System.Collections.ArrayList Snapshot() {
		return ToArrayList();
	}

	protected override void InvalidateCache() {
		base.InvalidateCache();
		if (listChanged != null)
			listChanged(this, new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
	}
}
