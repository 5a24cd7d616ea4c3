/*
 * Lists the current project's team-role records in one editable grid and opens a detail form for a
 * chosen role. Unlike the goal pages, LoadData builds its own criteria from the project id instead
 * of using the detail record criteria. It copies the matching ProjectTeamRolesTable rows into the
 * cloned database and registers that table both as a record table and as detail record type 12. It
 * then binds a ProjectRecordList2, filtered on the project id, with the layout from record view
 * 3060. Opening a row is handled through a RowOpen event subscription attached in
 * InitializeControls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Record;

public class ProjectSelectForm : GoalDetailForm.RecordPageBase
{
	public ProjectSelectForm()
	{
		InitializeComponent();
	}


	#region Boilerplate ------------------------------------------------

	#region Overrides

	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid(recordGrid);
		// Rows opened in this grid reach OnRecordGridRowOpen through this subscription rather than
		// through an OnGridRowOpen override.
		recordGrid.RowOpen += new NoteItemView.GridInitializeHandler(OnRecordGridRowOpen);
	}

	protected override void LoadData(Boolean on)
	{
		base.LoadData(on);

		if (on == true)
		{
			// Set up filtering.

			Project3 project = GetProject();
			// One criteria object, matching the project's ProjectId, drives both the table copy
			// and the row-transfer object, so both work on the same filtered set.
			RecordSelectCriteria primaryCriteria = new RecordSelectCriteria(true);
			primaryCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, project.ProjectId);
			GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectTeamRolesTable).CopyFrom(GetDocument().Database.TableOf(DataSetBase.RecordType.ProjectTeamRolesTable), primaryCriteria);
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectTeamRolesTable));
			RegisterDetailRecordType(12, GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectTeamRolesTable));

			// Row transfer.

			projectRecords = new ProjectRecordList2(GetClonedDatabase(), primaryCriteria);
			projectRecords.FilterOnProjectId(project.ProjectId);
			recordGrid.ControlRowTransfer = projectRecords;
			DropTarget projectLayout = GetDocument().GetRecordView(3060L);
			recordGrid.FieldLayout = projectLayout;
		}
	}

	protected override void SaveData()
	{
		base.SaveData();

		recordGrid.UpdateData();
	}

	protected override Boolean ValidateData()
	{
		if (base.ValidateData() == false)
		{
			return false;
		}

		return true;
	}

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


	private IContainer components = null;
	private ProjectRecordList2 projectRecords;
	private NoteItemView recordGrid;

	#endregion

	#region Components

	private void InitializeComponent()
	{
		this.recordGrid = new NoteItemView();
		((ISupportInitialize)this.recordGrid).BeginInit();
		this.SuspendLayout();
		//
		// recordGrid
		//
		this.recordGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.recordGrid.Description = "";
		this.recordGrid.Location = new Point(8, 8);
		this.recordGrid.Name = StringDecoder.DecodeString("7\u000E?;7\u001D(3>");
		this.recordGrid.Caption = StringDecoder.DecodeString("\u000E?;7");
		this.recordGrid.AllowAddNew = true;
		this.recordGrid.AllowDelete = true;
		this.recordGrid.Size = new Size(432, 176);
		StatusBarHelper.SetStatusBarText(this.recordGrid, "");
		this.recordGrid.TabIndex = 0;
		this.recordGrid.Text = StringDecoder.DecodeString("\u000E?;7");
		//
		// ProjectSelectForm
		//
		this.Controls.Add(this.recordGrid);
		this.Name = "";
		this.Size = new Size(448, 192);
		StatusBarHelper.SetStatusBarText(this, "");
		((ISupportInitialize)this.recordGrid).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// A form opens only when the row data is a TeamRole2; null or other row data is ignored. The
	/// form is opened with code 160, the role's record id and the cloned database.
	/// </summary>
	private void OnRecordGridRowOpen(object sender, NoteItemView.GridClickEventArgs e)
	{
		NoteItemView grid = (NoteItemView)sender;
		RecordBase record = grid.GetRowDataAsRowInformation(e.Row) as RecordBase;
		if (record != null)
		{
			TeamRole2 role = record as TeamRole2;
			if (role != null)
			{
				OpenInformationForm(160, role.RecordId, GetRecordTypeCode(), GetDocument(), GetClonedDatabase(), typeof(DetailForm), false);
			}
		}
	}

	#endregion

	#endregion -------------------------------------------------------------------------
}
