/*
 * Shows Project3 records in a grid that can be narrowed to one result area. The area is picked
 * from a drop-down button and a tree. A static constructor builds one command router shared by all
 * instances, and RouteCommand hands every command to it. The methods tagged with CommandId set
 * whether each command target is enabled from the grid's selection. SelectMasterId switches the
 * grid between a grouped list and a flat view and filters dsProjectsStarter. RecordInsertedHandler
 * fills in defaults on new rows and can ask the user for a result area before the base handler
 * runs.
 */
using System;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;

public partial class ProjectGridForm : ChildView
{
	#region Command Implementation

	/// <summary>
	/// Runs once, before the type is first used, so every instance shares the single router held in
	/// commandRouter.
	/// </summary>
	static ProjectGridForm()
	{
		commandRouter = new AttributeCommandHandler(typeof(ProjectGridForm), (MethodInvokeHandler)null, ChildView.BaseRegistration);
	}

	/// <summary>
	/// The router receives this instance as the target, and its bool result is returned unchanged.
	/// </summary>
	public override bool RouteCommand(CommandArgs control, Dalriza.Command.CommandHandleCode commandHandleCode, object message)
	{
		return commandRouter.Handle(this, control, commandHandleCode, message);
	}

	/// <summary>
	/// Every instance reports the same constant context id, 2.
	/// </summary>
	public override long GetCommandContextId()
	{
		return 2;
	}

	#endregion

	#region Grid Functionality

	/// <summary>
	/// The units are derived from the same Duration that is then stored, so ExpectedEffortUnits and
	/// ExpectedEffort always agree. The method is static so it can be called without a form.
	/// </summary>
	public static void ApplyEffort(ViewContext context, Project3 p)
	{
		Duration effort = context.CalcTotalEffort();
		p.ExpectedEffortUnits = Duration.GetCurrentUnitOfEffort(effort);
		p.ExpectedEffort = effort;
	}

	/// <summary>
	/// The result-area list is reloaded first, and only then does the base filter refresh run.
	/// </summary>
	protected override void RefreshFilters()
	{
		this.dsResultAreaMasters.Refresh();
		base.RefreshFilters();
	}

