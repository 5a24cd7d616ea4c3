using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Dalriza.Command;
using Dalriza.Achieve.Model;

/// <summary>
/// The view a ToolbarViewBase window hosts: it works on the model, runs the commands of the
/// window's toolbars with the methods that carry their ids (its own, then its base classes'), opens
/// the information forms of its records, and knows its window and the main window.
/// </summary>
public class ChildView : UserControl
{
	/// <summary>
	/// The command handler of the methods ChildView itself declares: the fallback of the views'
	/// handlers.
	/// </summary>
	public static readonly AttributeCommandHandler BaseRegistration = new AttributeCommandHandler(typeof(ChildView), null, null);

	private static Hashtable commandHandlers = new Hashtable();

	private ViewContext context;

	public ChildView()
	{
	}

	public ChildView(ViewContext context)
	{
		this.context = context;
		if (context != null)
		{
			context.Updated += new StoreUpdateHandler(ModelUpdateEventHandler);
			context.SaveViewDataRequested += new EventHandler(SaveViewDataRequestedHandler);
		}
	}

	public ViewContext GetViewContext()
	{
		return context;
	}

	// The views reach their data file under this name too.
	public ViewContext GetApp()
	{
		return context;
	}

	/// <summary>True while the view is in use: not disposed and showing a data file.</summary>
	public bool IsViewValid
	{
		get { return !IsDisposed && context != null; }
	}

	private DirtyTracker viewSettings;

	/// <summary>
	/// The view's own settings (check box states such as group by and filters).
	/// </summary>
	protected DirtyTracker GetViewSettings()
	{
		if (viewSettings == null)
			viewSettings = new DirtyTracker();
		return viewSettings;
	}

	/// <summary>
	/// The command context the view's commands are routed in.
	/// </summary>
	public virtual long GetCommandContextId()
	{
		return 0L;
	}

	/// <summary>
	/// The window that hosts the view.
	/// </summary>
	public Form GetParentForm()
	{
		return FindForm();
	}

	/// <summary>
	/// The main window (the MDI parent of the view's window).
	/// </summary>
	public Form GetMainForm()
	{
		Form form = FindForm();
		return form != null && form.MdiParent != null ? form.MdiParent : form;
	}

	public Form GetParentView()
	{
		return GetMainForm();
	}

	#region Commands

	/// <summary>
	/// Runs (or updates, or asks about) the command with the view's methods that carry its id.
	/// </summary>
	public virtual bool RouteCommand(CommandArgs args, CommandHandleCode code, object data)
	{
		return GetCommandHandler(GetType()).Handle(this, args, code, data);
	}

	/// <summary>
	/// The handler of the methods the type declares, falling back on its base type's.
	/// </summary>
	private static AttributeCommandHandler GetCommandHandler(Type type)
	{
		if (type == typeof(ChildView))
			return BaseRegistration;
		lock (commandHandlers)
		{
			AttributeCommandHandler handler = commandHandlers[type] as AttributeCommandHandler;
			if (handler == null)
			{
				handler = new AttributeCommandHandler(type, null, GetCommandHandler(type.BaseType));
				commandHandlers[type] = handler;
			}
			return handler;
		}
	}

	#endregion

	#region Window events

	public virtual void OnViewContainerDataLoaded(bool afterFirstShow)
	{
	}

	public virtual void ActivateView()
	{
	}

	public virtual void DeactivateView()
	{
	}

	#endregion

	#region Records

	/// <summary>
	/// Creates a new item of the view's kind.
	/// </summary>
	public virtual void NewItem()
	{
	}

	/// <summary>
	/// The id of the information forms of the view's records.
	/// </summary>
	protected virtual int InformationFormId
	{
		get { return 0; }
	}

	/// <summary>
	/// Creates the information form of the record (null: the view has none).
	/// </summary>
	protected virtual RecordInformationForm CreateInformationForm(object recordId, RecordBase record, bool newMode)
	{
		return null;
	}

	/// <summary>
	/// The id the record's information form is opened with.
	/// </summary>
	protected virtual object GetIFRecordId(RecordBase record)
	{
		return record != null ? record.RecordId : null;
	}

	/// <summary>
	/// Opens the record's information form, or brings the open one to the front.
	/// </summary>
	public virtual RecordInformationForm OpenRecordForm(RecordBase record, bool newMode)
	{
		return OpenRecordForm(record, InformationFormId, newMode);
	}

	/// <summary>
	/// Opens the information form of the given kind for the record (views whose rows hold records
	/// of several kinds name the kind), or brings the open one to the front.
	/// </summary>
	protected RecordInformationForm OpenRecordForm(RecordBase record, int informationFormId, bool newMode)
	{
		object recordId = GetIFRecordId(record);
		RecordInformationForm form = context != null && recordId != null ? context.FindOpenForm(informationFormId, recordId) : null;
		if (form == null)
		{
			form = CreateInformationForm(recordId, record, newMode);
			if (form != null && context != null && recordId != null)
				context.RegisterOpenForm(informationFormId, recordId, form);
		}
		Form window = (object) form as Form;
		if (window != null)
		{
			window.Show();
			window.Activate();
		}
		return form;
	}

