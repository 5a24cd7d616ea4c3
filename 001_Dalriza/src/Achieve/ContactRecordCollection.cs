/*
 * Declares three record collection types that add no members of their own. Each constructor passes
 * its planner database and selection criteria straight to RecordCollectionBase, so all of their
 * behaviour comes from that base class.
 */
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.UltraChart.Resources;

using Microsoft.Office.Interop.Outlook;

using ActiproSoftware.UIStudio;

using Dalriza.Record;

namespace Achieve
{
	/// <summary>
	/// The three classes are identical apart from their names, so a change made to one is not
	/// carried over to the others.
	/// </summary>
	public class ContactRecordCollection : RecordCollectionBase
	{
	    /// <summary>
	    /// Both arguments are forwarded unchanged, with no checking here.
	    /// </summary>
	    public ContactRecordCollection(PlannerDatabase _hw,Dalriza.Record.RecordSelectCriteria crit) : base(_hw,crit)
	    {
	    }
    }
	public class ContactRecordCollection2 : RecordCollectionBase
	{
	    public ContactRecordCollection2(PlannerDatabase _hw,Dalriza.Record.RecordSelectCriteria crit) : base(_hw,crit)
	    {
	    }
    }
	public class ContactRecordCollection3 : RecordCollectionBase
	{
	    public ContactRecordCollection3(PlannerDatabase _hw,Dalriza.Record.RecordSelectCriteria crit) : base(_hw,crit)
	    {
	    }
    }
}
