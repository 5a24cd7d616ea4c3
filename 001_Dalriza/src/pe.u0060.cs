using System.Windows.Forms;
using Dalriza;
using Dalriza.Data;
using Dalriza.Record;
using Dalriza.Gui;
using Dalriza.System;
using Dalriza.Collections;
using Dalriza.SvnService;
using RALTAVEL.Reports.Show.Rentebex.VirtualItems;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using RALTAVEL.General;

//------------------------------------------------------------------------
public class GoalItemRecords:RecordCollectionBase
{
	/// <summary>
	/// Forwards both arguments unchanged to RecordFilterBase, so any handling of null arguments is
	/// left to it.
	/// </summary>
	public GoalItemRecords(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria) {}
}
