/*
 * Edits result areas through two grids (areas and their measures) plus detail editors for the
 * current area. The constructor nests two SpringLayouts: left and right panels inside topPanel,
 * then topPanel and bottomLabel inside bottomPanel. A forced load registers the result-area table,
 * binds fresh collections to both grids and applies stored layouts. Mission-statement and
 * completion edits are written to the current area as they happen and again on save.
 */
using System;

public partial class ResultAreaPage : TimesheetForm.WeekPage
{
    #region Constructors
    public ResultAreaPage()
    {
        components = null;
        InitializeComponent();
        // Both layouts are created with components, so they are disposed with it in Dispose.
        topSpringer = new SpringLayout(components);
        topSpringer.Container = this.topPanel;
        topSpringer.ContainerOrientation = Dalriza.Common.Layout.SpringerOrientation.Vertical;
        topSpringer.AddControl(this.leftPanel, 1);
        topSpringer.AddControl(this.rightPanel, 1);

        bottomSpringer = new SpringLayout(components);
        bottomSpringer.Container = this.bottomPanel;
        bottomSpringer.ContainerOrientation = Dalriza.Common.Layout.SpringerOrientation.Vertical;
        bottomSpringer.AddControl(this.topPanel, 1);
        // bottomLabel gets weight 0.75 against topPanel's 1, while the two inner panels share
        // equal weight 1.
        bottomSpringer.AddControl(this.bottomLabel, 0.75);


    }
    #endregion
    #region RecordListAndDetailsControl
    protected override void InitializeControls()
    {
        base.InitializeControls();

        this.RegisterRecordGrid(this.resultAreaGrid);
        this.RegisterRecordGrid(this.resultMeasureGrid);

        // Only these three detail editors are registered as non-modify controls.
        this.RecordListAndDetailStyle.RegisterNonModifyControl(this.titleBox);
        this.RecordListAndDetailStyle.RegisterNonModifyControl(this.notesBox);
        this.RecordListAndDetailStyle.RegisterNonModifyControl(this.missionStatementBox);
    }

    protected override void LoadData(bool pForceLoad)
    {
        base.LoadData(pForceLoad);
        this.CheckForRecordContext();
        if (pForceLoad)
        {
            // The table is registered before the collections are built and bound on each forced
            // load.
            this.RegisterRecordTable(((DataSetBase)this.Database).ResultAreas.Table);
            resultAreaSource = new GuidingPrincipleCollection(this.Database, null);
            resultAreaGrid.SetDataSource(resultAreaSource);
            // Each grid applies the stored layout fetched from the session by its own numeric key.
            this.resultAreaGrid.ApplyLayout(this.Session.GetLayout(210L));



            measureSource = new ResultMeasureCollection(this.Database, null);
            resultMeasureGrid.SetDataSource(measureSource);
            this.resultMeasureGrid.ApplyLayout(this.Session.GetLayout(7000L));
        }
        if (((FormHost)this).CurrentItem == null)
        {
            // Without a current item the control-set collection becomes the item list, starting at
            // index 0.
            SetItems(new EntryCollectionBase(this.DataSet.ControlSetCollection));
            CurrentItemNumber = 0;
        }
        else
        {
            SelectedResultAreaChanged();
        }
    }

    protected override void SaveData()
    {
        base.SaveData();
        // Moving focus away first lets an editor in use raise its leave events before its values
        // are read.
        this.focusAnchor.Focus();
        if (currentResultArea != null)
        {
            currentResultArea.MissionStatement = this.missionStatementBox.GetText();
            // Writes completion along with the mission statement, so both reach the data set even
            // if the change handlers have not run.
            this.DataSet.UpdateResultArea(currentResultArea, completeCheck.Checked);

        }
        this.resultAreaGrid.UpdateData();
        this.resultMeasureGrid.UpdateData();

    }
    public override bool NextItem()
    {
        if (currentResultArea != null)
        {
            // The current area's id is recorded before advancing, so the area being left is the
            // one noted.
            GoalNavigator.AddSelectedResultAreaId(this.Session, currentResultArea.ResultAreaId);
        }
        return base.NextItem();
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
        SelectedResultAreaChanged();
    }

    protected override void UpdateRowCellAppearance(NoteItemView list, NoteItemView.GridRowArgs appHolder)
    {
        base.UpdateRowCellAppearance(list, appHolder);

        if (list == this.resultMeasureGrid)
        {
            // A direct cast: a non-ProjectRecord row object would throw, while a null one skips
            // recoloring.
            ProjectRecord record = (ProjectRecord)appHolder.ListObject;
            if (record != null && appHolder.Row.Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
                appHolder.Row.Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = ProjectRecord.GetStatusColor(record.Status, this.Session);
        }
    }
    protected override void Dispose(bool i_Disposing)
    {
        if (i_Disposing && null != components)
        {
            components.Dispose();
        }
        base.Dispose(i_Disposing);
    }
    protected override string ToolbarItemName
    {
        get
        {
            return this.Session.ResultAreasTitle;
        }
    }
    #endregion


    private void missionStatementBox_TextChanged(object sender, System.EventArgs e)
    {
        // Writes through on each keystroke; SaveData writes the same text again.
        if (currentResultArea != null)
            currentResultArea.MissionStatement = this.missionStatementBox.GetText();
    }

    private void completeCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        // Updates the data set immediately whenever the box changes, independent of SaveData.
        if (currentResultArea != null)
            this.DataSet.UpdateResultArea(currentResultArea, completeCheck.Checked);
    }
}