	private bool allowColorInRowCellAppearance = true;

	/// <summary>
	/// Whether the rows' status cells are colored by schedule (switched off for plain output).
	/// </summary>
	protected bool AllowColorInRowCellAppearance
	{
		get { return allowColorInRowCellAppearance; }
		set { allowColorInRowCellAppearance = value; }
	}

	/// <summary>
	/// Selects the record with the id in the view; false when the view does not show it.
	/// </summary>
	public virtual bool SelectById(object id)
	{
		return false;
	}

	/// <summary>
	/// Selects the record in the view; false when the view does not show it.
	/// </summary>
	public virtual bool ShowRecord(RecordBase record)
	{
		return SelectById(GetIFRecordId(record));
	}

	/// <summary>
	/// Whether deleting the record deletes records under it too (the base knows of none).
	/// </summary>
	protected virtual bool IsDeletingRecordWithChildren(RecordBase record)
	{
		return false;
	}

	/// <summary>
	/// Whether the view's records can be shown in the master outline.
	/// </summary>
	protected virtual bool CanViewInOutline
	{
		get { return false; }
	}

	#endregion

	#region Master selection and panes

	private MasterSelection currentMaster;
	private bool listMasters;

	/// <summary>
	/// The view's records are filtered on the master record chosen in its master list; valid is
	/// false when no master (or one no longer there) is chosen. The base does no filtering.
	/// </summary>
	protected virtual void SelectMasterId(bool valid, MasterSelection master)
	{
	}

	/// <summary>Chooses the master record with the id (null: none) and filters the view on it.</summary>
	public void SetSelectedMasterId(object id, bool undoable)
	{
		currentMaster = id != null ? new MasterSelection(id) : null;
		SelectMasterId(currentMaster != null, currentMaster);
	}

	/// <summary>Filters the view again on the master record chosen last.</summary>
	protected virtual void ReapplyMasters()
	{
		SelectMasterId(currentMaster != null, currentMaster);
	}

	/// <summary>Tells the view the name of the chosen master record; the base view shows none.</summary>
	protected virtual void SetMasterIdName(object id, string name)
	{
	}

	/// <summary>Whether the view lists the records of all masters, grouped by master, when none is chosen.</summary>
	protected bool ListMasters
	{
		get { return listMasters; }
		set { listMasters = value; }
	}

	/// <summary>Moves the focus to the next pane of the view.</summary>
	protected virtual void NextPane()
	{
		SelectNextControl(ActiveControl, true, true, true, true);
	}

	/// <summary>Writes the view's settings into the document before it is saved; the base writes the cell edits of the view's grids.</summary>
	protected virtual void SaveViewDataToDocument()
	{
		UpdateRecordGrids(Controls);
	}

