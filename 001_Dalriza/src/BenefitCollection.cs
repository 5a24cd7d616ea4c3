/*
 * Hands database and criteria unchanged to RecordSelectGridBase; declares nothing of its own.
 */
using System.Windows.Forms;
using Dalriza;
using Dalriza.Win;
using Dalriza.Record;

public class BenefitCollection : RecordSelectGridBase
{
	/// <summary>
	/// constructor
	/// </summary>
	public BenefitCollection(PlannerDatabase rh, Dalriza.Record.RecordSelectCriteria rsc): 
		base(rh, rsc) {
	}
}
