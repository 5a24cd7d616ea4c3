using System;
using System.Collections;
using System.Data;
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
	private RecordSelectCriteria detailRecordCriteria;
	private RecordTable mainTable;
	private object mainRecordId;
	private GridRecord record;
	private bool requiresDatabaseClone;
	private SortedList tabs = new SortedList();
	private bool initialized;
	private RecordInformationForm masterForm;
	private PlannerDatabase database;
	private bool readOnly;
	private PlannerDatabase clonedDatabase;
	private bool isAdd;

	public RecordInformationForm()
	{
	}

	/// <summary>A form on a record that exists, or (isAdd) on a new record, dropped again if the form closes unsaved.</summary>
	public RecordInformationForm(ViewContext context, bool isAdd)
	{
		this.context = context;
		this.isAdd = isAdd;
	}

	/// <summary>A form on a record that exists.</summary>
	public RecordInformationForm(ViewContext context)
		: this(context, false)
	{
	}

	/// <summary>A form opened from another (master) form on the data the master form edits.</summary>
	public RecordInformationForm(RecordInformationForm masterForm, ViewContext context, PlannerDatabase database, bool readOnly)
		: this(context, false)
	{
		this.masterForm = masterForm;
		this.database = database;
		this.readOnly = readOnly;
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
		if (database != null)
			return database;
		if (masterForm != null)
			return masterForm.GetMainDatabase();
		return context != null ? context.GetDatabase() : null;
	}

	// The tabs reach the main data under this name too (they copy from it into the data they edit).
	public PlannerDatabase GetDatabase()
	{
		return GetMainDatabase();
	}

	/// <summary>The data the tabs edit: the copy made for a form that asks for one (RequiresDatabaseClone), else the main data.</summary>
	public PlannerDatabase GetClonedDatabase()
	{
		return clonedDatabase ?? GetMainDatabase();
	}

	public PlannerDatabase MainDatabase
	{
		get { return GetMainDatabase(); }
	}

	public PlannerDatabase ClonedDatabase
	{
		get { return GetClonedDatabase(); }
	}

	/// <summary>
	/// The data a form that asks for a copy edits: a copy of the main data, holding no changes of
	/// its own yet; derived forms prepare it further.
	/// </summary>
	protected virtual PlannerDatabase CloneDatabase()
	{
		PlannerDatabase copy = new PlannerDatabase();
		DataSet data = GetMainDatabase().DataSet.Copy();
		data.AcceptChanges();
		copy.LoadDataSet(data);
		copy.AcceptAllChanges();
		return copy;
	}

	/// <summary>
	/// Brings the rows added, changed and deleted in the registered tables of the edited data into
	/// the main data (of a changed row, the columns changed); the edited data then holds no changes
	/// until the next edit.
	/// </summary>
	protected virtual void MergeDatabaseChanges()
	{
		foreach (RecordTable table in recordTables)
		{
			if (table.Database != clonedDatabase)
				continue;
			DataTable target = GetMainDatabase().DataSet.Tables[table.Name];
			foreach (DataRow row in table.Table.Rows)
			{
				DataRow found = null;
				if (row.RowState == DataRowState.Modified || row.RowState == DataRowState.Deleted)
				{
					object[] key = new object[target.PrimaryKey.Length];
					for (int i = 0; i < key.Length; i++)
						key[i] = row[target.PrimaryKey[i].ColumnName, DataRowVersion.Original];
					found = target.Rows.Find(key);
				}
				if (row.RowState == DataRowState.Modified && found != null)
				{
					// Only the columns the form changed: an edit made elsewhere meanwhile stays.
					object[] values = found.ItemArray;
					for (int i = 0; i < values.Length; i++)
						if (!Equals(row[i, DataRowVersion.Original], row[i]))
							values[i] = row[i];
					found.ItemArray = values;
				}
				else if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
					target.LoadDataRow(row.ItemArray, LoadOption.Upsert);
				else if (row.RowState == DataRowState.Deleted && found != null)
					found.Delete();
			}
		}
		clonedDatabase.AcceptAllChanges();
	}

	/// <summary>The form this form was opened from (null: opened from a view).</summary>
	public RecordInformationForm MasterInformationForm
	{
		get { return masterForm; }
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

	/// <summary>The record the form shows (null until the main table is registered and holds it): in the copy when the form edits one.</summary>
	public GridRecord Record
	{
		get
		{
			if (record == null && mainTable != null && mainRecordId != null)
				record = EditedTable.GetBaseRecordWithId(mainRecordId);
			return record;
		}
		protected set { record = value; }
	}

	/// <summary>The table the form edits its record in: the copy's table of the main table's name when the form edits a copy.</summary>
	private RecordTable EditedTable
	{
		get { return clonedDatabase != null ? (RecordTable)clonedDatabase.GetTable(mainTable.Name) : mainTable; }
	}

	protected void RegisterMainRecordTable(RecordTable table, object recordId)
	{
		mainTable = table;
		mainRecordId = recordId;
		record = null;
	}

	private ArrayList recordTables = new ArrayList();

	/// <summary>Registers a table of the form's data whose records the form edits.</summary>
	protected internal void RegisterRecordTable(RecordTable table)
	{
		if (table != null && !recordTables.Contains(table))
			recordTables.Add(table);
	}

	private bool saveOnClose = true;

	/// <summary>Whether closing the form saves it (on by default).</summary>
	public void SetSaveOnClose(bool value)
	{
		saveOnClose = value;
	}

	protected bool SaveOnClose
	{
		get { return saveOnClose; }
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

	/// <summary>A control of a tab that shows text the user does not edit (a question, a description): it is made read-only.</summary>
	public void RegisterNonModifyControl(Control control)
	{
		TextBoxBase text = control as TextBoxBase;
		if (text != null)
			text.ReadOnly = true;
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
	protected virtual void CommonInitialization()
	{
		if (initialized)
			return;
		initialized = true;
		if (requiresDatabaseClone)
		{
			// The form edits its own record in the copy too (one read before is dropped): Save brings back only the columns it changed.
			clonedDatabase = CloneDatabase();
			record = null;
			if (mainTable != null)
				RegisterRecordTable(EditedTable);
		}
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

	/// <summary>
	/// Saves the record: every tab must validate first; then every tab saves. False when a tab
	/// refused, a tab's value broke a rule of the data (its message shown), or the form is read-only.
	/// </summary>
	public virtual bool SaveRecord()
	{
		if (readOnly)
			return false;
		foreach (DetailInformationFormBase tab in tabs.Values)
		{
			if (!tab.ValidateTab())
			{
				SetActiveTab(tab);
				return false;
			}
		}
		foreach (DetailInformationFormBase tab in tabs.Values)
		{
			try
			{
				tab.SaveTab();
			}
			catch (UserMessageException ex)
			{
				// A value the data refuses (a resource name in use): the user reads why, and the form stays open unsaved.
				SyncItemRecord.ShowError(ex.GetUserMessage());
				SetActiveTab(tab);
				return false;
			}
		}
		if (clonedDatabase != null)
			MergeDatabaseChanges();
		isAdd = false;
		UpdateDocumentViews();
		UpdateCaption();
		return true;
	}

	/// <summary>A new record whose form closes before it was saved is deleted, as undoing its new-record action deletes it.</summary>
	protected override void OnClosed(EventArgs e)
	{
		GridRecord added = isAdd && mainTable != null && mainRecordId != null ? mainTable.GetBaseRecordWithId(mainRecordId) : null;
		if (added is RecordBase)
			new NewRecordAction(Text, (RecordBase)added).Undo();
		base.OnClosed(e);
	}

	/// <summary>Once the new record and what its form made with it are gone, data left without changes needs no save.</summary>
	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		if (isAdd && !GetMainDatabase().DataSet.HasChanges())
			GetMainDatabase().ClearDirty();
		base.OnFormClosed(e);
	}

	protected virtual void UpdateDocumentViews()
	{
		Document.UpdateAllViews();
	}

	#endregion

	#region Menus, caption and parts of the derived forms

	protected void AddStandardMenus(bool withRecordMenu, int insertIndex, bool withPrint)
	{
		AddStandardMenus(withRecordMenu, insertIndex, withPrint, false, false, false);
	}

	private const string SaveAndCloseKey = "SaveAndClose";
	private const string CloseKey = "Close";

	/// <summary>
	/// Adds the form's standard toolbar to its toolbars manager: save and close (saves the record,
	/// and closes the form when the tabs accepted it) and close (closes without saving).
	/// </summary>
	protected void AddStandardMenus(bool withRecordMenu, int insertIndex, bool withPrint, bool withAttachments, bool withNavigation, bool withHelp)
	{
		UltraToolbarsManager manager = ToolbarsManager;
		if (manager == null || manager.Toolbars.Exists("Standard"))
			return;
		UltraToolbar toolbar = new UltraToolbar("Standard");
		manager.Toolbars.AddRange(new UltraToolbar[] { toolbar });
		foreach (string key in new string[] { SaveAndCloseKey, CloseKey })
		{
			manager.Tools.Add(new ButtonTool(key));
			toolbar.Tools.AddTool(key);
		}
		manager.ToolClick += OnStandardToolClick;
	}

	private void OnStandardToolClick(object sender, ToolClickEventArgs e)
	{
		if (e.Tool.Key == SaveAndCloseKey)
		{
			if (SaveRecord())
				Close();
		}
		else if (e.Tool.Key == CloseKey)
		{
			Close();
		}
	}

	/// <summary>Shows or hides the standard toolbar that AddStandardMenus adds (the wizards have none).</summary>
	protected void SetStandardMenusEnabled(bool enabled)
	{
		UltraToolbarsManager manager = ToolbarsManager;
		if (manager != null && manager.Toolbars.Exists("Standard"))
			manager.Toolbars["Standard"].Visible = enabled;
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

	private Hashtable textPanels = new Hashtable();

	/// <summary>The form's text panel of the id (a tab's preview of its grid's record): made on the first call, the same one after.</summary>
	public FormattedTextPanel GetTextPanel(long panelId)
	{
		FormattedTextPanel panel = textPanels[panelId] as FormattedTextPanel;
		if (panel == null)
		{
			panel = new FormattedTextPanel();
			textPanels[panelId] = panel;
		}
		return panel;
	}

	private static Hashtable commandHandlers = new Hashtable();

	/// <summary>
	/// Runs a command of the form with the form's methods that carry its id (CommandId and the
	/// like); false when the form does not handle it.
	/// </summary>
	protected virtual bool RouteFormCommand(CommandArgs command, CommandHandleCode handleCode, object parameter)
	{
		return GetCommandHandler(GetType()).Handle(this, command, handleCode, parameter);
	}

	/// <summary>The handler of the methods the form type declares, falling back on its base type's.</summary>
	private static AttributeCommandHandler GetCommandHandler(Type type)
	{
		lock (commandHandlers)
		{
			AttributeCommandHandler handler = commandHandlers[type] as AttributeCommandHandler;
			if (handler == null)
			{
				AttributeCommandHandler fallback = type == typeof(RecordInformationForm) ? null : GetCommandHandler(type.BaseType);
				handler = new AttributeCommandHandler(type, null, fallback);
				commandHandlers[type] = handler;
			}
			return handler;
		}
	}

	public virtual bool RouteCommand(CommandArgs command, CommandHandleCode handleCode, object parameter)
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

	public DependentInformationForm(RecordInformationForm owner, ViewContext context, PlannerDatabase database)
		: base(owner, context, database, false)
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

	public RecordFormBase(RecordInformationForm parentForm, ViewContext host, PlannerDatabase database, bool readOnly)
		: base(parentForm, host, database, readOnly)
	{
	}
}
