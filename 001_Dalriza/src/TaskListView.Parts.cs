using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Achieve.Model;

/// <summary>
/// Outline view of goals, projects and tasks: the view's outline model and its grid.
/// </summary>
public partial class TaskListView
{
	private DocumentOutlineModel outline;
	private ImageList mvGridIconImages;

	public TaskListView(ViewContext context) : base(context)
	{
		this.InitializeComponent();
		this.outline = new DocumentOutlineModel();
		this.outline.SetSorter(new RecordSortComparer(this.outline, null), false);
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
	/// Shows the outline's rows again once the tree changed.
	/// </summary>
	private void OnOutlineRowsChanged(object sender, OutlineChangedEventArgs e)
	{
		if (this.outline.IsBusy || this.outlineGrid == null)
			return;
		GridRecord active = this.outlineGrid.GetRecord(this.outlineGrid.ActiveRow);
		this.outlineGrid.SetRecordCollection(new OutlineRows(this.outline, this.outline.GetRecords()));
		// The row that was active stays active where it now shows (Indent, Outdent, Move Up and
		// Move Down change the tree, and the rows are made anew).
		UltraGridRow row = active != null ? this.outlineGrid.FindRow(active.RecordId, this.outlineGrid.Rows, true) : null;
		if (row != null)
			this.outlineGrid.ActiveRow = row;
	}

	/// <summary>
	/// The outline's rows as the grid binds them: an outline of parents and children whose columns
	/// are the outline's fields, which every kind of row (result area, goal, project, task) answers.
	/// </summary>
	private class OutlineRows : RecordCollection
	{
		private OutlineModel model;

		public OutlineRows(OutlineModel model, System.Collections.ICollection rows)
		{
			this.model = model;
			InnerList.AddRange(rows);
		}

		public override bool SupportsParentChildRelationships
		{
			get { return true; }
		}

		/// <summary>The name column shows a row's level (indent) and its expansion button.</summary>
		public override string GetNameLevelExpansionColumn()
		{
			return FieldDefinition.ColumnType.Name.ToString();
		}

		public override bool HasNameLevelExpansionColumn
		{
			get { return true; }
		}

		/// <summary>A new row is the outline's new record of the kind it offers at the top (DocumentOutlineModel.ColumnAt); null, and the grid refuses the insert.</summary>
		public override GridRecord AddNewRecord(bool fireListChanged)
		{
			DocumentOutlineModel outline = this.model as DocumentOutlineModel;
			return outline != null ? outline.ColumnAt(outline.GetChildKinds(null, false)[0]) : null;
		}

		protected override System.ComponentModel.PropertyDescriptorCollection GetInitialItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			return this.model.BuildColumnDescriptors(listAccessors);
		}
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
