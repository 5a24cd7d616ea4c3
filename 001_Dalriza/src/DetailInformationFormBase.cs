using System.Collections;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// A tab of a RecordInformationForm: it shows and edits part of the form's record. The form calls
/// InitializeControls once, LoadData (true the first time), ValidateData before SaveData.
/// </summary>
public class DetailInformationFormBase : UserControl, IDataEditor
{
	private RecordInformationForm informationForm;
	private ArrayList recordGrids = new ArrayList();
	private int updateDepth;

	/// <summary>The components of the tab's designer part; the tabs dispose them.</summary>
	protected System.ComponentModel.IContainer components;

	public RecordInformationForm InformationForm
	{
		get { return informationForm; }
		set { informationForm = value; }
	}

	InformationDialog IDataEditor.InformationForm
	{
		get { return informationForm; }
		set { informationForm = (RecordInformationForm)value; }
	}

	#region Parts the derived tabs override

	protected virtual void InitializeControls()
	{
	}

	protected virtual void LoadData(bool initialLoad)
	{
	}

	protected virtual void SaveData()
	{
	}

	protected virtual bool ValidateData()
	{
		return true;
	}

	protected virtual void UndoRedoPerformed()
	{
	}

	private Hashtable detailRecordTables = new Hashtable();

	/// <summary>The tab edits records of the type (a table's record type) in the table: it is saved with the form.</summary>
	protected void RegisterDetailRecordType(int recordType, RecordTable table)
	{
		detailRecordTables[recordType] = table;
		RegisterRecordTable(table);
	}

	private Control currentUndoControl;

	/// <summary>The control a dialog of the tab is editing just now (null: none), whose change is the tab's next undoable step.</summary>
	protected void SetCurrentUndoControl(Control control)
	{
		currentUndoControl = control;
	}

	/// <summary>
	/// Whether the control holds a whole number from min to max; if not, says so with the field's
	/// name and puts the focus on the control.
	/// </summary>
	protected bool ValidateInt32(Control control, string fieldName, int max, int min)
	{
		int value;
		if (int.TryParse(control.Text.Trim(), out value) && value >= min && value <= max)
			return true;
		MessageBox.Show(this, string.Format("{0}: {1} - {2}", fieldName, min, max), ParentForm != null ? ParentForm.Text : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		control.Focus();
		return false;
	}

	/// <summary>A row of one of the tab's grids was opened (double click or Enter).</summary>
	protected virtual void OnGridRowOpen(RecordGrid grid, UltraGridRow row)
	{
		NoteItemView view = grid as NoteItemView;
		if (view != null)
			OnGridRowOpen(view, row);
	}

	/// <summary>A row of one of the tab's program grids was opened.</summary>
	protected virtual void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
	}

	/// <summary>A row of one of the tab's program grids is being styled.</summary>
	protected virtual void UpdateRowCellAppearance(NoteItemView grid, NoteItemView.GridRowArgs args)
	{
	}

	#endregion

	#region Called by the form

	internal void InitializeTab()
	{
		InitializeControls();
	}

	internal void LoadTab(bool initialLoad)
	{
		LoadData(initialLoad);
	}

	internal bool ValidateTab()
	{
		return ValidateData();
	}

	internal void SaveTab()
	{
		SaveData();
	}

	void IDataEditor.InitializeControls() { InitializeControls(); }
	void IDataEditor.LoadData(bool initialLoad) { LoadData(initialLoad); }
	void IDataEditor.SaveData() { SaveData(); }
	bool IDataEditor.ValidateData() { return ValidateData(); }
	void IDataEditor.UndoRedoPerformed() { UndoRedoPerformed(); }

	public virtual bool ShowHelp()
	{
		return false;
	}

	private bool appearanceEnabled;

	/// <summary>Whether the tab draws with the program's visual styles.</summary>
	public void SetAppearanceEnabled(bool enabled)
	{
		appearanceEnabled = enabled;
	}

	public bool AppearanceEnabled
	{
		get { return appearanceEnabled; }
	}

	public void BeginDataUpdate()
	{
		updateDepth++;
	}

	/// <summary>Whether the tab is filling its controls from the data just now (between BeginDataUpdate and EndDataUpdate).</summary>
	protected bool IsBindingData
	{
		get { return updateDepth > 0; }
	}

