using System;
using System.Collections;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza.Command;
using Dalriza.Record;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The information form of one record: it finds the record by the criteria the derived form sets,
/// hands it to the registered tabs (DetailInformationFormBase) to show and edit, and saves the tabs
/// when the form is saved.
/// </summary>
public class RecordInformationForm : InformationDialog
{
	private ViewContext context;
	private bool isAdd;
	private RecordSelectCriteria detailRecordCriteria;
	private RecordTable mainTable;
	private object mainRecordId;
	private GridRecord record;
	private bool requiresDatabaseClone;
	private SortedList tabs = new SortedList();
	private bool initialized;

	public RecordInformationForm()
	{
	}

	public RecordInformationForm(ViewContext context, bool isAdd)
	{
		this.context = context;
		this.isAdd = isAdd;
	}

	#region Record

	public ViewContext GetViewContext()
	{
		return context;
	}

	public ViewContext Document
	{
		get { return context; }
	}

	public PlannerDatabase GetMainDatabase()
	{
		return context != null ? context.GetDatabase() : null;
	}

	/// <summary>
	/// The data the tabs edit. The form edits the data file's own tables; the name stays for the
	/// forms that ask for a copy (RequiresDatabaseClone).
	/// </summary>
	public PlannerDatabase GetClonedDatabase()
	{
		return GetMainDatabase();
	}

	public bool IsAdd
	{
		get { return isAdd; }
	}

	public RecordSelectCriteria DetailRecordCriteria
	{
		get { return detailRecordCriteria; }
		set { detailRecordCriteria = value; }
	}

	public bool RequiresDatabaseClone
	{
		get { return requiresDatabaseClone; }
		set { requiresDatabaseClone = value; }
	}

	public object RecordId
	{
		get { return mainRecordId; }
	}

	/// <summary>The record the form shows (null until the main table is registered and holds it).</summary>
	public GridRecord Record
	{
		get
		{
			if (record == null && mainTable != null && mainRecordId != null)
				record = mainTable.GetBaseRecordWithId(mainRecordId);
			return record;
		}
	}

	protected void RegisterMainRecordTable(RecordTable table, object recordId)
	{
		mainTable = table;
		mainRecordId = recordId;
		record = null;
	}

	public RecordTable GetMainRecordTable()
	{
		return mainTable;
	}

	#endregion

	#region Tabs

	protected void RegisterTab(long index, DetailInformationFormBase tab)
	{
		if (tab == null)
			return;
		tab.InformationForm = this;
		tabs[index] = tab;
	}

	public ICollection GetTabs()
	{
		return tabs.Values;
	}

	protected void SetActiveTab(DetailInformationFormBase tab)
	{
		TabStrip strip = TabStrip;
		if (tab == null || strip == null)
			return;
		for (Control parent = tab.Parent; parent != null; parent = parent.Parent)
		{
			TabPage page = parent as TabPage;
			if (page != null && strip.TabPages.Contains(page))
			{
				strip.SelectedTab = page;
				return;
			}
		}
	}

	/// <summary>
	/// Sets up the tabs (InitializeFormControls), then lets each tab set up its controls and load
	/// the record.
	/// </summary>
	protected void CommonInitialization()
	{
		if (initialized)
			return;
		initialized = true;
		InitializeFormControls();
		foreach (DetailInformationFormBase tab in tabs.Values)
			tab.InitializeTab();
		foreach (DetailInformationFormBase tab in tabs.Values)
			tab.LoadTab(true);
		UpdateCaption();
	}

	protected virtual void InitializeFormControls()
	{
	}

	/// <summary>Reloads the record into every tab.</summary>
	public void RefreshData()
	{
		record = null;
		foreach (DetailInformationFormBase tab in tabs.Values)
			tab.LoadTab(false);
		UpdateCaption();
	}

	/// <summary>
	/// Saves the record: every tab must validate first; then every tab saves. False when a tab
	/// refused.
	/// </summary>
	public virtual bool SaveRecord()
	{
		foreach (DetailInformationFormBase tab in tabs.Values)
		{
			if (!tab.ValidateTab())
			{
				SetActiveTab(tab);
				return false;
			}
		}
		foreach (DetailInformationFormBase tab in tabs.Values)
			tab.SaveTab();
		isAdd = false;
		UpdateDocumentViews();
		UpdateCaption();
		return true;
	}

	protected virtual void UpdateDocumentViews()
	{
	}

	#endregion

	#region Menus, caption and parts of the derived forms

	protected void AddStandardMenus(bool withRecordMenu, int insertIndex, bool withPrint)
	{
		AddStandardMenus(withRecordMenu, insertIndex, withPrint, false, false, false);
	}

	/// <summary>Adds the form's standard toolbar (save and close, print, help) to its toolbars manager.</summary>
	protected void AddStandardMenus(bool withRecordMenu, int insertIndex, bool withPrint, bool withAttachments, bool withNavigation, bool withHelp)
	{
		UltraToolbarsManager manager = ToolbarsManager;
		if (manager == null || manager.Toolbars.Exists("Standard"))
			return;
		manager.Toolbars.AddRange(new UltraToolbar[] { new UltraToolbar("Standard") });
	}

	protected string CurrentCaption
	{
		get { return Text; }
	}

	protected virtual void UpdateCaption()
	{
	}

	protected virtual UltraToolbarsManager ToolbarsManager
	{
		get { return null; }
	}

	protected virtual UltraStatusBar StatusBar
	{
		get { return null; }
	}

	protected virtual TabStrip TabStrip
	{
		get { return null; }
	}

	/// <summary>The id of the kind of form (130 contact, 140 contact history, 150 resource, ...).</summary>
	protected virtual int ApplicationFormId
	{
		get { return 0; }
	}

	public virtual long GetCommandContextId()
	{
		return 0L;
	}

	public virtual void ViewAttachments()
	{
	}

	/// <summary>Runs a command of the form; false when the form does not handle it.</summary>
	protected virtual bool RouteFormCommand(CommandArgs command, CommandHandleCode handleCode, object parameter)
	{
		return false;
	}

	public bool RouteCommand(CommandArgs command, CommandHandleCode handleCode, object parameter)
	{
		return RouteFormCommand(command, handleCode, parameter);
	}

	#endregion
}

/// <summary>An information form opened for a record of another form's record.</summary>
public class DependentInformationForm : RecordInformationForm
{
	public DependentInformationForm()
	{
	}

	public DependentInformationForm(ViewContext context) : base(context, false)
	{
	}

	public DependentInformationForm(ViewContext context, bool isAdd) : base(context, isAdd)
	{
	}
}

/// <summary>An information form opened from a view of the main window.</summary>
public class RecordFormBase : RecordInformationForm
{
	public RecordFormBase()
	{
	}

	public RecordFormBase(ViewContext host, bool isAdd) : base(host, isAdd)
	{
	}
}
