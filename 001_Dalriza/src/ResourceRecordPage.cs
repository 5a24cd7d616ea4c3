/*
 * Shows a read-only list of items gathered from the session's current person in a grid, along with
 * detail boxes for the row the user picks. The constructor builds a customizable, sortable set of
 * column definitions. LoadData collects the items and restores the two show checkboxes from the
 * user profile, but only on a forced load. It then either loads the item list or refreshes the
 * current item. SaveData writes the checkbox states back and commits the grid, and changes to
 * either checkbox re-run SelectedResourceChanged once loading has finished.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

public class ResourceRecordPage : TimesheetForm.WeekPage
{
    #region Controls

    private System.Windows.Forms.Label headerLabel;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.TextBox nameBox;
    private System.Windows.Forms.Label idLabel;
    private System.Windows.Forms.TextBox idBox;
    private System.Windows.Forms.Label descriptionLabel;
    private TrackingRecord descriptionBox;
    private NoteItemView resourceGrid;
    private System.Windows.Forms.Label targetDateLabel;
    private System.Windows.Forms.Label endDateLabel;
    private System.Windows.Forms.Label targetLabel;
    private System.Windows.Forms.TextBox targetStartBox;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor statusBox;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor targetEndBox;
    private UltraButton nextButton;
    private System.Windows.Forms.TextBox summaryBox;
    private UltraCheckEditor ShowActiveCheck;
    private UltraCheckEditor ShowInactiveCheck;
    private IContainer components;
    /// <summary>
    /// Rebuilt only on a forced load; a later non-forced load reuses the same list when it hands
    /// items to SetItems.
    /// </summary>
    private ArrayList selectedItems;
    private ArrayList sessionState;
    /// <summary>
    /// Receives the column definitions built in the constructor.
    /// </summary>
    private FormattedTextPanel columnSet;
    #endregion
    #region Constructors
    public ResourceRecordPage()
    {
        components = null;
        sessionState = new ArrayList();
        InitializeComponent();
        #region Columns


        // Each entry below follows one pattern: a Guid, a decoded key and three numeric values go
        // to ResultAreasPage, then a header caption and a tag name are set, and the entry is
        // added, so columns keep this order.
        FormattedTextPanel columns = new FormattedTextPanel("", 0L);
        ResultAreasPage dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString(";c9njoohwh;c8wnhc?wb;mcwickjl?9ck;o;")), StringDecoder.DecodeString("\u001B88(?,3;.?>\t.;./)\u000E?\"."), 5d, 7d, 5d);
        // Only this first entry is given a DataType.
        dataColumnResult.DataType = typeof(Dalriza.Achieve.PTA.TaskChooser.AbbreviatedStateEnum);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\t.;.?");
        dataColumnResult.TagName = "Result Area";
        columns.Add(dataColumnResult);


        dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString("lihj?lnjw<c?lwnjomwc<8hwmm?ok>?l<m;j")), StringDecoder.DecodeString("\n(35(3.#\u000E?\"."), 5d, 7d, 5d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\n(35(3.#");
        dataColumnResult.TagName = "Missionary";
        // This entry and the last one start hidden (DefaultHidden) while the others start visible.
        dataColumnResult.DefaultHidden = true;
        columns.Add(dataColumnResult);


        dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString("8cinnb?<w9o<nwn;><wblokwio;n8<nomimk")), StringDecoder.DecodeString("\n(50?9.\u0014;7?"), 25d, -1d, 25d);
        // Caption and tag here are plain literals rather than decoded strings.
        dataColumnResult.HeaderCaption = "Form Type";
        dataColumnResult.TagName = "Form Type";
        columns.Add(dataColumnResult);


        dataColumnResult = new ResultAreasPage(new Guid(""), StringDecoder.DecodeString("\u000E;)1\u00195/4.\u000E?\"."), 7d, 10d, 7d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\u000E;)1)");
        dataColumnResult.TagName = "Statement No.";
        columns.Add(dataColumnResult);


        dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString("i>b>9ho<w8j><wn8biwbii>wl>8ohck;hnj8")), StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000E?\"."), 8d, 10d, 8d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\u001F<<5(.z\u0016?<.");
        dataColumnResult.TagName = "Statement No. Updated";
        columns.Add(dataColumnResult);


        dataColumnResult = new ResultAreasPage(new Guid(""), StringDecoder.DecodeString("\u000E37?\u00195773.7?4.\u000E?\"."), 11d, 11d, 11d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\u000E37?z\u00195773.?>");
        dataColumnResult.TagName = "Status";
        columns.Add(dataColumnResult);

        dataColumnResult = new ResultAreasPage(new Guid("49677211-1D3D-4DF3-BEE0-12FE45556AAD"), StringDecoder.DecodeString("\n?(9?4.;=?\u000E?\"."), 5d, 7d, 7d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\u000E37?z\u007F");
        dataColumnResult.TagName = "Statement";
        columns.Add(dataColumnResult);



        dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString("il89<;bcwn>jhwnm;cw8nl<wibcm8j;89koh")), StringDecoder.DecodeString("\u001E?;>634?"), 10d, 12d, 10d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\u001E?;>634?");
        dataColumnResult.TagName = "Requirement No.";
        columns.Add(dataColumnResult);



        dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString("h>ob;h9?w>lnown?ilwbl<kwkm>;j<iil8>i")), StringDecoder.DecodeString("\u0013)\u0017\u000C\n"), 10d, 10d, 10d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\u001C59/)u\u0017\u000C\n");
        dataColumnResult.TagName = "Requirement";
        columns.Add(dataColumnResult);


        dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString("n>9k<i?cw9cojwn;cjw8>onw<9;ki9hcic>c")), StringDecoder.DecodeString("\t92?>/6?\t.;./)"), 8d, 12d, 12d);
        dataColumnResult.HeaderCaption = StringDecoder.DecodeString("\t.;./)");
        dataColumnResult.TagName = "Est. Effort";
        columns.Add(dataColumnResult);


        dataColumnResult = new ResultAreasPage(new Guid(StringDecoder.DecodeString("\u001Fcjh\u001C\u0019ikw\u001Cc\u0018lwnho>w\u001Bjniwb\u0019bb\u001E\u0018klij\u001Bi")), StringDecoder.DecodeString("\u0016\u001B\n\n(35(3.#\u000E?\"."), 5d, 7d, 5d);
        // This entry has an empty caption and tag name and starts hidden.
        dataColumnResult.HeaderCaption = "";
        dataColumnResult.TagName = "";
        dataColumnResult.DefaultHidden = true;
        columns.Add(dataColumnResult);

        #endregion
        // Customizing and sorting are switched on once every entry has been added, and only then
        // is the panel stored.
        columns.AllowCustomize = true;
        columns.AllowSort = true;
        columnSet = columns;
    }
    #endregion
    #region Events
    /// <summary>
    /// When the page is entered, focus moves to the grid unless the grid or one of its child
    /// controls already holds it, so a cell editor in use keeps focus.
    /// </summary>
    protected override void OnEnter(System.EventArgs e)
    {
        base.OnEnter(e);
        if (!this.resourceGrid.ContainsFocus)
        {
            resourceGrid.Focus();
        }
    }
    #endregion
    #region RecordListAndDetailsControl
    protected override void InitializeControls()
    {
        base.InitializeControls();
        // Registered after base initialization so the base class can treat resourceGrid as this
        // page's record grid.
        this.RegisterRecordGrid(this.resourceGrid);
    }

    /// <summary>
    /// On a forced load the item list and checkbox states are rebuilt before the item is chosen.
    /// Without a current item the collected list becomes the item set at index 0; otherwise the
    /// current item is refreshed.
    /// </summary>
    protected override void LoadData(bool pForceLoad)
    {
        base.LoadData(pForceLoad);
        this.CheckForRecordContext();
        if (pForceLoad)
        {
            // A new list is created, so items from an earlier load are not carried into this one.
            selectedItems = new System.Collections.ArrayList();
            PersonRecord filter = this.Session.GetCurrentPerson();
            filter.CollectResources(selectedItems);

            // Setting Checked raises CheckedChanged; those handlers do nothing while Loading is
            // true.
            this.ShowActiveCheck.Checked = this.Session.UserProfileData.TaskChooserData.ShowActive;
            this.ShowInactiveCheck.Checked = this.Session.UserProfileData.TaskChooserData.ShowInactive;

        }
        if (((FormHost)this).CurrentItem == null)
        {
            SetItems(new EntryCollectionBase(selectedItems));
            CurrentItemNumber = 0;
        }
        else
        {
            SelectedResourceChanged();
        }
    }
    protected override void SaveData()
    {
        base.SaveData();
        // Profile values are written here, so checkbox changes persist only when SaveData runs.
        this.Session.UserProfileData.TaskChooserData.ShowActive = this.ShowActiveCheck.Checked;
        this.Session.UserProfileData.TaskChooserData.ShowInactive = this.ShowInactiveCheck.Checked;

        // Commits pending grid edits after the base save and profile writes.
        this.resourceGrid.UpdateData();
    }
    protected override bool ValidateData()
    {
        if (!base.ValidateData())
            return false;
        return true;
    }
    protected override void UpdateItemInfo()
    {
        base.UpdateItemInfo();
        // Runs after the base refresh so the details follow the newly current item.
        SelectedResourceChanged();
    }
    protected override void Dispose(bool i_Disposing)
    {
        // Components are disposed only on an explicit dispose, not from a finalizer.
        if (i_Disposing && null != components)
        {
            components.Dispose();
        }
        base.Dispose(i_Disposing);
    }

    /// <summary>
    /// Only resourceGrid rows holding a ScheduleTask with a Project are recolored: that one cell's
    /// text takes the project's status color. Other rows and grids keep the base appearance, and
    /// the Exists check skips rows without that column.
    /// </summary>
    protected override void UpdateRowCellAppearance(NoteItemView list, NoteItemView.GridRowArgs appHolder)
    {
        base.UpdateRowCellAppearance(list, appHolder);
        if (list == this.resourceGrid)
        {
            ScheduleTask task = appHolder.ListObject as ScheduleTask;
            if (task != null && task.Project != null)
            {
                if (appHolder.Row.Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)")))
                {
                    appHolder.Row.Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)")].Appearance.ForeColor = ProjectRecord.GetStatusColor(task.Project.Status, this.Session);
                }
            }
        }
    }
    protected override string ToolbarItemName
    {
        get
        {
            // The toolbar name is a decoded template filled with one decoded argument by
            // TextFormatter.
            return TextFormatter.Format(StringDecoder.DecodeString("\r\n\0\u0005\u0008?)5/(9?\u0013.?7\u0014;7?"), StringDecoder.DecodeString("\u0008?)5/(9?"));
        }
    }
    #endregion
    #region Designer Section
    /// <summary>
    /// Lays out the page at 736 by 480. The show-active box starts checked here, but a forced load
    /// overwrites it from the profile.
    /// </summary>
    private void InitializeComponent()
    {
        this.headerLabel = new System.Windows.Forms.Label();
        this.nameLabel = new System.Windows.Forms.Label();
        this.nameBox = new System.Windows.Forms.TextBox();
        this.idLabel = new System.Windows.Forms.Label();
        this.idBox = new System.Windows.Forms.TextBox();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.descriptionBox = new TrackingRecord();
        this.resourceGrid = new NoteItemView();
        this.targetDateLabel = new System.Windows.Forms.Label();
        this.endDateLabel = new System.Windows.Forms.Label();
        this.targetLabel = new System.Windows.Forms.Label();
        this.targetStartBox = new System.Windows.Forms.TextBox();
        this.statusBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.targetEndBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.nextButton = new Infragistics.Win.Misc.UltraButton();
        this.summaryBox = new System.Windows.Forms.TextBox();
        this.ShowActiveCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.ShowInactiveCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resourceGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetEndBox)).BeginInit();
        this.SuspendLayout();
        // 
        // headerLabel
        // 
        this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));


        this.headerLabel.Location = new System.Drawing.Point(8, 8);
        this.headerLabel.Name = "label1";
        this.headerLabel.Size = new System.Drawing.Size(720, 23);
        StatusBarHelper.SetStatusBarText(this.headerLabel, "");
        this.headerLabel.TabIndex = 0;
        this.headerLabel.Text = "";
        // 
        // nameLabel
        // 
        this.nameLabel.Location = new System.Drawing.Point(8, 32);
        this.nameLabel.Name = "label2";
        this.nameLabel.Size = new System.Drawing.Size(64, 23);
        StatusBarHelper.SetStatusBarText(this.nameLabel, "");
        this.nameLabel.TabIndex = 1;
        this.nameLabel.Text = StringDecoder.DecodeString("\u0008?)5/(9?`");
        this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // nameBox
        // 
        this.nameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));

        this.nameBox.Location = new System.Drawing.Point(88, 32);
        this.nameBox.Name = StringDecoder.DecodeString("7\u0008?)5/(9?\u001F>3.5(");
        this.nameBox.ReadOnly = true;
        this.nameBox.Size = new System.Drawing.Size(360, 20);
        StatusBarHelper.SetStatusBarText(this.nameBox, "");
        this.nameBox.TabIndex = 2;
        this.nameBox.TabStop = false;
        this.nameBox.Text = "";
        // 
        // idLabel
        // 
        this.idLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.idLabel.Location = new System.Drawing.Point(456, 32);
        this.idLabel.Name = "label3";
        this.idLabel.Size = new System.Drawing.Size(88, 23);
        StatusBarHelper.SetStatusBarText(this.idLabel, "");
        this.idLabel.TabIndex = 7;
        this.idLabel.Text = "Forecast Start";
        this.idLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // idBox
        // 
        this.idBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.idBox.Location = new System.Drawing.Point(544, 32);
        this.idBox.Name = StringDecoder.DecodeString("7\u001B,;36;86?\u000E37?\u001F>3.5(");
        this.idBox.ReadOnly = true;
        this.idBox.Size = new System.Drawing.Size(184, 20);
        StatusBarHelper.SetStatusBarText(this.idBox, "");
        this.idBox.TabIndex = 8;
        this.idBox.TabStop = false;
        this.idBox.Text = "";
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.Location = new System.Drawing.Point(8, 56);
        this.descriptionLabel.Name = "label4";
        StatusBarHelper.SetStatusBarText(this.descriptionLabel, "");
        this.descriptionLabel.TabIndex = 9;
        this.descriptionLabel.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
        // 
        // descriptionBox
        // 
        this.descriptionBox.AcceptsReturn = true;
        this.descriptionBox.AlwaysInEditMode = true;
        this.descriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.descriptionBox.Location = new System.Drawing.Point(8, 72);
        this.descriptionBox.Multiline = true;
        this.descriptionBox.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
        this.descriptionBox.ReadOnly = true;
        this.descriptionBox.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.descriptionBox.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        this.descriptionBox.Size = new System.Drawing.Size(720, 24);
        StatusBarHelper.SetStatusBarText(this.descriptionBox, "");
        this.descriptionBox.TabIndex = 10;
        this.descriptionBox.TabStop = false;
        // 
        // resourceGrid
        // 
        this.resourceGrid.AllowAddRows = false;
        this.resourceGrid.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
        this.resourceGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.resourceGrid.AutoFitColumns = true;
        this.resourceGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.resourceGrid.LayoutFile = null;
        this.resourceGrid.Location = new System.Drawing.Point(8, 152);
        this.resourceGrid.Name = StringDecoder.DecodeString("7\n(50?9.\u001B))3=47?4.\u001D(3>");
        this.resourceGrid.PersistenceKey = null;
        this.resourceGrid.SaveLayout = true;
        this.resourceGrid.ShowAddButton = false;
        this.resourceGrid.ShowDeleteButton = false;
        this.resourceGrid.ShowFilterRow = true;
        this.resourceGrid.Size = new System.Drawing.Size(720, 288);
        StatusBarHelper.SetStatusBarText(this.resourceGrid, "");
        this.resourceGrid.SyncWithCurrencyManager = false;
        this.resourceGrid.TabIndex = 11;
        this.resourceGrid.Text = "";
        this.resourceGrid.AfterRowActivate += new System.EventHandler(this.resourceGrid_AfterRowActivate);
        // 
        // targetDateLabel
        // 
        this.targetDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.targetDateLabel.Location = new System.Drawing.Point(432, 448);
        this.targetDateLabel.Name = "label5";
        this.targetDateLabel.Size = new System.Drawing.Size(56, 23);
        StatusBarHelper.SetStatusBarText(this.targetDateLabel, "");
        this.targetDateLabel.TabIndex = 15;
        this.targetDateLabel.Text = StringDecoder.DecodeString("\u000E37?z\u0016?<.`");
        this.targetDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // endDateLabel
        // 
        this.endDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.endDateLabel.Location = new System.Drawing.Point(592, 448);
        this.endDateLabel.Name = "label7";
        this.endDateLabel.Size = new System.Drawing.Size(40, 23);
        StatusBarHelper.SetStatusBarText(this.endDateLabel, "");
        this.endDateLabel.TabIndex = 17;
        this.endDateLabel.Text = StringDecoder.DecodeString("\u007Fz6?<.`");
        this.endDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // targetLabel
        // 
        this.targetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.targetLabel.Location = new System.Drawing.Point(240, 448);
        this.targetLabel.Name = "label6";
        StatusBarHelper.SetStatusBarText(this.targetLabel, "");
        this.targetLabel.TabIndex = 13;
        this.targetLabel.Text = "Earliest Start ";
        this.targetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // targetStartBox
        // 
        this.targetStartBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.targetStartBox.Location = new System.Drawing.Point(328, 448);
        this.targetStartBox.Name = StringDecoder.DecodeString("7\u000E5.;6\u00195773..?>\u001F>3.5(");
        this.targetStartBox.ReadOnly = true;
        StatusBarHelper.SetStatusBarText(this.targetStartBox, "");
        this.targetStartBox.TabIndex = 14;
        this.targetStartBox.TabStop = false;
        this.targetStartBox.Text = "";
        // 
        // statusBox
        // 
        this.statusBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.statusBox.Location = new System.Drawing.Point(488, 448);
        this.statusBox.Name = StringDecoder.DecodeString("7\u000E37?\u0016?<.\u001F>3.5(");
        this.statusBox.ReadOnly = true;
        this.statusBox.Size = new System.Drawing.Size(96, 21);
        StatusBarHelper.SetStatusBarText(this.statusBox, "");
        this.statusBox.TabIndex = 16;
        this.statusBox.TabStop = false;
        // 
        // targetEndBox
        // 
        this.targetEndBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.targetEndBox.Location = new System.Drawing.Point(632, 448);
        this.targetEndBox.Name = StringDecoder.DecodeString("7\n?(9?4.\u0016?<.\u001F>3.5(");
        this.targetEndBox.ReadOnly = true;
        this.targetEndBox.Size = new System.Drawing.Size(96, 21);
        StatusBarHelper.SetStatusBarText(this.targetEndBox, "");
        this.targetEndBox.TabIndex = 18;
        this.targetEndBox.TabStop = false;
        // 
        // nextButton
        // 
        this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.nextButton.Location = new System.Drawing.Point(8, 448);
        this.nextButton.Name = StringDecoder.DecodeString("7\u0014?\".\u0008?)5/(9?\u0018/..54");
        this.nextButton.Size = new System.Drawing.Size(104, 23);
        StatusBarHelper.SetStatusBarText(this.nextButton, "");
        this.nextButton.TabIndex = 12;
        this.nextButton.Text = StringDecoder.DecodeString("\u0014?\".z|\u0008?)5/(9?");
        this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
        // 
        // summaryBox
        // 
        this.summaryBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.summaryBox.Location = new System.Drawing.Point(8, 128);
        this.summaryBox.Name = StringDecoder.DecodeString("7\n(50?9.\u001C/66\n;.2\u001F>3.5(");
        this.summaryBox.ReadOnly = true;
        this.summaryBox.Size = new System.Drawing.Size(720, 20);
        StatusBarHelper.SetStatusBarText(this.summaryBox, "");
        this.summaryBox.TabIndex = 19;
        this.summaryBox.TabStop = false;
        this.summaryBox.Text = "";
        // 
        // ShowActiveCheck
        // 
        this.ShowActiveCheck.Checked = true;
        this.ShowActiveCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ShowActiveCheck.Location = new System.Drawing.Point(8, 104);
        this.ShowActiveCheck.Name = StringDecoder.DecodeString("7\u001546#\t25-\u0016?;<\n(50?9.)\u00185\"");
        this.ShowActiveCheck.Size = new System.Drawing.Size(232, 20);
        StatusBarHelper.SetStatusBarText(this.ShowActiveCheck, "");
        this.ShowActiveCheck.TabIndex = 20;
        this.ShowActiveCheck.Text = "";
        this.ShowActiveCheck.UseMnemonics = true;
        this.ShowActiveCheck.CheckedChanged += new System.EventHandler(this.ShowActiveCheck_CheckedChanged);
        // 
        // ShowInactiveCheck
        // 
        this.ShowInactiveCheck.Location = new System.Drawing.Point(256, 104);
        this.ShowInactiveCheck.Name = StringDecoder.DecodeString("7\u00123>?\n(50?9.)\r3.2\u001C/./(?\t.;(.\u001E;.?)\u00185\"");
        this.ShowInactiveCheck.Size = new System.Drawing.Size(312, 20);
        StatusBarHelper.SetStatusBarText(this.ShowInactiveCheck, "");
        this.ShowInactiveCheck.TabIndex = 21;
        this.ShowInactiveCheck.Text = "";
        this.ShowInactiveCheck.UseMnemonics = true;
        this.ShowInactiveCheck.CheckedChanged += new System.EventHandler(this.ShowInactiveCheck_CheckedChanged);
        // 
        // ResourceRecordPage
        // 
        this.Controls.Add(this.ShowInactiveCheck);
        this.Controls.Add(this.ShowActiveCheck);
        this.Controls.Add(this.summaryBox);
        this.Controls.Add(this.nextButton);
        this.Controls.Add(this.targetEndBox);
        this.Controls.Add(this.statusBox);
        this.Controls.Add(this.targetStartBox);
        this.Controls.Add(this.targetLabel);
        this.Controls.Add(this.endDateLabel);
        this.Controls.Add(this.targetDateLabel);
        this.Controls.Add(this.resourceGrid);
        this.Controls.Add(this.descriptionBox);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.idBox);
        this.Controls.Add(this.idLabel);
        this.Controls.Add(this.nameBox);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.headerLabel);
        this.Name = StringDecoder.DecodeString("\r\n\0\u0008?)5/(9?\n(50?9.\u00195773.7?4.\n;=?");
        this.Size = new System.Drawing.Size(736, 480);
        StatusBarHelper.SetStatusBarText(this, "");
        ((System.ComponentModel.ISupportInitialize)(this.descriptionBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resourceGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.targetEndBox)).EndInit();
        this.ResumeLayout(false);

    }
    private void nextButton_Click(object sender, System.EventArgs e)
    {
        // Moves to the next item via the base NextItem.
        NextItem();
    }

    /// <summary>
    /// Fills the summary only when the active row is a ScheduleTask whose Project is valid. It
    /// shows "description: date" with the target start as a short date if one is set, otherwise the
    /// description alone. Any other row leaves the earlier summary text unchanged.
    /// </summary>
    private void resourceGrid_AfterRowActivate(object sender, System.EventArgs e)
    {
        ScheduleTask selectedTask = this.resourceGrid.GetActiveItem(false) as ScheduleTask;

        if (selectedTask != null && selectedTask.Project != null && selectedTask.Project.IsValid)
        {
            if (selectedTask.Project.HasTargetStartDate)
                this.summaryBox.Text = String.Format("{0}: {1}", selectedTask.Project.GetDescription(false, true), selectedTask.Project.TargetStartDate.ToShortDateString());
            else
                this.summaryBox.Text = selectedTask.Project.GetDescription(false, true);
        }
    }

    private void ShowActiveCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        // Skipped during loading so that restoring profile values does not trigger a refresh.
        if (!this.Loading)
            SelectedResourceChanged();
    }

    private void ShowInactiveCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        // Same guard as the show-active handler.
        if (!this.Loading)
            SelectedResourceChanged();
    }
    #endregion
}