	public void EndDataUpdate()
	{
		if (updateDepth > 0)
			updateDepth--;
	}

	#endregion

	#region Helpers of the derived tabs

	public ViewContext GetDocument()
	{
		return informationForm != null ? informationForm.GetViewContext() : null;
	}

	// The tabs reach the data file under this name too.
	public ViewContext GetSession()
	{
		return GetDocument();
	}

	public PlannerDatabase GetMainDatabase()
	{
		return informationForm != null ? informationForm.GetMainDatabase() : null;
	}

	public PlannerDatabase GetClonedDatabase()
	{
		return informationForm != null ? informationForm.GetClonedDatabase() : null;
	}

	public RecordSelectCriteria GetDetailRecordCriteria()
	{
		return informationForm != null ? informationForm.DetailRecordCriteria : null;
	}

	public object GetRecordId()
	{
		return informationForm != null ? informationForm.RecordId : null;
	}

	// The id of the record the tab shows, under the name the tabs use as their context.
	public object GetContextId()
	{
		return GetRecordId();
	}

	/// <summary>The information form the tab is shown in.</summary>
	public RecordInformationForm GetHost()
	{
		return informationForm;
	}

	/// <summary>
	/// Opens the dependent form of the kind (formType) on the record, or brings the one open on it to
	/// the front. formType takes (master form, context, data, record id[, read-only]).
	/// </summary>
	protected RecordInformationForm OpenInformationForm(int formKind, object recordId, RecordInformationForm masterForm, ViewContext context, PlannerDatabase database, System.Type formType, bool readOnly)
	{
		RecordInformationForm form = context != null ? context.FindOpenForm(formKind, recordId) : null;
		if (form != null && !form.IsDisposed)
		{
			form.Activate();
			return form;
		}
		bool takesReadOnly = formType.GetConstructor(new System.Type[] { typeof(RecordInformationForm), typeof(ViewContext), typeof(PlannerDatabase), typeof(object), typeof(bool) }) != null;
		object[] arguments = takesReadOnly
			? new object[] { masterForm, context, database, recordId, readOnly }
			: new object[] { masterForm, context, database, recordId };
		form = (RecordInformationForm)System.Activator.CreateInstance(formType, arguments);
		form.Show();
		if (context != null)
			context.RegisterOpenForm(formKind, recordId, form);
		return form;
	}

	/// <summary>Registers a grid of the tab: opening one of its rows calls OnGridRowOpen; Delete deletes its selected rows' records.</summary>
	protected void RegisterRecordGrid(RecordGrid grid)
	{
		RegisterRecordGrid(grid, false);
	}

	protected void RegisterRecordGrid(RecordGrid grid, bool readOnly)
	{
		if (grid != null && readOnly)
			grid.ReadOnly = true;
		if (grid == null || recordGrids.Contains(grid))
			return;
		recordGrids.Add(grid);
		NoteItemView view = grid as NoteItemView;
		if (view != null)
			view.RowCellAppearance += delegate(object sender, NoteItemView.GridRowArgs args) { UpdateRowCellAppearance(view, args); };
		grid.DoubleClick += delegate
		{
			if (grid.ActiveRow != null)
				OnGridRowOpen(grid, grid.ActiveRow);
		};
		// Delete on selected rows (the grid's Expanded) deletes their records in the form's copy of the
		// data, which Save brings in; none in a grid registered read-only or whose AllowDelete is off.
		grid.AddExpanded(delegate
		{
			if (!readOnly && grid.AllowDelete)
				foreach (GridRecord record in grid.SelectedRecordsWithChildren(false))
					record.DeleteRecord(false, true);
		});
	}

	/// <summary>Registers a table whose records the tab edits with the form, whose Save brings their changes into the main data.</summary>
	protected void RegisterRecordTable(RecordTable table)
	{
		informationForm.RegisterRecordTable(table);
	}

	#endregion
}

/// <summary>A tab of a DependentInformationForm.</summary>
public class DetailRecordControl : DetailInformationFormBase
{
	/// <summary>Whether the tab's details can be edited (the designer parts set it; false disables the tab).</summary>
	public bool IsDetailsEnabled
	{
		get { return Enabled; }
		set { Enabled = value; }
	}
}

/// <summary>A tab of a RecordFormBase form.</summary>
public class ChildFormBase : DetailInformationFormBase
{
}
