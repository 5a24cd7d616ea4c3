using System;
using System.ComponentModel;
using System.Drawing;
using Dalriza.Achieve.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// Outline view of goals, projects and tasks
/// </summary>
public partial class TaskListView
{
	#region Fields

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel toolbarPanel;
	private UltraCheckEditor expandStateCheck;
	private UltraCheckEditor groupByCheck;
	private ChartSelectorCombo viewEditor;
	private System.Windows.Forms.Label viewLabel;
	private UltraCheckEditor sortStateCheck;
	private UltraCheckEditor filterStateCheck;
	private UltraCheckEditor completedFilterCheck;
	private UltraCheckEditor pinStateCheck;
	private NoteItemView outlineGrid;
	private UltraDropDown codeDropDown;
	private UltraDataSource codeDataSource;
	private System.Windows.Forms.ToolTip toolTip;

	private UltraGridRow lastActiveRow;

	private static AttributeCommandHandler viewDescriptor;

	#endregion

	#region Constructor

	static TaskListView()
	{
		viewDescriptor = new AttributeCommandHandler(typeof(TaskListView), null, ChildView.BaseRegistration);
	}

	#endregion

	#region Methods and Events

	#region Protected Methods and Events

	#region Utility Methods

    protected override void InitializeGridIconImages(NoteItemView grid)
    {
        MainForm2 mf = this.GetMainForm() as MainForm2;
        if (mf == null)
            return;

        if (this.mvGridIconImages == null && mf != null)
            this.mvGridIconImages = mf.GetImageList();

        this.AddRecordServerMessageImages(grid);

        //grid의 ImageList를 넣어준다.
        grid.SetImageValue(Project3.attachmentIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Attachment));
        grid.SetImageValue(Project3.recurrenceIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Recurrence));
        grid.SetImageValue(Project3.notesIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Notes));
        grid.SetImageValue(Project3.deferredIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Email));

        grid.SetImageValue(TaskRecord.attachmentIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Attachment));
        grid.SetImageValue(TaskRecord.recurrenceIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Recurrence));
        grid.SetImageValue(TaskRecord.notesIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Notes));
        grid.SetImageValue(TaskRecord.emailIconId, mf.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Email));
    }

	#endregion

	#endregion

	#region Private Methods and Events

	#region Designer

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
		UltraGridBand ultraGridBand1 = new UltraGridBand(StringDecoder.DecodeString(""), -1);
		UltraGridColumn ultraGridColumn1 = new UltraGridColumn(StringDecoder.DecodeString("\u00195>?"));
		UltraGridColumn ultraGridColumn2 = new UltraGridColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"));
		UltraDataColumn ultraDataColumn1 = new UltraDataColumn(StringDecoder.DecodeString("\u00195>?"));
		UltraDataColumn ultraDataColumn2 = new UltraDataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"));
		this.toolbarPanel = new System.Windows.Forms.Panel();
		this.expandStateCheck = new UltraCheckEditor();
		this.groupByCheck = new UltraCheckEditor();
		this.viewEditor = new ChartSelectorCombo();
		this.viewLabel = new System.Windows.Forms.Label();
		this.sortStateCheck = new UltraCheckEditor();
		this.filterStateCheck = new UltraCheckEditor();
		this.completedFilterCheck = new UltraCheckEditor();
		this.pinStateCheck = new UltraCheckEditor();
		this.outlineGrid = new NoteItemView();
		this.codeDropDown = new UltraDropDown();
		this.codeDataSource = new UltraDataSource(this.components);
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.toolbarPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.viewEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.outlineGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.codeDropDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.codeDataSource)).BeginInit();
		this.SuspendLayout();
		// 
		// toolbarPanel
		// 
		this.toolbarPanel.BackColor = System.Drawing.SystemColors.ControlDark;
		this.toolbarPanel.Controls.Add(this.expandStateCheck);
		this.toolbarPanel.Controls.Add(this.groupByCheck);
		this.toolbarPanel.Controls.Add(this.viewEditor);
		this.toolbarPanel.Controls.Add(this.viewLabel);
		this.toolbarPanel.Controls.Add(this.sortStateCheck);
		this.toolbarPanel.Controls.Add(this.filterStateCheck);
		this.toolbarPanel.Controls.Add(this.completedFilterCheck);
		this.toolbarPanel.Controls.Add(this.pinStateCheck);
		this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.toolbarPanel.Location = new System.Drawing.Point(0, 0);
		this.toolbarPanel.Name = StringDecoder.DecodeString("7\u000C3?-\t?6?9.5(\n;4?6");
		this.toolbarPanel.Size = new System.Drawing.Size(840, 32);
		this.toolbarPanel.TabIndex = 1;
		// 
		// expandStateCheck
		// 
		appearance1.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance1.ForeColor = System.Drawing.Color.White;
		this.expandStateCheck.Appearance = appearance1;
		this.expandStateCheck.Location = new System.Drawing.Point(320, 8);
		this.expandStateCheck.Name = StringDecoder.DecodeString("7\t25-\u0008?)/6.\u001B(?;)\u00185\"");
		this.expandStateCheck.Size = new System.Drawing.Size(56, 20);
		this.expandStateCheck.TabIndex = 3;
		this.expandStateCheck.Text = StringDecoder.DecodeString("|\u001B(?;)");
		this.toolTip.SetToolTip(this.expandStateCheck, StringDecoder.DecodeString(""));
		this.expandStateCheck.UseMnemonics = true;
		this.expandStateCheck.CheckedChanged += new System.EventHandler(this.OnExpandStateCheckedChanged);
		// 
		// groupByCheck
		// 
		appearance2.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance2.ForeColor = System.Drawing.Color.White;
		this.groupByCheck.Appearance = appearance2;
		this.groupByCheck.Checked = true;
		this.groupByCheck.CheckState = System.Windows.Forms.CheckState.Checked;
		this.groupByCheck.Location = new System.Drawing.Point(216, 8);
		this.groupByCheck.Name = StringDecoder.DecodeString("7\u001D(5/*\u0018#\u0019;.?=5(#\u00185\"");
		this.groupByCheck.Size = new System.Drawing.Size(96, 20);
		this.groupByCheck.TabIndex = 2;
		this.groupByCheck.Text = StringDecoder.DecodeString("\u0018#z|\u0019;.?=5(#");
		this.toolTip.SetToolTip(this.groupByCheck, StringDecoder.DecodeString(""));
		this.groupByCheck.UseMnemonics = true;
		this.groupByCheck.CheckedChanged += new System.EventHandler(this.OnGroupByCheckedChanged);
		// 
		// viewEditor
		// 
		this.viewEditor.SetSelectorMode(true);
		this.viewEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		this.viewEditor.Location = new System.Drawing.Point(48, 8);
		this.viewEditor.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
		this.viewEditor.Size = new System.Drawing.Size(160, 21);
		this.viewEditor.TabIndex = 1;
		// 
		// viewLabel
		// 
		this.viewLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold);
		this.viewLabel.ForeColor = System.Drawing.Color.White;
		this.viewLabel.Location = new System.Drawing.Point(8, 8);
		this.viewLabel.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
		this.viewLabel.Size = new System.Drawing.Size(48, 23);
		this.viewLabel.TabIndex = 0;
		this.viewLabel.Text = StringDecoder.DecodeString("|\u000C3?-`");
		this.viewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// sortStateCheck
		// 
		appearance3.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance3.ForeColor = System.Drawing.Color.White;
		this.sortStateCheck.Appearance = appearance3;
		this.sortStateCheck.Location = new System.Drawing.Point(456, 8);
		this.sortStateCheck.Name = StringDecoder.DecodeString("7\t25-\u000E;)1)\u00185\"");
		this.sortStateCheck.Size = new System.Drawing.Size(56, 20);
		this.sortStateCheck.TabIndex = 5;
		this.sortStateCheck.Text = StringDecoder.DecodeString("|\u000E;)1)");
		this.toolTip.SetToolTip(this.sortStateCheck, StringDecoder.DecodeString(""));
		this.sortStateCheck.UseMnemonics = true;
		this.sortStateCheck.CheckedChanged += new System.EventHandler(this.OnSortStateCheckedChanged);
		// 
		// filterStateCheck
		// 
		appearance4.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance4.ForeColor = System.Drawing.Color.White;
		this.filterStateCheck.Appearance = appearance4;
		this.filterStateCheck.Location = new System.Drawing.Point(384, 8);
		this.filterStateCheck.Name = StringDecoder.DecodeString("7\t25-\u001D5;6)\u00185\"");
		this.filterStateCheck.Size = new System.Drawing.Size(64, 20);
		this.filterStateCheck.TabIndex = 4;
		this.filterStateCheck.Text = StringDecoder.DecodeString("\u001D5;|6)");
		this.toolTip.SetToolTip(this.filterStateCheck, StringDecoder.DecodeString(""));
		this.filterStateCheck.UseMnemonics = true;
		this.filterStateCheck.CheckedChanged += new System.EventHandler(this.OnFilterStateCheckedChanged);
		// 
		// completedFilterCheck
		// 
		appearance5.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance5.ForeColor = System.Drawing.Color.White;
		this.completedFilterCheck.Appearance = appearance5;
		this.completedFilterCheck.Location = new System.Drawing.Point(520, 8);
		this.completedFilterCheck.Name = StringDecoder.DecodeString("7\u001546#\u0014?\".\u001B9.354)\u00185\"");
		this.completedFilterCheck.TabIndex = 6;
		this.completedFilterCheck.Text = StringDecoder.DecodeString("");
		this.toolTip.SetToolTip(this.completedFilterCheck, StringDecoder.DecodeString(""));
		this.completedFilterCheck.UseMnemonics = true;
		this.completedFilterCheck.CheckedChanged += new System.EventHandler(this.OnCompletedFilterCheckedChanged);
		// 
		// pinStateCheck
		// 
		appearance6.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance6.ForeColor = System.Drawing.Color.White;
		this.pinStateCheck.Appearance = appearance6;
		this.pinStateCheck.Location = new System.Drawing.Point(648, 8);
		this.pinStateCheck.Name = StringDecoder.DecodeString("7\t25-\u001E?<?((?>\u00185\"");
		this.pinStateCheck.Size = new System.Drawing.Size(72, 20);
		this.pinStateCheck.TabIndex = 7;
		this.pinStateCheck.Text = StringDecoder.DecodeString("|\u001E?<?((?>");
		this.toolTip.SetToolTip(this.pinStateCheck, StringDecoder.DecodeString(""));
		this.pinStateCheck.UseMnemonics = true;
		this.pinStateCheck.CheckedChanged += new System.EventHandler(this.OnPinStateCheckedChanged);
		// 
		// outlineGrid
		// 
		this.outlineGrid.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
		this.outlineGrid.SetOutlineMode(true);
		this.outlineGrid.IsRecordMode(true);
		this.outlineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.outlineGrid.ShowGridHelpToolTip((string)null);
		this.outlineGrid.Location = new System.Drawing.Point(0, 32);
		this.outlineGrid.Name = StringDecoder.DecodeString("7\u0015/.634?\u001D(3>");
		this.outlineGrid.ShowCaptionGridHelpToolTip((string)null);
		this.outlineGrid.SetAllowDragDrop(true);
		this.outlineGrid.SetShowSummaries(false);
		this.outlineGrid.SetLinkMode(false);
		this.outlineGrid.Size = new System.Drawing.Size(840, 200);
		this.outlineGrid.SyncWithCurrencyManager = false;
		this.outlineGrid.TabIndex = 0;
		this.outlineGrid.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.OnGridBeforeRowDeactivate);
		this.outlineGrid.InitializeLayout += new InitializeLayoutEventHandler(this.OnGridInitializeLayout);
		this.outlineGrid.ClickCellButton += new CellEventHandler(this.OnGridClickCellButton);
		this.outlineGrid.Click += new System.EventHandler(this.OnGridClick);
		this.outlineGrid.BeforeRowActivate += new RowEventHandler(this.OnGridBeforeRowActivate);
		// 
		// codeDropDown
		// 
		this.codeDropDown.DataSource = this.codeDataSource;
		ultraGridColumn1.Header.VisiblePosition = 0;
		ultraGridColumn2.Header.VisiblePosition = 1;
		ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2});
		this.codeDropDown.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
		this.codeDropDown.Font = new System.Drawing.Font(StringDecoder.DecodeString(""), 7.471698F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.codeDropDown.Location = new System.Drawing.Point(136, 120);
		this.codeDropDown.MaxDropDownItems = 10;
		this.codeDropDown.Name = StringDecoder.DecodeString("7\t.;./)\u00195>?\u001E(5*>5-4");
		this.codeDropDown.TabIndex = 3;
		this.codeDropDown.Text = StringDecoder.DecodeString("");
		this.codeDropDown.Visible = false;
		// 
		// codeDataSource
		// 
		this.codeDataSource.Band.Columns.AddRange(new object[] {
			ultraDataColumn1,
			ultraDataColumn2});
		this.codeDataSource.Rows.AddRange(new object[] {
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\u0019"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\u001957*6?.?>")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\u00194"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\u0019;49?66?>")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\u001E"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\u001E?6?=;.?>")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\u0013\n"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\u00134z\n(5=(?))")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\u0014\t"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\u00145.z\t.;(.?>")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\n"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\n5).*54?>")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\n\u0008"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\n(5*5)?>")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\t\u001E"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("")}),
			new UltraDataRow(new object[] {
				StringDecoder.DecodeString("\u00195>?"), StringDecoder.DecodeString("\r"),
				StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\r;3.34=")})});
		// 
		// TaskListView
		// 
		this.Controls.Add(this.codeDropDown);
		this.Controls.Add(this.outlineGrid);
		this.Controls.Add(this.toolbarPanel);
		this.Name = StringDecoder.DecodeString("\u0017;).?(\u0015/.634?\u000C3?-");
		this.Size = new System.Drawing.Size(840, 232);
		this.toolbarPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.viewEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.outlineGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.codeDropDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.codeDataSource)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion

	#region Event Handlers

	private void OnGridInitializeLayout(object sender, InitializeLayoutEventArgs e)
	{
		NoteItemView grid = (NoteItemView)sender;
		string codeColumnKey = StringDecoder.DecodeString("\u001B88(?,3;.?>\t.;./)\u000E?\".");
		if (grid.DisplayLayout.Bands[0].Columns.Exists(codeColumnKey))
			grid.DisplayLayout.Bands[0].Columns[codeColumnKey].ValueList = this.codeDropDown;

		this.AddRecordServerMessageImages(this.Grid);
	}

	private void OnGroupByCheckedChanged(object sender, EventArgs e)
	{
		this.ApplyGroupByView();
		this.Grid.Focus();
	}

	private void OnExpandStateCheckedChanged(object sender, EventArgs e)
	{
		this.SetExpandState(!this.expandStateCheck.Checked);
		this.Grid.Focus();
	}

	private void OnSortStateCheckedChanged(object sender, EventArgs e)
	{
		this.SetSortState(!this.sortStateCheck.Checked);
		this.Grid.Focus();
	}

	private void OnOutlineChanged(object sender, OutlineChangedEventArgs e)
	{
		ShowGridHelpTips();
	}

	private void OnFilterStateCheckedChanged(object sender, EventArgs e)
	{
		this.SetFilterState(!this.filterStateCheck.Checked);
		this.Grid.Focus();
	}

	private void OnCompletedFilterCheckedChanged(object sender, EventArgs e)
	{
		this.SetCompletedFilter(this.completedFilterCheck.Checked);
		this.Grid.Focus();
	}

	private void OnGridClickCellButton(object sender, CellEventArgs e)
	{
		if (e.Cell == null || this.lastActiveRow == null)
			return;

		UltraGridColumn column = e.Cell.Column;
		if (column == null)
			return;

		ColumnInfo columnInfo = column.Tag as ColumnInfo;
		if (columnInfo == null || columnInfo.GetKey() != StringDecoder.DecodeString("\n(?>?9?))5()"))
			return;

		UltraGridRow row = e.Cell.Row;
		if (row == null)
			return;

		InformationRecord successor = this.Grid.GetRowRecord(this.lastActiveRow) as InformationRecord;
		InformationRecord predecessor = this.Grid.GetRowRecord(row) as InformationRecord;
		try
		{
			this.LinkPredecessor(successor, predecessor);
		}
		catch(UserMessageException ex)
		{
			SyncItemRecord.ShowMessage(ex.GetUserMessage(), StringDecoder.DecodeString(""), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
		}

		e.Cell.Refresh();

		if (successor != null)
		{
			this.Grid.SelectRecord(successor);
			if (this.Grid.ActiveRow != null)
				this.Grid.ActiveCell = this.Grid.ActiveRow.Cells[column];
		}
	}

	private void OnGridBeforeRowDeactivate(object sender, CancelEventArgs e)
	{
		this.lastActiveRow = this.Grid.ActiveRow;
	}

	private void OnGridBeforeRowActivate(object sender, RowEventArgs e)
	{
	}

	private void OnGridClick(object sender, EventArgs e)
	{
		this.lastActiveRow = this.Grid.ActiveRow;
	}

	private void OnResourcesChanged(object sender, ResultAreaForm2 e)
	{
		InitializeCustomAutoCompleteValues();
	}

	private void OnPinStateCheckedChanged(object sender, EventArgs e)
	{
		this.SetPinState(!this.pinStateCheck.Checked);
		this.Grid.Focus();
	}

	#endregion

	#region Utility Methods

    private void AddRecordServerMessageImages(NoteItemView grid)
    {
        #region RecordServerMessageValuelist

        if (this.mvGridIconImages != null)
        {
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            string iconKey = StringDecoder.DecodeString("\u0013954");
            if (band != null && band.Columns.Exists(iconKey))
            {
                UltraGridColumn FlagColumn = band.Columns[iconKey];

                //valuelist
                ValueList valueList = null;
                string valueListKey = StringDecoder.DecodeString("\u0013954\u000C;6/?\u00163).");

                if (!grid.DisplayLayout.ValueLists.Exists(valueListKey))
                {
                    valueList = grid.DisplayLayout.ValueLists.Add(valueListKey);

                    valueList.ValueListItems.Add(0, "");
                    valueList.ValueListItems[0].Appearance.Image = this.mvGridIconImages.Images[0];
                    valueList.ValueListItems[0].Appearance.ForeColor = Color.White;

                    valueList.ValueListItems.Add(1, StringDecoder.DecodeString("zzz\n(50?9."));
                    valueList.ValueListItems[1].Appearance.Image = this.mvGridIconImages.Images[1];
                    valueList.ValueListItems[1].Appearance.ForeColor = Color.White;

                    valueList.ValueListItems.Add(2, "");
                    valueList.ValueListItems[2].Appearance.Image = this.mvGridIconImages.Images[2];
                    valueList.ValueListItems[2].Appearance.ForeColor = Color.White;

                    valueList.ValueListItems.Add(3, "");
                    valueList.ValueListItems[3].Appearance.Image = this.mvGridIconImages.Images[3];
                    valueList.ValueListItems[3].Appearance.ForeColor = Color.White;

                    valueList.ValueListItems.Add(4, "");
                    valueList.ValueListItems[4].Appearance.Image = this.mvGridIconImages.Images[4];
                    valueList.ValueListItems[4].Appearance.ForeColor = Color.White;
                }
                else
                {
                    valueList = grid.DisplayLayout.ValueLists[valueListKey];
                }

                if (FlagColumn.ValueList != valueList)
                {
                    FlagColumn.ValueList = valueList;
                    FlagColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                }
            }
        #endregion
        }
    }
    #endregion
    #endregion

    #endregion
}
