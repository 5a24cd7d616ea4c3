/*
 * Hands database and criteria unchanged to RecordCollectionBase; declares nothing of its own.
 */
using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;

public class TrackingCollection : RecordCollectionBase
{
	/// <summary>
	/// constructor
	/// </summary>
	public TrackingCollection(PlannerDatabase rh, Dalriza.Record.RecordSelectCriteria rsc): 
		base(rh, rsc) {
	}

}
