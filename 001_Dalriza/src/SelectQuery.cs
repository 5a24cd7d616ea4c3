/*
 * Provides a RecordCollectionBase subclass that contributes only a constructor, so querying
 * behaviour is whatever the base class does with the supplied database and criteria.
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

public class SelectQuery : RecordCollectionBase
{
	/// <summary>
	/// Passes the database and selection criteria straight through to the base constructor, adding
	/// no checks, so failing or null input is handled by RecordCollectionBase.
	/// </summary>
	public SelectQuery(PlannerDatabase achieve, Dalriza.Record.RecordSelectCriteria selectCriteria) : base(achieve, selectCriteria)
	{
	}
}