	/// <summary>
	/// A valid selection locks the list checkbox and shows the flat vertical view without the group
	/// sort. The project filter is applied only when the id differs from the current default. An id
	/// with no matching area is handled like an invalid selection.
	/// </summary>
	protected override void SelectMasterId(bool selectionValid, MasterSelection masterList)
	{
		if (selectionValid)
		{
			SelectedResultAreaId = masterList.GetId();
			chkResultAreasList.Enabled = false;

			// A failed lookup sets selectionValid to false, so the reset block below runs in this
			// same call.
			ResultArea resultArea = (ResultArea) this.dsResultAreaMasters.FindMatchingRecord(masterList.GetId());
			if (resultArea != null)
			{
				uvsPlanViews.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
				if (uvsPlanViews.DisplayLayout.Bands[0].SortedColumns.Exists(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0014;7?")))
				{
					uvsPlanViews.DisplayLayout.Bands[0].SortedColumns.Remove(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0014;7?"));
				}
				uvsPlanViews.ShowRowNumbers = true;

				this.SetMasterIdName(masterList.GetId(), resultArea.Name);
				this.btnResultAreas.Text = resultArea.Name;
				// Choosing the area that is already the default does not filter or reload again.
				// For example, picking the same area twice reloads only once.
				if (this.dsProjectsStarter.DefaultResultAreaId == null || !this.dsProjectsStarter.DefaultResultAreaId.Equals(masterList.GetId()))
				{
					this.dsProjectsStarter.FilterOnResultAreaId(masterList.GetId());
					this.uvsPlanViews.RefreshRecordCollection(false);
				}
			}
			else
			{
				selectionValid = false;
			}
		}
		// Reached when there is no selection or when the selected id was not found among the
		// masters.
		if (!selectionValid)
		{
			SelectedResultAreaId = null;
			chkResultAreasList.Enabled = true;
			// In list mode the rows are grouped by an ascending group-by sort column, with the
			// group-by box hidden and row numbers off. Otherwise the grid shows a flat, numbered
			// view.
			if (ListMasters)
			{
				uvsPlanViews.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
				uvsPlanViews.DisplayLayout.GroupByBox.Hidden = true;
				uvsPlanViews.DisplayLayout.Bands[0].Columns[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0014;7?")].Header.Caption = StringDecoder.DecodeString("\u0008?)/6.z\u001B(?;");
				uvsPlanViews.DisplayLayout.Bands[0].SortedColumns.Add(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0014;7?"), false, true);
				uvsPlanViews.ShowRowNumbers = false;
			}
			else
			{
				uvsPlanViews.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
				if (uvsPlanViews.DisplayLayout.Bands[0].SortedColumns.Exists(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0014;7?")))
				{
					uvsPlanViews.DisplayLayout.Bands[0].SortedColumns.Remove(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0014;7?"));
				}
				uvsPlanViews.ShowRowNumbers = true;
			}

			this.btnResultAreas.Text = StringDecoder.DecodeString("\u001B66z") + this.GetViewContext().GetPluralTerm();
			// The filter is cleared and the grid reloaded only if a filter is currently set.
			if (this.dsProjectsStarter.DefaultResultAreaId != null)
			{
				this.dsProjectsStarter.FilterOnResultAreaId(null);
				this.uvsPlanViews.RefreshRecordCollection(false);
			}

			this.uvsPlanViews.IsFiltered(true);
		}
	}

	/// <summary>
	/// The base appearance is applied first. The colour is then set only for a non-null project
	/// whose row has the status cell and when AllowColorInRowCellAppearance is true.
	/// </summary>
	protected override void RowCellAppearanceHandler(System.Object sender, NoteItemView.GridRowArgs row)
	{
		base.RowCellAppearanceHandler (sender, row);
		Project3 project = (Project3)row.GetListObject();
		if (project != null && row.GetUltraGridRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
		{
			if (AllowColorInRowCellAppearance)
			{
				row.GetUltraGridRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(project.ScheduleStatus, this.GetViewContext());
			}
		}
	}

	/// <summary>
	/// Sets defaults on a newly inserted record before the base handler sees it. Records that are
	/// not Project3 skip straight to the base call.
	/// </summary>
	protected override void RecordInsertedHandler(object sender, BindingInfo e)
	{
		Project3 p = e.GetRecord() as Project3;
		if (p != null)
		{
			Project3 parentProject = p.ParentProject;

			// A parent with exactly one child gives this row a fixed priority text.
			if (parentProject != null && parentProject.ChildProjects.Count == 1)
			{
				p.PriorityText = StringDecoder.DecodeString("\u001Bk");
				// Only the first SetIgnoredColumn call takes effect. In this case the column set
				// here wins and the later check at the second call does nothing.
				if (e.GetIgnoredColumn() == null)
					e.SetIgnoredColumn(StringDecoder.DecodeString("\u0014;7?"));
			}
			ApplyEffort(this.GetViewContext(), p);

			if (e.GetIgnoredColumn() == null)
				e.SetIgnoredColumn(StringDecoder.DecodeString("\n(35(3.#\u000E?\"."));

			if ((parentProject == null) && (SelectedResultAreaId == null))
			{
				// For example, with adding allowed, ListMasters on and five records, there is no
				// prompt. If any one of these conditions fails, the prompt appears.
				bool showResultAreaSelectionPrompt = !this.uvsPlanViews.AllowAdd() || !ListMasters || this.dsProjectsStarter.Count == 0;
				if (showResultAreaSelectionPrompt)
				{
					using (ResultAreaDialog planViewForm = new ResultAreaDialog())
					{
						planViewForm.LoadResultAreaTree(this.dsResultAreaMasters, true);
						planViewForm.SetPromptText(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\n(50?9.\u000C3?-\u0005\u0008?)/6.\u001B(?;\u001C5(\u0014?-\n(50?9.\u0016;8?6"), "Select Result Area"));
						planViewForm.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\n(50?9.\u000C3?-\u0005\u0008?)/6.\u001B(?;\u001C5(\u0014?-\n(50?9.\u0019;*.354"), "Result Area");
						// Cancelling, or pressing OK without a selection, leaves ResultAreaId
						// unchanged. The using block disposes the dialog either way.
						if (DialogHelper.ShowDialog(planViewForm, null) == DialogResult.OK)
						{
							if (planViewForm.IsResultAreaSelected())
							{
								p.ResultAreaId = planViewForm.GetSelectedResultAreaId();
							}
						}
					}
				}
			}
		}
		// The base handler always runs last, so it sees the defaults set above.
		base.RecordInsertedHandler (sender, e);
	}

	#endregion

	#region Command Status Handlers

	/// <summary>
	/// Each status handler acts only when there is a target whose details are not yet enabled. It
	/// marks the details enabled, then enables the target when the grid has a selection or an
	/// active row.
	/// </summary>
	[CommandId(4)]
	protected void UpdateEditItemState(CommandEventArgs clsCSD)
	{
		if (clsCSD.GetCommandTarget() != null && !clsCSD.IsDetailsEnabled())
		{
			clsCSD.IsDetailsEnabled(true);
			clsCSD.GetCommandTarget().Enabled = this.uvsPlanViews.HasSelectionOrActiveRow();
		}
	}

	[CommandId(1500)]
	protected void UpdateDeleteItemState(CommandEventArgs clsCSD)
	{
		if (clsCSD.GetCommandTarget() != null && !clsCSD.IsDetailsEnabled())
		{
			clsCSD.IsDetailsEnabled(true);
			clsCSD.GetCommandTarget().Enabled = this.uvsPlanViews.HasSelectionOrActiveRow();
		}
	}

	/// <summary>
	/// Export also requires an active user in the view context.
	/// </summary>
	[CommandId(4001)]
	protected void UpdateExportItemState(CommandEventArgs clsCSD)
	{
		if (clsCSD.GetCommandTarget() != null && !clsCSD.IsDetailsEnabled())
		{
			clsCSD.IsDetailsEnabled(true);
			clsCSD.GetCommandTarget().Enabled = this.uvsPlanViews.HasSelectionOrActiveRow() && this.GetViewContext().HasActiveUser();
		}
	}

	[CommandId(1501)]
	protected void UpdatePrintItemState(CommandEventArgs clsCSD)
	{
		if (clsCSD.GetCommandTarget() != null && !clsCSD.IsDetailsEnabled())
		{
			clsCSD.IsDetailsEnabled(true);
			clsCSD.GetCommandTarget().Enabled = this.uvsPlanViews.HasSelectionOrActiveRow();
		}
	}

	[CommandId(1502)]
	protected void UpdateCopyItemState(CommandEventArgs clsCSD)
	{
		if (clsCSD.GetCommandTarget() != null && !clsCSD.IsDetailsEnabled())
		{
			clsCSD.IsDetailsEnabled(true);
			clsCSD.GetCommandTarget().Enabled = this.uvsPlanViews.HasSelectionOrActiveRow();
		}
	}

	[CommandId(1504)]
	protected void UpdatePasteItemState(CommandEventArgs clsCSD)
	{
		if (clsCSD.GetCommandTarget() != null && !clsCSD.IsDetailsEnabled())
		{
			clsCSD.IsDetailsEnabled(true);
			clsCSD.GetCommandTarget().Enabled = this.uvsPlanViews.HasSelectionOrActiveRow();
		}
	}

	#endregion

	#region Attribute Controls

	/// <summary>
	/// Fixed id, 20, for the information form of this view.
	/// </summary>
	protected override int InformationFormId
	{
		get
		{
			return(20);
		}
	}

	#endregion

	#region Form Designer

	/// <summary>
	/// uvsPlanViews is set to the same object as grdProjects, so the layout changes in
	/// SelectMasterId act on this grid. Both record collections are created from the view context's
	/// database before the grid is bound to dsProjectsStarter. The BeginInit and EndInit calls
	/// bracket the property setup.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(StringDecoder.DecodeString("\u00195>?"));
		Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"));
		Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(StringDecoder.DecodeString("\u00195>?"));
		Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"));
		this.pnlInfo = new System.Windows.Forms.Panel();
		this.chkResultAreasList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.cmbResultArea = new ChartSelectorCombo();
		this.lblFrom = new System.Windows.Forms.Label();
		this.btnResultAreas = new MasterDropDownButton();
		this.popupMaster = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
		this.trResultAreas = new Infragistics.Win.UltraWinTree.UltraTree();
		this.lblProjectsIn = new System.Windows.Forms.Label();
		this.grdProjects = new NoteItemView();
		this.ddValueList = new Infragistics.Win.UltraWinGrid.UltraDropDown();
		this.dsValueList = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
		this.uvsPlanViews = this.grdProjects;
		this.dsResultAreaMasters = new ResultAreaRecordCollection(this.GetViewContext().GetDatabase(), null);
		this.dsProjectsStarter = new ProjectGridForm.ProjectList(this.GetViewContext().GetDatabase(), null);
		this.pnlInfo.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cmbResultArea)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.trResultAreas)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grdProjects)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ddValueList)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dsValueList)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlInfo
		// 
		this.pnlInfo.BackColor = System.Drawing.SystemColors.ControlDark;
		this.pnlInfo.Controls.Add(this.chkResultAreasList);
		this.pnlInfo.Controls.Add(this.cmbResultArea);
		this.pnlInfo.Controls.Add(this.lblFrom);
		this.pnlInfo.Controls.Add(this.btnResultAreas);
		this.pnlInfo.Controls.Add(this.lblProjectsIn);
		this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlInfo.Location = new System.Drawing.Point(0, 0);
		this.pnlInfo.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
		this.pnlInfo.Size = new System.Drawing.Size(616, 24);
		this.pnlInfo.TabIndex = 1;
		// 
		// chkResultAreasList
		// 
		appearance1.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance1.ForeColor = System.Drawing.SystemColors.HighlightText;
		appearance1.ForeColorDisabled = System.Drawing.SystemColors.HighlightText;
		this.chkResultAreasList.Appearance = appearance1;
		this.chkResultAreasList.Location = new System.Drawing.Point(464, 0);
		this.chkResultAreasList.Name = StringDecoder.DecodeString("7\t25-\u001D(5/*)\u00185\"");
		this.chkResultAreasList.Size = new System.Drawing.Size(104, 20);
		this.chkResultAreasList.TabIndex = 4;
		this.chkResultAreasList.Text = StringDecoder.DecodeString("\t25-z|\u001D(5/*)");
		this.chkResultAreasList.UseMnemonics = true;
		this.chkResultAreasList.CheckedChanged += new System.EventHandler(this.HandleChkResultAreasListCheckedChanged);
		// 
		// cmbResultArea
		// 
		this.cmbResultArea.SetLimitToList(true);
		this.cmbResultArea.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.cmbResultArea.Location = new System.Drawing.Point(272, 0);
		this.cmbResultArea.MaxDropDownItems = 12;
		this.cmbResultArea.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
		this.cmbResultArea.Size = new System.Drawing.Size(184, 21);
		this.cmbResultArea.TabIndex = 3;
		// 
		// lblFrom
		// 
		this.lblFrom.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblFrom.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.lblFrom.Location = new System.Drawing.Point(224, 0);
		this.lblFrom.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
		this.lblFrom.Size = new System.Drawing.Size(40, 23);
		this.lblFrom.TabIndex = 2;
		this.lblFrom.Text = StringDecoder.DecodeString("|\u000C3?-`");
		this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// btnResultAreas
		// 
		appearance2.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance2.ForeColor = System.Drawing.Color.White;
		appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
		this.btnResultAreas.Appearance = appearance2;
		this.btnResultAreas.AutoSize = true;
		this.btnResultAreas.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
		this.btnResultAreas.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.btnResultAreas.Location = new System.Drawing.Point(92, 0);
		this.btnResultAreas.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;)\u0018/..54");
		this.btnResultAreas.PopupItemKey = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
		this.btnResultAreas.PopupItemProvider = this.popupMaster;
		this.btnResultAreas.Size = new System.Drawing.Size(121, 24);
		this.btnResultAreas.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
		this.btnResultAreas.SupportThemes = false;
		this.btnResultAreas.TabIndex = 1;
		this.btnResultAreas.Text = StringDecoder.DecodeString("\u001B66z\u0008?)/6.z\u001B(?;)");
		this.btnResultAreas.UseMnemonic = false;
		this.btnResultAreas.WrapText = false;
		// 
		// popupMaster
		// 
		this.popupMaster.PopupControl = this.trResultAreas;
		// 
		// trResultAreas
		// 
		this.trResultAreas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.trResultAreas.Location = new System.Drawing.Point(8, 32);
		this.trResultAreas.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
		this.trResultAreas.Size = new System.Drawing.Size(272, 184);
		this.trResultAreas.TabIndex = 2;
		this.trResultAreas.Visible = false;
		// 
		// lblProjectsIn
		// 
		this.lblProjectsIn.AutoSize = true;
		this.lblProjectsIn.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblProjectsIn.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.lblProjectsIn.Location = new System.Drawing.Point(8, 0);
		this.lblProjectsIn.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0016;8?6");
		this.lblProjectsIn.Size = new System.Drawing.Size(79, 18);
		this.lblProjectsIn.TabIndex = 0;
		this.lblProjectsIn.Text = StringDecoder.DecodeString("|\u0008?)/6.z\u001B(?;`");
		this.lblProjectsIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// grdProjects
		// 
		this.grdProjects.SetAllowAdd(true);
		this.grdProjects.SetRecordFilterButton((string)null);
		this.grdProjects.Location = new System.Drawing.Point(232, 56);
		this.grdProjects.Name = StringDecoder.DecodeString("7\n(50?9.\u001D(3>");
		this.grdProjects.SetRecordFilterText((string)null);
		this.grdProjects.SetAllowUpdate(true);
		this.grdProjects.SetPromptColumn(StringDecoder.DecodeString("\n(35(3.#\u000E?\"."));
		this.grdProjects.ShowRowNumbers = true;
		this.grdProjects.Size = new System.Drawing.Size(320, 120);
		this.grdProjects.TabIndex = 0;
		this.grdProjects.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.HandleGridInitializeLayout);
		this.grdProjects.SetRecordCollection(this.dsProjectsStarter);
		// 
		// ddValueList
		// 
		this.ddValueList.DataSource = this.dsValueList;
		ultraGridColumn1.Header.VisiblePosition = 0;
		ultraGridColumn2.Header.VisiblePosition = 1;
		ultraGridBand1.Columns.AddRange(new object[] {
														 ultraGridColumn1,
														 ultraGridColumn2});
		this.ddValueList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
		this.ddValueList.DisplayMember = "";
		this.ddValueList.Font = new System.Drawing.Font("", 7.471698F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.ddValueList.Location = new System.Drawing.Point(144, 152);
		this.ddValueList.Name = StringDecoder.DecodeString("7\t.;./)\u00195>?\u001E(5*>5-4");
		this.ddValueList.TabIndex = 3;
		this.ddValueList.Text = "";
		this.ddValueList.ValueMember = "";
		this.ddValueList.Visible = false;
		// 
		// dsValueList
		// 
		this.dsValueList.Band.Columns.AddRange(new object[] {
																ultraDataColumn1,
																ultraDataColumn2});
		this.dsValueList.Rows.AddRange(new object[] {
														new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																															StringDecoder.DecodeString("\u00195>?"),
																															StringDecoder.DecodeString("\u0019"),
																															StringDecoder.DecodeString("\u001E?)9(3*.354"),
																															StringDecoder.DecodeString("\u001957*6?.?>")}),
														new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																															StringDecoder.DecodeString("\u00195>?"),
																															StringDecoder.DecodeString("\u001E"),
																															StringDecoder.DecodeString("\u001E?)9(3*.354"),
																															StringDecoder.DecodeString("\u001E?6?=;.?>")}),
														new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																															StringDecoder.DecodeString("\u00195>?"),
																															StringDecoder.DecodeString("\u0013\n"),
																															StringDecoder.DecodeString("\u001E?)9(3*.354"),
																															StringDecoder.DecodeString("\u00134z\n(5=(?))")}),
														new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																															StringDecoder.DecodeString("\u00195>?"),
																															StringDecoder.DecodeString("\u0014\t"),
																															StringDecoder.DecodeString("\u001E?)9(3*.354"),
																															StringDecoder.DecodeString("\u00145.z\t.;(.?>")}),
														new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																															StringDecoder.DecodeString("\u00195>?"),
																															StringDecoder.DecodeString("\n"),
																															StringDecoder.DecodeString("\u001E?)9(3*.354"),
																															StringDecoder.DecodeString("\n5).*54?>")}),
														new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																															StringDecoder.DecodeString("\u00195>?"),
																															StringDecoder.DecodeString("\t\u001E"),
																															StringDecoder.DecodeString("\u001E?)9(3*.354"),
																															"All"}),
														new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
																															StringDecoder.DecodeString("\u00195>?"),
																															StringDecoder.DecodeString("\r"),
																															StringDecoder.DecodeString("\u001E?)9(3*.354"),
																															StringDecoder.DecodeString("\r;3.34=")})});
		// 
		// ProjectGridForm
		// 
		this.Controls.Add(this.ddValueList);
		this.Controls.Add(this.grdProjects);
		this.Controls.Add(this.trResultAreas);
		this.Controls.Add(this.pnlInfo);
		this.Name = StringDecoder.DecodeString("\n(50?9.\u000C3?-");
		this.SetListCaption(StringDecoder.DecodeString("\n(50?9.)"));
		this.SetItemCaption(StringDecoder.DecodeString("\n(50?9."));
		this.Size = new System.Drawing.Size(616, 240);
		this.pnlInfo.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cmbResultArea)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.trResultAreas)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grdProjects)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ddValueList)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dsValueList)).EndInit();
		this.ResumeLayout(false);

	}

	#region Event Handlers

	/// <summary>
	/// The new flag is stored before ReapplyMasters runs, so the reapply sees the checkbox's
	/// current state.
	/// </summary>
	private void HandleChkResultAreasListCheckedChanged(object sender, System.EventArgs e)
	{
		ListMasters = this.chkResultAreasList.Checked;
		base.ReapplyMasters();
	}

	/// <summary>
	/// Attaches the hidden drop-down, with its seven fixed rows, as the value list of one column in
	/// band 0. If that column is absent, the layout is left as it is.
	/// </summary>
	private void HandleGridInitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
	{
		NoteItemView grid = (NoteItemView) sender;
		if (grid.DisplayLayout.Bands[0].Columns.Exists(StringDecoder.DecodeString("\u001B88(?,3;.?>\t.;./)\u000E?\".")))
		{
			grid.DisplayLayout.Bands[0].Columns[StringDecoder.DecodeString("\u001B88(?,3;.?>\t.;./)\u000E?\".")].ValueList = this.ddValueList;
		}
	}

	#endregion

	#endregion

	#region Member Variables

	/// <summary>
	/// Assigned once in the static constructor and used by every instance.
	/// </summary>
	private static readonly AttributeCommandHandler commandRouter;
	/// <summary>
	/// Owns popupMaster, which is constructed with this container.
	/// </summary>
	private System.ComponentModel.Container components;
	private System.Windows.Forms.Panel pnlInfo;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkResultAreasList;
	private ChartSelectorCombo cmbResultArea;
	private System.Windows.Forms.Label lblFrom;
	private MasterDropDownButton btnResultAreas;
	private Infragistics.Win.Misc.UltraPopupControlContainer popupMaster;
	private Infragistics.Win.UltraWinTree.UltraTree trResultAreas;
	private System.Windows.Forms.Label lblProjectsIn;
	private NoteItemView grdProjects;
	/// <summary>
	/// Hidden and bound to dsValueList, it serves only as a column value list.
	/// </summary>
	private Infragistics.Win.UltraWinGrid.UltraDropDown ddValueList;
	private Infragistics.Win.UltraWinDataSource.UltraDataSource dsValueList;

	#endregion
}
