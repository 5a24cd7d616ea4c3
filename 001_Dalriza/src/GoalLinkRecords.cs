using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;
using System.Net.Mail;
using Microsoft.Office.Interop.Outlook;

//------------------------------------------------------------------------
public class GoalLinkRecords:GoalChildCollection
{
	/// <summary>
	/// The resources of a goal: hands database and criteria unchanged to the base, on the goal
	/// resources table; this class adds nothing else.
	/// </summary>
	public GoalLinkRecords(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria, DataSetBase.RecordType.GoalResourcesTable) {}
}
