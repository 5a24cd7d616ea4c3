/*
 * Shows a goal record's detail rows in two editable grids stacked in a vertical spring layout.
 * LoadData copies the goal's rows of two tables from the document database into a cloned database,
 * registers each table, and gives each grid a row-transfer object filtered on the current record
 * id plus a field layout taken from a record view. Opening a row shows a modal edit dialog and
 * writes the result back into that row. SaveData runs the base save and then pushes each grid's
 * edits through UpdateData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Common.Layout;
using Dalriza.Record;

public class GoalDetailForm2 : GoalDetailForm.RecordPageBase
{
	/// <summary>
	/// The controls are built first so the panels exist before the spring layout takes them. Both
	/// panels are added with the same weight of 1, bottomPanel before topPanel.
	/// </summary>
	public GoalDetailForm2()
	{
		InitializeComponent();

		springLayout = new SpringLayoutManager(components);
		springLayout.Orientation = SpringerOrientation.Vertical;
		springLayout.Container = mainPanel;
		springLayout.AddControl(bottomPanel, 1d);
		springLayout.AddControl(topPanel, 1d);
	}

	#region Boilerplate ------------------------------------------------------------------

	#region Overrides

	/// <summary>
	/// Both grids are registered with the base page after its own setup has run.
	/// </summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid(taskGrid);
		RegisterRecordGrid(linkGrid);
	}

	/// <summary>
	/// Setup runs only when on is true; with false, only the base behavior runs. Each table is
	/// copied into the cloned database before the row-transfer object is built over that clone, so
	/// the copy has to come first.
	/// </summary>
	protected override void LoadData(Boolean on)
	{
		base.LoadData(on);

		if (on == true)
		{
			// Filtering.

			GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalResourcesTable).CopyFrom(GetDocument().Database.TableOf(DataSetBase.RecordType.GoalResourcesTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalResourcesTable));

			// Row transfer.

			linkRecords = new GoalLinkRecords(GetClonedDatabase(), GetDetailRecordCriteria());
			linkRecords.FilterOnGoalId(GetRecordId());
			// taskGrid gets the GoalResourcesTable rows through GoalLinkRecords and view 550.
			// linkGrid below gets the GoalEnvironmentTable rows through GoalTaskRecords and view
			// 560, which matches the row types cast in OnGridRowOpen.
			taskGrid.ControlRowTransfer = linkRecords;
			DropTarget linkLayout = GetDocument().GetRecordView(550L);
			taskGrid.FieldLayout = linkLayout;

			// Filtering.

			GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalEnvironmentTable).CopyFrom(GetDocument().Database.TableOf(DataSetBase.RecordType.GoalEnvironmentTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalEnvironmentTable));

			// Row transfer.

			taskRecords = new GoalTaskRecords(GetClonedDatabase(), GetDetailRecordCriteria());
			taskRecords.FilterOnGoalId(GetRecordId());
			linkGrid.ControlRowTransfer = taskRecords;
			DropTarget taskLayout = GetDocument().GetRecordView(560L);
			linkGrid.FieldLayout = taskLayout;
		}
	}

	/// <summary>
	/// The base save runs first, then each grid's UpdateData carries the grid edits through its
	/// row-transfer object.
	/// </summary>
	protected override void SaveData()
	{
		base.SaveData();

		taskGrid.UpdateData();
		linkGrid.UpdateData();
	}

	/// <summary>
	/// Adds no check of its own; the result is whatever the base validation returns.
	/// </summary>
	protected override Boolean ValidateData()
	{
		if (base.ValidateData() == false)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Rows from linkGrid are read as ChildEnvironment and rows from taskGrid as GoalResource. A
	/// row with no data object, or a grid that is neither of these, leaves the data untouched.
	/// </summary>
	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		if (grid == linkGrid)
		{
			ChildEnvironment rowInformation = (ChildEnvironment)linkGrid.GetRowDataAsRowInformation(row);
			if (rowInformation != null)
			{
				using (GoalLinkEditForm linkForm = new GoalLinkEditForm())
				{
					linkForm.DisplayRow(rowInformation);

					// UpdateRow runs only on OK, so cancelling the dialog leaves the row as it
					// was.
					if (DialogHelper.ShowDialog(linkForm, null) == DialogResult.OK)
					{
						linkForm.UpdateRow(rowInformation);

						// Force a regeneration of the description column.
						linkGrid.Refresh();
					}
				}
			}
		}
		else if (grid == taskGrid)
		{
			GoalResource rowInformation = (GoalResource)taskGrid.GetRowDataAsRowInformation(row);
			if (rowInformation != null)
			{
				using (GoalTaskEditForm taskForm = new GoalTaskEditForm())
				{
					taskForm.DisplayRow(rowInformation);

					if (DialogHelper.ShowDialog(taskForm, null) == DialogResult.OK)
					{
						taskForm.UpdateRow(rowInformation);

						// Force a regeneration of the description column.
						taskGrid.Refresh();
					}
				}
			}
		}
	}

	/// <summary>
	/// components is disposed only on an explicit dispose (on true) and only when it is set; the
	/// base dispose runs in both cases.
	/// </summary>
	protected override void Dispose(Boolean on)
	{
		if (on == true)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		// Force the top level dispose.
		base.Dispose(on);
	}

	#endregion

	#region Fields ---------------------------------------------------------

	private IContainer components = null;
	private SpringLayoutManager springLayout;
	private GoalLinkRecords linkRecords;
	private GoalTaskRecords taskRecords;
	private Panel mainPanel;
	private Panel topPanel;
	private Panel bottomPanel;
	private NoteItemView linkGrid;
	private NoteItemView taskGrid;

	#endregion

	#region Components ------------------

	/// <summary>
	/// Layout is suspended on every panel and grid while they are created, nested and sized, and
	/// resumed only after every child has been added.
	/// </summary>
	private void InitializeComponent()
	{
		this.mainPanel = new Panel();
		this.topPanel = new Panel();
		this.linkGrid = new NoteItemView();
		this.bottomPanel = new Panel();
		this.taskGrid = new NoteItemView();
		this.mainPanel.SuspendLayout();
		this.topPanel.SuspendLayout();
		((ISupportInitialize)this.linkGrid).BeginInit();
		this.bottomPanel.SuspendLayout();
		((ISupportInitialize)this.taskGrid).BeginInit();
		this.SuspendLayout();
		//
		// mainPanel
		//
		this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.mainPanel.Controls.Add(this.topPanel);
		this.mainPanel.Controls.Add(this.bottomPanel);
		this.mainPanel.Location = new Point(0, 8);
		this.mainPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		this.mainPanel.Size = new Size(568, 256);
		StatusBarHelper.SetStatusBarText(this.mainPanel, "");
		this.mainPanel.TabIndex = 0;
		//
		// topPanel
		//
		this.topPanel.Controls.Add(this.linkGrid);
		this.topPanel.Location = new Point(0, 80);
		this.topPanel.Name = StringDecoder.DecodeString("7\u001F4,3(547?4.\n;4?6");
		this.topPanel.Size = new Size(568, 72);
		StatusBarHelper.SetStatusBarText(this.topPanel, "");
		this.topPanel.TabIndex = 1;
		//
		// linkGrid
		//
		this.linkGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.linkGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		this.linkGrid.Description = "";
		this.linkGrid.Location = new Point(8, 8);
		this.linkGrid.Name = StringDecoder.DecodeString("7\u001F4,3(547?4.\u001D(3>");
		this.linkGrid.Caption = "";
		this.linkGrid.AllowAddNew = true;
		this.linkGrid.AllowDelete = true;
		this.linkGrid.Size = new Size(552, 56);
		StatusBarHelper.SetStatusBarText(this.linkGrid, "");
		this.linkGrid.TabIndex = 0;
		this.linkGrid.Text = "";
		//
		// bottomPanel
		//
		this.bottomPanel.Controls.Add(this.taskGrid);
		this.bottomPanel.Location = new Point(0, 8);
		this.bottomPanel.Name = StringDecoder.DecodeString("7\u0008?)5/(9?)\n;4?6");
		this.bottomPanel.Size = new Size(568, 56);
		StatusBarHelper.SetStatusBarText(this.bottomPanel, "");
		this.bottomPanel.TabIndex = 0;
		//
		// taskGrid
		//
		this.taskGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.taskGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		this.taskGrid.Description = "";
		this.taskGrid.Location = new Point(8, 8);
		this.taskGrid.Name = StringDecoder.DecodeString("7\u0008?)5/(9?)\u001D(3>");
		this.taskGrid.Caption = StringDecoder.DecodeString("\u0008?)5/(9?)");
		this.taskGrid.AllowAddNew = true;
		this.taskGrid.AllowDelete = true;
		this.taskGrid.Size = new Size(552, 40);
		StatusBarHelper.SetStatusBarText(this.taskGrid, "");
		this.taskGrid.TabIndex = 0;
		this.taskGrid.Text = StringDecoder.DecodeString("\u0008?)5/(9?)");
		//
		// GoalDetailForm2
		//
		this.Controls.Add(this.mainPanel);
		this.Name = StringDecoder.DecodeString("\u001D\u0013\u0008?)5/(9?)\u001F4,3(547?4.\n;=?");
		this.Size = new Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, "");
		this.mainPanel.ResumeLayout(false);
		this.topPanel.ResumeLayout(false);
		((ISupportInitialize)this.linkGrid).EndInit();
		this.bottomPanel.ResumeLayout(false);
		((ISupportInitialize)this.taskGrid).EndInit();
		this.ResumeLayout(false);
	}

	#endregion

	#endregion Boilerplate ---------------------------------------------------------------
}