	/// <summary>Writes the cell typed in and still being edited in one of the grids (at any depth) to its record; the edit goes on (auto-save ticks while the user types), the caret after the text; an edit typed nothing in is left as it is.</summary>
	private static void UpdateRecordGrids(Control.ControlCollection controls)
	{
		foreach (Control control in controls)
		{
			NoteItemView grid = control as NoteItemView;
			IDataGridViewEditingControl editor = grid != null ? grid.EditingControl as IDataGridViewEditingControl : null;
			if (editor != null && editor.EditingControlValueChanged && grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode) && grid.BeginEdit(false))
			{
				TextBoxBase box = grid.EditingControl as TextBoxBase;
				if (box != null)
					box.Select(box.TextLength, 0);
			}
			UpdateRecordGrids(control.Controls);
		}
	}

	private void SaveViewDataRequestedHandler(object sender, EventArgs e)
	{
		SaveViewDataToDocument();
	}

	/// <summary>Finds the next match of the text in the view; the base view has no text to search.</summary>
	protected virtual void FindNextTextMatch(string text, bool matchCase, bool nextMatch)
	{
	}

	/// <summary>The model the view shows changed (by another view): the view is told the level of the change and refreshes after its refresh delay (SetRefreshRate).</summary>
	public virtual void ModelUpdateEventHandler(object sender, ModelUpdateArgs args)
	{
		if (sender == this)
			return;
		ModelUpdated((DocumentChangeLevel) args.Hint);
		if (refreshTimer != null)
		{
			refreshTimer.Stop();
			refreshTimer.Start();
		}
	}

	private Timer refreshTimer;
	private ArrayList executedCommands = new ArrayList();

	/// <summary>
	/// Sets the delay after a change of the model before the view refreshes (RefreshNow), so that
	/// many changes in a row refresh it once; refreshNow refreshes it at once too.
	/// </summary>
	protected void SetRefreshRate(long milliseconds, bool refreshNow)
	{
		if (refreshTimer == null)
		{
			refreshTimer = new Timer();
			refreshTimer.Tick += delegate { refreshTimer.Stop(); RefreshNow(); };
		}
		refreshTimer.Interval = (int)Math.Max(1L, Math.Min(milliseconds, int.MaxValue));
		if (refreshNow)
			RefreshNow();
	}

	/// <summary>Shows the model's current records in the view now.</summary>
	protected virtual void RefreshNow()
	{
		RefreshFilters();
	}

	/// <summary>Keeps a command the view has carried out (a new item and the like) in the view's list of undoable commands.</summary>
	protected void AddExecutedCommand(ExpansionBatch command)
	{
		if (command != null)
			executedCommands.Add(command);
	}

	/// <summary>The view's saved settings were loaded; the base view keeps none.</summary>
	protected virtual void LoadLayoutData(DirtyTracker data)
	{
	}

	#endregion

	#region Captions

	private string itemCaption;
	private string listCaption;

	/// <summary>The name of one record of the view (e.g. in "New ..." commands).</summary>
	public void SetItemCaption(string caption)
	{
		itemCaption = caption;
	}

	/// <summary>The name of the view's list of records (its window caption).</summary>
	public void SetListCaption(string caption)
	{
		listCaption = caption;
	}

	public string ItemCaption
	{
		get { return itemCaption; }
	}

	public string ListCaption
	{
		get { return listCaption; }
	}

	#endregion

	#region Hooks of the derived views

	protected virtual void UpdateVisualStyles()
	{
	}

	protected virtual void RefreshFilters()
	{
	}

	protected virtual void ApplyDefaultRecordViewFilter()
	{
	}

	protected virtual void ChangeGridView()
	{
	}

	protected virtual void ShowGridHelpTips()
	{
	}

	protected virtual void OnCurrentViewCustomized()
	{
	}

	protected virtual void InitializeCustomAutoCompleteValues()
	{
	}

	protected virtual void ModelUpdated(DocumentChangeLevel level)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && context != null)
		{
			context.Updated -= new StoreUpdateHandler(ModelUpdateEventHandler);
			context.SaveViewDataRequested -= new EventHandler(SaveViewDataRequestedHandler);
		}
		base.Dispose(disposing);
	}

	/// <summary>Tells the other views of the data that the view changed it at the level.</summary>
	protected void UpdateDocumentViews(ChildView sender, DocumentChangeLevel level)
	{
		if (context != null)
			context.UpdateAllViews(sender, level);
	}

	protected virtual void RecordInsertingHandler(object sender, CancelEventArgs e)
	{
	}

	/// <summary>A new row's record was inserted into one of the view's grids: the view may fill it and pick the column to edit.</summary>
	protected virtual void RecordInsertedHandler(object sender, BindingInfo e)
	{
	}

	protected virtual void InitializeGridIconImages(NoteItemView grid)
	{
	}

	/// <summary>A row of one of the view's grids is being styled.</summary>
	protected virtual void RowCellAppearanceHandler(object sender, NoteItemView.GridRowArgs e)
	{
	}

	/// <summary>A row of one of the view's grids was opened (double click or Enter): the information form of its record opens.</summary>
	protected virtual void OpenRecordRow(Infragistics.Win.UltraWinGrid.UltraGridRow row, NoteItemView.GridClickEventArgs.RowOpenAction rowOpenAction)
	{
		RecordBase record = row != null ? row.ListObject as RecordBase : null;
		if (record != null)
			OpenRecordForm(record, false);
	}

	/// <summary>Connects the view's grids (at any depth) to the hooks above once the view loads.</summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		ConnectRecordGrids(Controls);
	}

	private void ConnectRecordGrids(Control.ControlCollection controls)
	{
		foreach (Control control in controls)
		{
			NoteItemView grid = control as NoteItemView;
			if (grid != null)
			{
				grid.RowCellAppearance += new NoteItemView.GridRowHandler(RowCellAppearanceHandler);
				grid.AddRecordClosing(new CancelEventHandler(RecordInsertingHandler));
				grid.AddRecordState(new ModelEventHandler(RecordInsertedHandler));
				grid.RowOpen += delegate(object sender, NoteItemView.GridClickEventArgs args) { OpenRecordRow(args.Row, args.Action); };
				InitializeGridIconImages(grid);
				if (context != null)
					grid.SetTreeLevel(context.GridIndentationLevel);
			}
			ConnectRecordGrids(control.Controls);
		}
	}

	/// <summary>
	/// Writes the header of the printed pages.
	/// </summary>
	protected virtual void GetPrintPageHeader(StringBuilder header)
	{
		Form form = FindForm();
		if (form != null)
			header.Append(form.Text);
	}

	/// <summary>
	/// Sets the appearance priority of the record's row; the base leaves the values as they are.
	/// </summary>
	protected virtual void GetRecordCellAppearancePriorityInfo(bool isActive, RecordBase record, long id, ref int appearancePriority, ref bool checkInUseState, ref bool checkInReviewState, ref bool checkInAuditState, ref bool checkItemState)
	{
	}

	#endregion
}
