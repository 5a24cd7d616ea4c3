using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;
using System.Net.Mail;
using Microsoft.Office.Interop.Outlook;

//------------------------------------------------------------------------
public class GoalLinkRecords:RecordCollectionBase
{
	/// <summary>
	/// Hands database and criteria unchanged to the base; this class adds nothing else.
	/// </summary>
	public GoalLinkRecords(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria) {}
}
