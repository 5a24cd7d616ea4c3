using System.Windows.Forms;
using Dalriza;
using Dalriza.Data;
using Dalriza.Record;
using Dalriza.Gui;
using Dalriza.System;
using Dalriza.Collections;
using Dalriza.SvnService;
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
