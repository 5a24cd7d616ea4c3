/*
 * Defines a record collection that adds no fields, methods or overrides to RecordCollectionBase,
 * so it behaves exactly as the base class does with the arguments it receives.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinDock;
using Microsoft.Office.Interop.Outlook;

using ActiproSoftware.UIStudio;
using Exception = System.Exception;
using Infragistics.Win.UltraWinChart;

public class FilteredSelectQuery : RecordCollectionBase
{
	/// <summary>
	/// Forwards the database and criteria to the base constructor unchanged and unchecked, so any
	/// null handling rests with RecordCollectionBase.
	/// </summary>
	public FilteredSelectQuery(PlannerDatabase achieve, Dalriza.Record.RecordSelectCriteria selectCriteria) : base(achieve, selectCriteria)
	{
	}
}
