/*
 * Page that steps through result areas one at a time, showing each one's name, description and
 * editable mission statement above a grid of the projects it applies to. Two vertical spring
 * layouts arrange the panels: one gives the result-area and applies-to panels equal weight inside
 * the grid panel, the other adds the grid panel at weight 1.0 and the mission panel at 0.75.
 * LoadData builds the collections and makes the result areas the item source. Each change of item
 * goes through SelectedResultAreaChanged, which sets m_recordMission, the record that the mission
 * statement and the local check box write into. ProjectCollection2, at the end, is the project
 * list used for the applies-to grid.
 */
using System;
using System.Windows.Forms;
using Dalriza.Common.Layout;

    /// <summary>
    /// Control used to edit missions
    /// </summary>
    public partial class ResultAreaForm2 : TimesheetForm.WeekPage{
        
      public ResultAreaForm2()
      {
        components = null;
        
        InitializeComponent();

        m_layoutGrids = new SpringLayoutManager(components);
        m_layoutGrids.HostControl = m_panelGrids;
        m_layoutGrids.Orientation = SpringerOrientation.Vertical;
        m_layoutGrids.AddControl(m_panelResultAreas, 1.0);
        m_layoutGrids.AddControl(m_panelAppliesTo, 1.0);
        
        m_layout = new SpringLayoutManager(components); 
        m_layout.HostControl = m_panelMain;
        m_layout.Orientation = SpringerOrientation.Vertical;
        m_layout.AddControl(m_panelGrids, 1.0);
        m_layout.AddControl(m_panelMission, 0.75);
      }
      
      protected override void InitializeControls( )
      {
        base.InitializeControls( );
        
        RegisterRecordGrid(m_gridResultAreas);
        RegisterRecordGrid(m_gridAppliesTo);
        GetRecordTypeCode().RegisterNonModifyControl(m_displayName);
        GetRecordTypeCode().RegisterNonModifyControl(m_displayDescription);
        GetRecordTypeCode().RegisterNonModifyControl(m_missionStatement);
      }
      
        protected override void LoadData(bool on){
            base.LoadData(on);
            GetRecordTypeCode();
            if (on){
                // Registers the result areas table with the page, then binds each grid to its
                // collection and to a record view that the document returns for the given number.
                RegisterRecordTable(GetMainDatabase().TableOf(DataSetBase.RecordType.ResultAreasTable));
                m_resultAreaFilter = new ResultAreaCollection(GetMainDatabase(), null);
                m_gridResultAreas.SetRecordCollection(m_resultAreaFilter);
                m_gridResultAreas.SetRecordView(GetDocument().GetRecordView(210));
                // The applies-to grid starts with every project; SelectedResultAreaChanged later
                // swaps in the projects of the chosen area.
                m_missionProjectsDisplayFilter = new ProjectCollection2(GetMainDatabase(), null);
                m_gridAppliesTo.SetRecordCollection(m_missionProjectsDisplayFilter);
                m_gridAppliesTo.SetRecordView(GetDocument().GetRecordView(7000));
            }
            // Only the first load creates the item source from the result-area collection and
            // starts at item 0; later loads refresh the current area instead.
            if (Questions == null){
                Questions = new CollectionDataSource(m_resultAreaFilter);
                CurrentItemNumber = 0;
            }else
                SelectedResultAreaChanged();
        }
        
        protected override void SaveData(){
            base.SaveData();

            // Focus moves first, so the control being edited loses focus and raises its leave and
            // validation events before any values are read.
            m_focusControl.Focus();
            // Writes the mission statement and the local flag into the current area; with no area
            // only the grids are committed.
            if (m_recordMission != null){              
                m_recordMission.MissionStatement = m_missionStatement.FormattedText;
                GetRecordTypeCode().SetFocusArea(m_recordMission, m_checkLocal.Checked);
            }
            m_gridResultAreas.UpdateData();
            m_gridAppliesTo.UpdateData();
        }

      public override bool NextItem ()
      {
        // Records the current area's id with ResultAreaNavigator before the base moves on.
        if(m_recordMission != null){
          ResultAreaNavigator.SetLastResultArea(GetDocument(), m_recordMission.ResultAreaId);
        }
        return base.NextItem();
      }
        
        protected override bool ValidateData(){
            if (!base.ValidateData())
                return false;
            
            return true;
        }
        
        protected override void UpdateItemInfo(){
            base.UpdateItemInfo();
            SelectedResultAreaChanged();
        }

        protected override string ToolbarItemName{
            get{
                return GetDocument().GetPluralTerm();
            }
        }

        private ResultAreaCollection m_resultAreaFilter;
        private System.Collections.ICollection m_missionProjectsDisplayFilter;
        private ResultArea m_recordMission;

        /// <summary>
        /// Shows the result area at the item counter: its name, description and mission statement,
        /// and the projects it holds in the applies-to grid.
        /// </summary>
        private void SelectedResultAreaChanged()
        {
            CollectionDataSource areas = Questions as CollectionDataSource;
            int index = CurrentItemNumber;
            // An index outside 0..Count-1, a missing source or an item that is not a ResultArea
            // gives null and empty fields; for example index 3 with Count 3 shows empty text.
            ResultArea resultArea = areas != null && index >= 0 && index < areas.Count ? areas[index] as ResultArea : null;
            // Cleared before the text controls are set because setting FormattedText can raise
            // TextChanged, whose handler would otherwise copy the new area's text into the
            // previous record.
            m_recordMission = null;
            m_displayName.Text = resultArea != null ? resultArea.Name : String.Empty;
            m_displayDescription.Text = resultArea != null ? resultArea.Description : String.Empty;
            m_missionStatement.FormattedText = resultArea != null ? resultArea.MissionStatement : String.Empty;
            m_recordMission = resultArea;
            // With no area the applies-to grid keeps the projects it showed before.
            if (resultArea != null)
            {
                m_missionProjectsDisplayFilter = resultArea.Projects;
                m_gridAppliesTo.SetRecordCollection(m_missionProjectsDisplayFilter);
            }
        }

        private void m_missionStatement_TextChanged(object sender, EventArgs e)
        {
          // Writes each edit straight into the current area, so the record already holds the text
          // before SaveData runs.
          if(m_recordMission != null)
          {
            m_recordMission.MissionStatement = m_missionStatement.FormattedText;
          }
        }

        private void checkLocal_CheckedChanged(object sender, EventArgs e)
        {
          // Applies the local flag to the current area at once through SetFocusArea; SaveData
          // applies it again.
          if(m_recordMission != null)
          {
            GetRecordTypeCode().SetFocusArea(m_recordMission, m_checkLocal.Checked);
          }
        }

        protected override void Dispose(bool disposing)
        {
          if (disposing)
          {
            if (components != null)
            {
              components.Dispose();
            }
          }
          base.Dispose(disposing);
        }

      /// <summary>
      /// Handles updating the cell appearances, specifically colors in the grids
      /// </summary>
      protected override void UpdateRowCellAppearance(NoteItemView theGrid, NoteItemView.GridRowArgs theHelper)
      {
        base.UpdateRowCellAppearance(theGrid, theHelper);

        if (theGrid == m_gridAppliesTo)
        {
          Project3 theProject = (Project3)theHelper.Record;

          // Null records and rows without the schedule status column keep their color; other rows
          // take the color for their project's schedule status.
          if (theProject != null && theHelper.Row.Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
          {
            theHelper.Row.Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(theProject.ScheduleStatus, GetDocument());
          }
        }
      }
    }

/// <summary>The projects of the data file that match the criteria (all of them without criteria).</summary>
public class ProjectCollection2 : DataViewRecordList
{
    public ProjectCollection2(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria)
    {
        // Filling is left to the projects table, which sets up this list for the given criteria.
        database.TableOf(DataSetBase.RecordType.ProjectsTable).InitializeList(this, criteria);
    }

    /// <summary>
    /// Tells the list base class that its items are Project3 records.
    /// </summary>
    protected override System.Type GetRecordComponentType()
    {
        return typeof(Project3);
    }
}
