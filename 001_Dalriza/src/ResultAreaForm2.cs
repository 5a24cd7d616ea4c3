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
        RecordEditor.RegisterNonModifyControl(m_displayName);
        RecordEditor.RegisterNonModifyControl(m_displayDescription);
        RecordEditor.RegisterNonModifyControl(m_missionStatement);
      }
      
        protected override void LoadData(bool on){
            base.LoadData(on);
            GetRecordTypeCode();
            if (on){
                RegisterRecordTable(GetMainDatabase().RecordTables.ResultAreaTable);
                m_resultAreaFilter = new ParentCollection2(GetMainDatabase(), null);
                m_gridResultAreas.ApplyFilter(m_resultAreaFilter);
                m_gridResultAreas.EnsureLoadRecords(GetDocument().GetTabInfo(210));
                m_missionProjectsDisplayFilter = new ProjectCollection2(GetMainDatabase(), null);
                m_gridAppliesTo.ApplyFilter(m_missionProjectsDisplayFilter);
                m_gridAppliesTo.EnsureLoadRecords(GetDocument().GetTabInfo(7000));
            }
            if (CurrentRecord == null){
                CurrentItem = new CollectionDataSource(RecordEditor.AllRecords);
                CurrentItemNumber = 0;
            }else
                SelectedResultAreaChanged();
        }
        
        protected override void SaveData(){
            base.SaveData();

            m_focusControl.Focus();
            if (m_recordMission != null){              
                m_recordMission.MissionStatement = m_missionStatement.FormattedText;
                RecordEditor.UpdateRecord(m_recordMission, m_checkLocal.Checked);
            }
            m_gridResultAreas.UpdateData();
            m_gridAppliesTo.UpdateData();
        }

      public override bool NextItem ()
      {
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
                return GetDocument().ResultAreaTitle;
            }
        }

        private void m_missionStatement_TextChanged(object sender, EventArgs e)
        {
          if(m_recordMission != null)
          {
            m_recordMission.MissionStatement = m_missionStatement.FormattedText;
          }
        }

        private void checkLocal_CheckedChanged(object sender, EventArgs e)
        {
          if(m_recordMission != null)
          {
            RecordEditor.UpdateRecord(m_recordMission, m_checkLocal.Checked);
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

          if (theProject != null && theHelper.Row.Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
          {
            theHelper.Row.Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(theProject.GetScheduleStatus(), GetDocument());
          }
        }
      }
    }
