using System;
using System.Windows.Forms;
using Dalriza.Achieve.Model;

/// <summary>
/// Outline view of goals, projects and tasks: the view's outline model and its grid.
/// </summary>
public partial class TaskListView
{
	private DocumentOutlineModel outline;
	private ImageList mvGridIconImages;
	private DirtyTracker viewSettings;

	public TaskListView(ViewContext context) : base(context)
	{
		this.InitializeComponent();
		this.outline = new DocumentOutlineModel();
		this.outline.OutlineChanged += new ItemEventHandler(this.OnOutlineRowsChanged);
		this.outline.OutlineChanged += new ItemEventHandler(this.OnOutlineChanged);
		if (context != null)
			this.outline.LoadDocument(context);
	}

	/// <summary>
	/// The tree of result areas, goals, projects and tasks the grid shows.
	/// </summary>
	public DocumentOutlineModel Outline
	{
		get { return this.outline; }
	}

	/// <summary>
	/// The grid that shows the outline's rows.
	/// </summary>
	public NoteItemView Grid
	{
		get { return this.outlineGrid; }
	}

	/// <summary>
	/// The data file the view works on.
	/// </summary>
	public ViewContext GetAchieveForm()
	{
		return this.GetViewContext();
	}

	/// <summary>
	/// The view's check box states (group by, result areas, tasks, goals, filters).
	/// </summary>
	protected DirtyTracker GetViewSettings()
	{
		if (this.viewSettings == null)
			this.viewSettings = new DirtyTracker();
		return this.viewSettings;
	}

	private bool allowColorInRowCellAppearance = true;

	/// <summary>
	/// Whether the rows' status cells are colored by schedule (switched off for plain output).
	/// </summary>
	protected bool AllowColorInRowCellAppearance
	{
		get { return this.allowColorInRowCellAppearance; }
		set { this.allowColorInRowCellAppearance = value; }
	}

	/// <summary>
	/// Opens the information form of the outline row's record (the form kind the row names).
	/// </summary>
	protected RecordInformationForm OpenRecordForm(RecordBase record, int informationFormId, bool newMode)
	{
		ViewContext context = this.GetViewContext();
		object recordId = this.GetIFRecordId(record);
		RecordInformationForm form = context != null && recordId != null ? context.FindOpenForm(informationFormId, recordId) : null;
		if (form == null)
		{
			form = this.CreateInformationForm(recordId, record, newMode);
			if (form != null && context != null && recordId != null)
				context.RegisterOpenForm(informationFormId, recordId, form);
		}
		Form window = (object)form as Form;
		if (window != null)
		{
			window.Show();
			window.Activate();
		}
		return form;
	}

	/// <summary>
	/// Shows the outline's rows again once the tree changed.
	/// </summary>
	private void OnOutlineRowsChanged(object sender, OutlineChangedEventArgs e)
	{
		if (this.outline.IsBusy || this.outlineGrid == null)
			return;
		this.outlineGrid.SetRecordCollection(this.outline.GetRecords());
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.outline != null)
				this.outline.Dispose();
			if (this.components != null)
				this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
