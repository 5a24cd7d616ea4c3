/*
 * Edits a project's resource settings on a record detail tab through a pool combo, a
 * default-resource combo and two grids of team roles and resource assignments. LoadData fills the
 * pool list and selects the record's stored pool and resource. On the first load it also copies
 * the two detail tables into the form's cloned database and binds project-filtered views to the
 * grids. SaveData writes the combo selections back to the project record and commits both grids.
 * Closing the pools dialog or changing a team role rebuilds the pool list while keeping the
 * current selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Dalriza.Common.Layout;
using Dalriza.Record;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

public partial class ProjectResourceEditor : RecordDetailForm4.ParentFormTab
{
	private System.ComponentModel.IContainer components;
	private SpringerLayout springer;
	private TeamRoleCollectionView teamRoles;
	private ResourceAssignmentList resourceAssignments;

	private NoteItemView opsFishbowlGrid;
	private System.Windows.Forms.Panel gridPanel;
	private System.Windows.Forms.Panel resourcePanel;
	private Infragistics.Win.Misc.UltraButton editResourceButton;
	private System.Windows.Forms.Button poolsButton;
	private NoteItemView opsFishbowlFieldGrid;
	private ChartSelectorCombo poOpsFishbowlResource;
	private System.Windows.Forms.Label resourceLabel;
	private ChartSelectorCombo poOpsFishbowl;
	private System.Windows.Forms.Label poolLabel;

	public ProjectResourceEditor()
	{
		components = null;
		// The panels must exist before the layout can register them, so the designer setup runs
		// first.
		InitializeComponent();
		
		springer = new SpringerLayout();
		springer.Orientation = SpringerOrientation.Vertical;
		springer.ParentControl = this;
		// Both panels are added to the vertical layout with the same weight of 1.
		springer.AddControl(gridPanel,1);
		springer.AddControl(resourcePanel,1);


	}


	protected override void LoadData(bool init)
	{
		base.LoadData (init);

		ProjectRecord opt = GetRecordInformationForm();
		// The pool items are rebuilt before the stored pool id is selected, so that id has items
		// to match against.
		LoadPoolData();
		poOpsFishbowl.SelectMatchingItem(opt.ResourcePoolId, 0);
		LoadResourceData(opt.ResourcePoolId,opt.DefaultResourceId);

		#region initialize grids
		// The detail tables are copied and bound only when init is true; loads with init false
		// keep the grids' existing collections.
		if (init)
		{
			// Team roles
			((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.ProjectTeamRolesTable).CopyFrom(((DataSetBase)GetDocument().GetDatabase()).TableOf(DataSetBase.RecordType.ProjectTeamRolesTable), GetDetailRecordCriteria());
			RegisterRecordTable((RecordTable)((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.ProjectTeamRolesTable));
			// The view is filtered on this record's id, so the grid shows only rows of the current
			// project.
			teamRoles = new TeamRoleCollectionView(GetClonedDatabase(), GetDetailRecordCriteria());
			teamRoles.FilterOnProjectId(GetRecordId());
			this.opsFishbowlGrid.SetRecordCollection(teamRoles);

			DropTarget view = GetDocument().GetRecordView(3060L);
			opsFishbowlGrid.SetRecordView(view);

			// Resource assignments
			((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).CopyFrom(((DataSetBase)GetDocument().GetDatabase()).TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable), GetDetailRecordCriteria());
			RegisterRecordTable((RecordTable)((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable));
			resourceAssignments = new ResourceAssignmentList(GetClonedDatabase(), GetDetailRecordCriteria());
			resourceAssignments.FilterOnProjectId(GetRecordId());
			this.opsFishbowlFieldGrid.SetRecordCollection(resourceAssignments);

			view = GetDocument().GetRecordView(3070L);
			opsFishbowlFieldGrid.SetRecordView(view);
		}
		#endregion
	}

	

	protected virtual void LoadPoolData()
	{
		// The current selection is read before Clear so it can be restored afterwards; when it is
		// null, the Guid.Empty entry is selected instead.
		object pool = poOpsFishbowl.GetSelectedValue();
		poOpsFishbowl.Items.Clear();
		// A Guid.Empty entry is always added first, so there is a choice that SaveData stores as
		// Guid.Empty.
		poOpsFishbowl.Items.Add(Guid.Empty,StringDecoder.DecodeString("f\u001454?d"));
		EnumBinder.LoadEditor(poOpsFishbowl,((DataSetBase)GetMainDatabase()).TableOf(DataSetBase.RecordType.ResourcePoolsTable).Select((RecordSelectCriteria)null).ToArray(typeof(RecordBase)),StringDecoder.DecodeString("\u0014;7?"));

		if (pool != null) 
			poOpsFishbowl.SelectMatchingItem(pool, 0);
		else
			poOpsFishbowl.SelectMatchingItem(Guid.Empty, 0);
	}


	protected override void SaveData()
	{
		base.SaveData ();

		ProjectRecord opt = GetRecordInformationForm();

		// Each id is written only when its combo has a selection, so an unselected combo leaves
		// the stored value unchanged; the cast expects item values to be Guids.
		if (poOpsFishbowl.HasSelectedItem())
			opt.ResourcePoolId = (Guid)poOpsFishbowl.GetSelectedValue();

		if (poOpsFishbowlResource.HasSelectedItem())
			opt.DefaultResourceId = (Guid)poOpsFishbowlResource.GetSelectedValue();

		// Grid edits are committed after the record's own fields are set.
		opsFishbowlGrid.UpdateData();
		opsFishbowlFieldGrid.UpdateData();


	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
			return false;

		return true;
	}

	private void InitializeComponent()
	{
		this.opsFishbowlGrid = new NoteItemView();
		this.gridPanel = new System.Windows.Forms.Panel();
		this.resourcePanel = new System.Windows.Forms.Panel();
		this.editResourceButton = new Infragistics.Win.Misc.UltraButton();
		this.poolsButton = new System.Windows.Forms.Button();
		this.opsFishbowlFieldGrid = new NoteItemView();
		this.poOpsFishbowlResource = new ChartSelectorCombo();
		this.resourceLabel = new System.Windows.Forms.Label();
		this.poOpsFishbowl = new ChartSelectorCombo();
		this.poolLabel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.opsFishbowlGrid)).BeginInit();
		this.gridPanel.SuspendLayout();
		this.resourcePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.opsFishbowlFieldGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.poOpsFishbowlResource)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.poOpsFishbowl)).BeginInit();
		this.SuspendLayout();
		// 
		// opsFishbowlGrid
		// 
		this.opsFishbowlGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.opsFishbowlGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		this.opsFishbowlGrid.SetStatusText("");
		this.opsFishbowlGrid.Location = new System.Drawing.Point(8, 8);
		this.opsFishbowlGrid.Name = StringDecoder.DecodeString("7\u000E?;7\u001D(3>");
		this.opsFishbowlGrid.SetCaption(StringDecoder.DecodeString("\u000E?;7z\u000856?)"));
		this.opsFishbowlGrid.SetCaptionVisible(true);
		this.opsFishbowlGrid.ShowRowNumbers = true;
		this.opsFishbowlGrid.Size = new System.Drawing.Size(536, 88);
		StatusBarHelper.SetStatusBarText(this.opsFishbowlGrid, "");
		this.opsFishbowlGrid.TabIndex = 0;
		this.opsFishbowlGrid.Text = StringDecoder.DecodeString("\u000E?;7z\u000856?)");
		this.opsFishbowlGrid.AddRecordChangedHandler(new RecordGridHandler(this.OpsFishbowlGrid_RecordChanged));
		// 
		// gridPanel
		// 
		this.gridPanel.Controls.Add(this.opsFishbowlGrid);
		this.gridPanel.Location = new System.Drawing.Point(0, 8);
		this.gridPanel.Name = StringDecoder.DecodeString("7\u000E?;7\u000856?)\n;4?6");
		this.gridPanel.Size = new System.Drawing.Size(552, 104);
		StatusBarHelper.SetStatusBarText(this.gridPanel, "");
		this.gridPanel.TabIndex = 0;
		// 
		// resourcePanel
		// 
		this.resourcePanel.Controls.Add(this.editResourceButton);
		this.resourcePanel.Controls.Add(this.poolsButton);
		this.resourcePanel.Controls.Add(this.opsFishbowlFieldGrid);
		this.resourcePanel.Controls.Add(this.poOpsFishbowlResource);
		this.resourcePanel.Controls.Add(this.resourceLabel);
		this.resourcePanel.Controls.Add(this.poOpsFishbowl);
		this.resourcePanel.Controls.Add(this.poolLabel);
		this.resourcePanel.Location = new System.Drawing.Point(0, 136);
		this.resourcePanel.Name = StringDecoder.DecodeString("7\u0008?)5/(9?)\n;4?6");
		this.resourcePanel.Size = new System.Drawing.Size(552, 208);
		StatusBarHelper.SetStatusBarText(this.resourcePanel, "");
		this.resourcePanel.TabIndex = 1;
		// 
		// editResourceButton
		// 
		this.editResourceButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.editResourceButton.Location = new System.Drawing.Point(464, 40);
		this.editResourceButton.Name = StringDecoder.DecodeString("7\u001F>3.\u001E?<;/6.\u0008?)5/(9?\u0018/..54");
		this.editResourceButton.Size = new System.Drawing.Size(80, 23);
		StatusBarHelper.SetStatusBarText(this.editResourceButton, "");
		this.editResourceButton.TabIndex = 5;
		this.editResourceButton.Text = StringDecoder.DecodeString("|\u001F>3.ttt");
		this.editResourceButton.Click += new System.EventHandler(this.EditResourceButton_Click);
		// 
		// poolsButton
		// 
		this.poolsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.poolsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.poolsButton.Location = new System.Drawing.Point(464, 8);
		this.poolsButton.Name = StringDecoder.DecodeString("7\n556)\u0018/..54");
		this.poolsButton.Size = new System.Drawing.Size(80, 23);
		StatusBarHelper.SetStatusBarText(this.poolsButton, "");
		this.poolsButton.TabIndex = 2;
		this.poolsButton.Text = StringDecoder.DecodeString("\n556)ttt");
		this.poolsButton.Click += new System.EventHandler(this.PoolsButton_Click);
		// 
		// opsFishbowlFieldGrid
		// 
		this.opsFishbowlFieldGrid.AllowUserRecordInsert = false;
		this.opsFishbowlFieldGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.opsFishbowlFieldGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		this.opsFishbowlFieldGrid.SetStatusText("");
		this.opsFishbowlFieldGrid.Location = new System.Drawing.Point(8, 72);
		this.opsFishbowlFieldGrid.Name = StringDecoder.DecodeString("7\u0008?)5/(9?)\u001D(3>");
		this.opsFishbowlFieldGrid.SetCaption("");
		this.opsFishbowlFieldGrid.SetCaptionVisible(true);
		this.opsFishbowlFieldGrid.ShowRowNumbers = true;
		this.opsFishbowlFieldGrid.Size = new System.Drawing.Size(536, 128);
		StatusBarHelper.SetStatusBarText(this.opsFishbowlFieldGrid, "");
		this.opsFishbowlFieldGrid.TabIndex = 6;
		this.opsFishbowlFieldGrid.Text = "";
		this.opsFishbowlFieldGrid.AddRecordActivatedHandler(new System.EventHandler(this.OpsFishbowlFieldGrid_RecordActivated));
		this.opsFishbowlFieldGrid.AddRecordChangedHandler(new RecordGridHandler(this.OpsFishbowlFieldGrid_RecordChanged));
		// 
		// poOpsFishbowlResource
		// 
		this.poOpsFishbowlResource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.poOpsFishbowlResource.SetAutoCompleteEnabled(true);
		this.poOpsFishbowlResource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.poOpsFishbowlResource.Location = new System.Drawing.Point(104, 40);
		this.poOpsFishbowlResource.Name = StringDecoder.DecodeString("7\u001E?<;/6.\u0008?)5/(9?\u001F>3.5(");
		this.poOpsFishbowlResource.Size = new System.Drawing.Size(352, 21);
		this.poOpsFishbowlResource.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(this.poOpsFishbowlResource, "");
		this.poOpsFishbowlResource.TabIndex = 4;
		// 
		// resourceLabel
		// 
		this.resourceLabel.Location = new System.Drawing.Point(8, 40);
		this.resourceLabel.Name = "";
		StatusBarHelper.SetStatusBarText(this.resourceLabel, "");
		this.resourceLabel.TabIndex = 3;
		this.resourceLabel.Text = "";
		this.resourceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// poOpsFishbowl
		// 
		this.poOpsFishbowl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.poOpsFishbowl.SetAutoCompleteEnabled(true);
		this.poOpsFishbowl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.poOpsFishbowl.Location = new System.Drawing.Point(104, 8);
		this.poOpsFishbowl.Name = StringDecoder.DecodeString("7\u0008?)5/(9?\n556\u001F>3.5(");
		this.poOpsFishbowl.Size = new System.Drawing.Size(352, 21);
		this.poOpsFishbowl.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(this.poOpsFishbowl, "");
		this.poOpsFishbowl.TabIndex = 1;
		this.poOpsFishbowl.SelectionChanged += new System.EventHandler(this.ActivityPool_ItemChange);
		// 
		// poolLabel
		// 
		this.poolLabel.Location = new System.Drawing.Point(8, 8);
		this.poolLabel.Name = "";
		this.poolLabel.Size = new System.Drawing.Size(88, 23);
		StatusBarHelper.SetStatusBarText(this.poolLabel, "");
		this.poolLabel.TabIndex = 0;
		this.poolLabel.Text = "";
		this.poolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ProjectResourceEditor
		// 
		this.Controls.Add(this.resourcePanel);
		this.Controls.Add(this.gridPanel);
		this.Name = StringDecoder.DecodeString("\n\u0013\u000E?;7\n;=?");
		this.Size = new System.Drawing.Size(552, 360);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.opsFishbowlGrid)).EndInit();
		this.gridPanel.ResumeLayout(false);
		this.resourcePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.opsFishbowlFieldGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.poOpsFishbowlResource)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.poOpsFishbowl)).EndInit();
		this.ResumeLayout(false);
	}



	#region grid events
	private void PoolsButton_Click(object sender, System.EventArgs e)
	{
		// The dialog is modal, so the pool list is rebuilt only after it closes, and the using
		// block disposes it.
		using (ResourcePoolsDialog rp = new ResourcePoolsDialog(GetDocument()))
		{
			rp.ShowDialog();

			LoadPoolData();
		}
	}

	private void OpsFishbowlGrid_RecordChanged(object sender, RecordBase record)
	{
		LoadPoolData();
	}

	private void ActivityPool_ItemChange(object sender, System.EventArgs e)
	{
		// Returns while data is loading, so selections made from code in LoadData and LoadPoolData
		// do not trigger a reload, and also while IsDetailsEnabled is true.
		if (IsLoadingData() || IsDetailsEnabled())
			return;

		// Reloads the resources for the newly chosen pool and passes the current resource
		// selection along.
		LoadResourceData(poOpsFishbowl.GetSelectedValue(),poOpsFishbowlResource.GetSelectedValue());
	}

	private void ActivityResource_ItemChange(object sender, System.EventArgs e)
	{
		if (IsLoadingData() || IsDetailsEnabled())
			return;

		LoadResourceData(poOpsFishbowl.GetSelectedValue(),poOpsFishbowlResource.GetSelectedValue());
	}
	#endregion


	

}
