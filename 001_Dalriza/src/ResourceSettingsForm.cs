/*
 * Page that steps through the current person's resources one at a time, with a task grid, a
 * project label and three check boxes. The constructor builds the grid's column layout, each
 * column with a name from StringDecoder, a caption and three numeric values, some of the columns
 * hidden. LoadData gathers the resources and restores the check boxes from the document's
 * ResourceOptions settings, and SaveData writes them back in the same three pairs. A change of
 * item or of any check box leads to SelectedResourceChanged, and activating a task row shows its
 * project's hierarchy path.
 */
using System;
using System.Collections;
using System.Windows.Forms;

  public partial class ResourceSettingsForm : TimesheetForm.WeekPage
  {
    
    public ResourceSettingsForm()
    {
      components = null;
      m_projects = new ProjectCollection();
      InitializeComponent();
      
      ColumnLayout columnSet = new ColumnLayout(StringDecoder.DecodeString(""), 0L);
      
      // new Guid(string) throws FormatException when the text it receives is not in Guid form, so
      // each id string here must stay a valid Guid.
      ColumnDefinition column = new ColumnDefinition(new Guid(StringDecoder.DecodeString(";c9njoohwh;c8wnhc?wb;mcwickjl?9ck;o;")), StringDecoder.DecodeString("\u001B88(?,3;.?>\t.;./)\u000E?\"."), 5.0, 7.0, 5.0);
      // Values in this column are typed as the task chooser's AbbreviatedStateEnum rather than
      // left to the column default.
      column.ValueType = typeof(Dalriza.Achieve.PTA.TaskChooser.AbbreviatedStateEnum);
      column.Caption = StringDecoder.DecodeString("\t.;.?");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      // This column and the last one are added with Hidden set, while the rest stay visible.
      column = new ColumnDefinition(new Guid(StringDecoder.DecodeString("lihj?lnjw<c?lwnjomwc<8hwmm?ok>?l<m;j")), StringDecoder.DecodeString("\n(35(3.#\u000E?\"."), 5.0, 7.0, 5.0);
      column.Caption = StringDecoder.DecodeString("\n(35(3.#");
      column.ToolTipText = StringDecoder.DecodeString("");
      column.Hidden = true;
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(new Guid(StringDecoder.DecodeString("8cinnb?<w9o<nwn;><wblokwio;n8<nomimk")), StringDecoder.DecodeString("\n(50?9.\u0014;7?"), 25.0, -1.0, 25.0);
      column.Caption = StringDecoder.DecodeString("");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(Guid.Empty, StringDecoder.DecodeString("\u000E;)1\u00195/4.\u000E?\"."), 7.0, 10.0, 7.0);
      column.Caption = StringDecoder.DecodeString("\u000E;)1)");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(new Guid(StringDecoder.DecodeString("i>b>9ho<w8j><wn8biwbii>wl>8ohck;hnj8")), StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000E?\"."), 8.0, 10.0, 8.0);
      column.Caption = StringDecoder.DecodeString("\u001F<<5(.z\u0016?<.");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(Guid.Empty, StringDecoder.DecodeString("\u000E37?\u00195773.7?4.\u000E?\"."), 11.0, 11.0, 11.0);
      column.Caption = StringDecoder.DecodeString("\u000E37?z\u00195773.?>");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(Guid.Empty, StringDecoder.DecodeString("\n?(9?4.;=?\u000E?\"."), 5.0, 7.0, 7.0);
      column.Caption = StringDecoder.DecodeString("\u000E37?z\u007F");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(new Guid(StringDecoder.DecodeString("il89<;bcwn>jhwnm;cw8nl<wibcm8j;89koh")), StringDecoder.DecodeString("\u001E?;>634?"), 10.0, 12.0, 10.0);
      column.Caption = StringDecoder.DecodeString("\u001E?;>634?");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(new Guid(StringDecoder.DecodeString("h>ob;h9?w>lnown?ilwbl<kwkm>;j<iil8>i")), StringDecoder.DecodeString("\u0013)\u0017\u000C\n"), 10.0, 10.0, 10.0);
      column.Caption = StringDecoder.DecodeString("\u001C59/)u\u0017\u000C\n");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(new Guid(StringDecoder.DecodeString("n>9k<i?cw9cojwn;cjw8>onw<9;ki9hcic>c")), StringDecoder.DecodeString("\t92?>/6?\t.;./)"), 8.0, 12.0, 12.0);
      column.Caption = StringDecoder.DecodeString("\t.;./)");
      column.ToolTipText = StringDecoder.DecodeString("");
      columnSet.AddColumn(column);
      
      column = new ColumnDefinition(new Guid(StringDecoder.DecodeString("\u001Fcjh\u001C\u0019ikw\u001Cc\u0018lwnho>w\u001Bjniwb\u0019bb\u001E\u0018klij\u001Bi")), StringDecoder.DecodeString("\u0016\u001B\n\n(35(3.#\u000E?\"."), 5.0, 7.0, 5.0);
      column.Caption = StringDecoder.DecodeString("");
      column.ToolTipText = StringDecoder.DecodeString("");
      column.Hidden = true;
      columnSet.AddColumn(column);
      
      // Sorting and resizing are enabled on the finished set, which is then kept in
      // m_columnLayout.
      columnSet.AllowSorting = true;
      columnSet.AllowResizing = true;
      m_columnLayout = columnSet;
    }
    
    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
      
      // Focus goes to the task grid on entry unless focus is already inside it.
      if (!m_gridTasks.ContainsFocus)
      {
        m_gridTasks.Focus();
      }
    }
    
    protected override void InitializeControls()
    {
      base.InitializeControls();
      
      RegisterRecordGrid(m_gridTasks);
    }
    
    protected override void LoadData(bool on)
    {
      base.LoadData(on);
      // GetRecordTypeCode runs on every load, whether or not on is set.
      GetRecordTypeCode();
      
      if (on)
      {
        // Each load with on set fills a fresh list through CollectResources of the current person.
        m_resources = new ArrayList();
        PersonRecord assignment = GetDocument().GetCurrentPerson();
        assignment.CollectResources(m_resources);
        // Setting Checked in code raises CheckedChanged; the handlers below refresh only while
        // IsBindingData is false.
        m_checkWorkResources.Checked = GetDocument().Settings.ResourceOptions.ShowWorkResources;
        m_checkPersonalResources.Checked = GetDocument().Settings.ResourceOptions.ShowPersonalResources;
        m_checkUnassigned.Checked = GetDocument().Settings.ResourceOptions.ShowUnassigned;
      }
      
      // The first load wraps the resource list as the item source and starts at item 0, returning
      // without an explicit refresh; later loads refresh the selected resource instead.
      if (Questions == null)
      {
        Questions = new CollectionDataSource(m_resources);
        CurrentItemNumber = 0;
        return;
      }
      SelectedResourceChanged();
    }
    
    protected override void SaveData()
    {
      base.SaveData();
      
      // Mirrors LoadData, storing each check box back into the same ResourceOptions flag it was
      // read from, then commits the task grid.
      GetDocument().Settings.ResourceOptions.ShowWorkResources = m_checkWorkResources.Checked;
      GetDocument().Settings.ResourceOptions.ShowPersonalResources = m_checkPersonalResources.Checked;
      GetDocument().Settings.ResourceOptions.ShowUnassigned = m_checkUnassigned.Checked;
      m_gridTasks.UpdateData();
    }
    
    protected override bool ValidateData()
    {
      if(!base.ValidateData())
        return false;

      return true;
    }
    
    protected override void UpdateItemInfo()
    {
      base.UpdateItemInfo();
      
      // Refreshes the view for the item now selected, after the base has updated the item info.
      SelectedResourceChanged();
    }
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    //
    // dynamic colors
    //
    protected override void UpdateRowCellAppearance(NoteItemView theGrid, NoteItemView.GridRowArgs theHelper)
    {
      base.UpdateRowCellAppearance(theGrid, theHelper);

      if (theGrid == m_gridTasks)
      {
        TaskRecord theTask = theHelper.Record as TaskRecord;
        
        // The color comes from the schedule status of the task's project, not of the task itself,
        // so a task with no project keeps the default color; rows without the status column are
        // skipped.
        if (theTask != null && theTask.Project != null && theHelper.Row.Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)")))
          theHelper.Row.Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)")].Appearance.ForeColor = Project3.GetScheduleColor(theTask.Project.ScheduleStatus, GetDocument());
      }
    }
    
    protected override string ToolbarItemName
    {
      get
      {
        return TextFormatter.Format(StringDecoder.DecodeString("\r\n\0\u0005\u0008?)5/(9?\u0013.?7\u0014;7?"), StringDecoder.DecodeString("\u0008?)5/(9?"));
      }
    }
    
    /// <summary>
    /// Moves to the next resource through the base NextItem.
    /// </summary>
    private void m_buttonNext_Click(object sender, EventArgs e)
    {
      NextItem();
    }
    
    private void m_gridTasks_AfterRowActivate(object sender, EventArgs e)
    {
      // The label changes only for a task whose project exists and is valid; otherwise it keeps
      // its previous text.
      TaskRecord theTask = m_gridTasks.GetActiveRow(false) as TaskRecord;
      
      if (theTask != null && theTask.Project != null && theTask.Project.IsValid)
      {
        // With a planned start, the hierarchy path and the target start date, in the current
        // culture's short date form, are passed to string.Format; without one the path is shown
        // alone.
        if (theTask.Project.HasPlannedStartDate)
        {
          m_labelProject.Text = string.Format(StringDecoder.DecodeString(""), theTask.Project.GetHierarchyPath(false, true), theTask.Project.TargetStartDate.ToShortDateString());
          return;
        }
        m_labelProject.Text = theTask.Project.GetHierarchyPath(false, true);
      }
    }
    
    private void m_checkWorkResources_CheckedChanged(object sender, EventArgs e)
    {
      // Skipped while IsBindingData is true, so only a change made outside binding refreshes the
      // resource view.
      if (!IsBindingData)
      {
        SelectedResourceChanged();
      }
    }
    
    private void m_checkPersonalResources_CheckedChanged(object sender, EventArgs e)
    {
      if (!IsBindingData)
      {
        SelectedResourceChanged();
      }
    }
    
    private void m_gridTasks_AfterSelectChange(object sender, EventArgs e)
    {
    }
    
    private void m_checkUnassigned_CheckedChanged(object sender, EventArgs e)
    {
      // Same binding guard as the other two check box handlers.
      if (!IsBindingData)
      {
        SelectedResourceChanged();
      }
    }
  }
