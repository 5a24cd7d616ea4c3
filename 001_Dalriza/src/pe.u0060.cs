using System.Windows.Forms;
using Dalriza;
using Dalriza.Data;
using Dalriza.Record;
using Dalriza.Gui;
using Dalriza.System;
using Dalriza.Collections;
using Dalriza.SvnService;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

//------------------------------------------------------------------------
public class GoalItemRecords:RecordCollectionBase
{
	/// <summary>
	/// Forwards both arguments unchanged to RecordFilterBase, so any handling of null arguments is
	/// left to it.
	/// </summary>
	public GoalItemRecords(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria) {}
}
