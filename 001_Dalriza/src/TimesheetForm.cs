/*
 * A weekly planning form hosts five tab pages for one week, which starts at weekStartDate and is
 * shown in the caption as that date through six days later. Pages derived from WeekPage reach the
 * form by casting their InformationForm. The form caches one commitment collection per project,
 * keyed by ResourceId. It also keeps a set of focused result-area ids; changing that set reloads
 * the commitment navigator. On save, edits are ended in every cached collection and the week's
 * last day is written to the settings store. Dispose releases the navigator and the component
 * container.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using ActiproSoftware.UIStudio.TabStrip;


public partial class TimesheetForm : WizardForm2, ICommitmentHost
{	  		

   /// <summary>
   /// Base class for the form's pages. It links each page back to its TimesheetForm host and
   /// collects the commands the page has carried out.
   /// </summary>
   public class WeekPage : WizardForm2.WizardPage
   {
      /// <summary>
      /// Empty hook that subclasses may override.
      /// </summary>
      public virtual void WeekStartChanged() { }	

      /// <summary>
      /// The cast throws InvalidCastException if the page sits in a form of another type, and
      /// yields null if InformationForm is null.
      /// </summary>
      public TimesheetForm GetRecordTypeCode() { return (TimesheetForm)base.InformationForm; }

      protected TimesheetForm GetSchedule() { return GetRecordTypeCode(); }

      /// <summary>
      /// Only CreateCommand adds to this list, and it skips null commands.
      /// </summary>
      private System.Collections.ArrayList executedCommands = new System.Collections.ArrayList();

      // Keeps a command the page carried out (a new record) among the page's undoable commands.
      protected void CreateCommand(ExpansionBatch command) { if (command != null) executedCommands.Add(command); }
   }

   //------------------------------------------------------------------
   // Static initializer for the form
   //------------------------------------------------------------------
   static TimesheetForm()
   {
      // Runs once before the type is first used, registering command handling for TimesheetForm
      // with both handler arguments null.
      commandRegistration = new AttributeCommandHandler(typeof(TimesheetForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
   }

	public override long GetCommandContextId() { return 7000L; }
   
   // Method to return the start of the week for the given date
   public static DateTime GetWeekStart(DateTime date, DayOfWeek weekStart)
   {
      // The time of day is dropped, so the result is always at midnight.
      date = date.Date;
      // The offset lies between -6 and 6. For a Wednesday (3) and a Monday start (1), the offset
      // is 2 and AddDays(-2) gives that Monday. For a Sunday (0) and a Monday start, the offset is
      // -1 and AddDays(1 - 7) goes back 6 days to the previous Monday.
      int offset = (int)date.DayOfWeek - (int)weekStart;
      // This branch is needed because an offset of 0 would otherwise reach the last branch and
      // step back a full 7 days.
      if (date.DayOfWeek == weekStart)
         return date;
      else if (offset > 0)
         return date.AddDays(-offset);
      else
         return date.AddDays(-offset - 7);
   }
	
	//------------------------------------------------------------------
	// Method to get the time commitements for a project
	//------------------------------------------------------------------
	public virtual ProjectCommitmentCollection GetProjectTimeCommitments(Resource2 project)
	{
	   // The cast and null check treat a project with no cached entry as null, so the collection
	   // is built on first request.
	   ProjectCommitmentCollection pc = (ProjectCommitmentCollection)commitmentsByResource[project.ResourceId];
	   if (pc == null)
	   {
	      // The collection is built with the week start current at first request; this method does
	      // not rebuild cached entries later.
	      pc = new ProjectCommitmentCollection(Document, database, project, GetWeekStartDate(), this);
	      commitmentsByResource[project.ResourceId] = pc;
	   }
	   return pc;
	}

	//------------------------------------------------------------------
	// Method to check if a resul area is a focus area
	//------------------------------------------------------------------
	public bool IsFocusArea(ResultArea resultArea)
	{
	   return focusResultAreaIds.ContainsKey(resultArea.ResultAreaId);
	}
	
	//------------------------------------------------------------------
	// Method to set or clear focus on a result area
	//------------------------------------------------------------------
	public void SetFocusArea(ResultArea resultArea, bool focus)
	{ 
	   // The navigator reloads only when membership actually changes. Setting focus on an id that
	   // is already present, or clearing one that is absent, does nothing.
	   if (focus)
	   {
         if (!focusResultAreaIds.ContainsKey(resultArea.ResultAreaId))
         {
            focusResultAreaIds[resultArea.ResultAreaId] = true;
            commitmentNavigator.ReloadCommitments(true);
         }
      }
      else if(focusResultAreaIds.ContainsKey(resultArea.ResultAreaId))
      {
         focusResultAreaIds.Remove(resultArea.ResultAreaId);
         commitmentNavigator.ReloadCommitments(true);
      }
   }	
   
   //------------------------------------------------------------------
   // Method to activate the appointment view tab
   //------------------------------------------------------------------
   public void HasMasterForm()
   {
		// dmg is the page registered at tab index 2 in InitializeFormControls.
		SetActiveTab(dmg);
   }
   
   //------------------------------------------------------------------
   // Method to confirm closing of the form
   //------------------------------------------------------------------
   protected override DialogResult VerifyClose()
   {
	   // Closing always proceeds without a prompt.
	   return DialogResult.Yes;
   }
   
   //------------------------------------------------------------------
   // Method to initialize the form components
   //------------------------------------------------------------------
   protected override void InitializeFormControls()
   {
	   AddStandardMenus(false, -1, false, true, false, true);
	   AddWizardMenu(2, false, true);
	   
	   // Register the tabs and set the active tab (do this after standard menus since this switches the view
      RegisterTab(0, dmd);	   
      RegisterTab(1, dme);
      RegisterTab(2, dmg);
      RegisterTab(3, dmf);
      RegisterTab(4, dmh);
      // dmd, registered at index 0, is the tab shown first.
      SetActiveTab(dmd);
	   
	   // Init form controls
	   base.InitializeFormControls();
   }
   
   //------------------------------------------------------------------
   // Method to update the forms caption
   //------------------------------------------------------------------
   protected override void UpdateCaption()
   {
	   // Set the main forms caption
	   string caption = string.Format("{0} : {1} to {2}", TextFormatter.Format(StringDecoder.DecodeString("\r\n\0\u0005\u0019;*.354"), "Projects"), 
	      weekStartDate.ToShortDateString(), weekStartDate.AddDays(6).ToShortDateString());
	   // The end date is the start plus 6 days, so both ends of the seven-day week are included.
	   this.Text = caption;
   }

   //------------------------------------------------------------------
	// Method to save the information panel
	//------------------------------------------------------------------
   protected override void SaveFormGeneralData()
   {
      // Save the current info panel if any
      base.SaveFormGeneralData();
      
      // Save all the dirty commitment lists
      foreach (ProjectCommitmentCollection pc in commitmentsByResource.Values)
         pc.EndEdits();
         
      // Update the end week
      Document.GetSettings().Store.SetValue("WeeklyPlanning.EndWeek", weekStartDate.AddDays(6), true);
   }

   //------------------------------------------------------------------
   // Method to make sure controls are disposed properly
   //------------------------------------------------------------------
	protected override void Dispose(bool disposing)
	{
		// The managed resources below are released only when disposing is true.
		if (disposing)
		{
			// dmo is the container passed to the toolbars manager dlx, so disposing it also
			// disposes that manager.
			if (dmo != null) dmo.Dispose();
			
			// Cleanup events
	      if (commitmentNavigator != null)
	      {
	         // The navigator is released and then nulled, so a second Dispose skips it and
	         // GetStateManager returns null afterwards.
	         commitmentNavigator.Release();
	         commitmentNavigator = null;
	      }
		}
		
		// The base class is called on both paths, whether or not disposing is true.
		base.Dispose(disposing);
	}

   //------------------------------------------------------------------
   // Method to return the tab strip of this form
   //------------------------------------------------------------------
	protected override TabStrip TabStrip { get { return dmi; } }
	
   //------------------------------------------------------------------
   // Method to return the status bar of this form
   //------------------------------------------------------------------
	protected override UltraStatusBar StatusBar { get { return dlw; } }
   
   //------------------------------------------------------------------
   // Method to return the application for this form
   //------------------------------------------------------------------
	protected override int ApplicationFormId { get { return 190; } }

	//------------------------------------------------------------------
	// Method to return the toolbars manager for this form
	//------------------------------------------------------------------
	protected override UltraToolbarsManager ToolbarsManager { get { return dlx; } }

	#region Properties
	//------------------------------------------------------------------
	// Method to return the result areas
	//------------------------------------------------------------------
	public ResultAreaCollection GetWeekContext() { return resultAreas; }
	//------------------------------------------------------------------
	// Method to return the week start
	//------------------------------------------------------------------
	public DateTime GetWeekStartDate() { return weekStartDate; }
	//------------------------------------------------------------------
	// Method to return the commitment navigator
	//------------------------------------------------------------------
	public CommitmentNavigator GetStateManager() { return commitmentNavigator; }
	//------------------------------------------------------------------
	// Method to return the user state
	//------------------------------------------------------------------
	public object GetUserState() { return userState; }
	//------------------------------------------------------------------
	// Method to set the user state
	//------------------------------------------------------------------
	public void SetUserState(object value) { userState = value; }
	#endregion

	/// <summary>
	/// Component container created first in InitializeComponent and handed to the toolbars manager.
	/// </summary>
	System.ComponentModel.IContainer dmo;
	//------------------------------------------------------------------
	// Method to init the form
	//------------------------------------------------------------------
	void InitializeComponent()
	{
		this.dmo = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001954.?\".z\u0017?4/)"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001954.?\".\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001454\u001B**534.7?4.\u001954.?\".\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u001B**534.7?4."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u0019;6?4>;(\u001F,?4."));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0013)\u0017\u000C\n"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u001C(??"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0018/)#"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0015/.\u0015<\u0015<<39?"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u000E?4.;.3,?"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001C36?\u0015*?4\t?6?9.?>\u0013.?7)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001E?6?.?"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u000F4>5"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u0008?>5"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001954.?\".\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001C36?\u0015*?4\t?6?9.?>\u0013.?7)"));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0013)\u0017\u000C\n"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\t25-\u000E37?\u001B)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001E?6?.?"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001454\u001B**534.7?4.\u001954.?\".\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u001B**534.7?4."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u0019;6?4>;(\u001F,?4."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u000F4>5"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u0008?>5"));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\t25-\u000E37?\u001B)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u001C(??"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0018/)#"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u000E?4.;.3,?"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool22 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0015/.\u0015<\u0015<<39?"), StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u001E?9(?;)?\n(50?9.\u00186591\t3 ?"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u001349(?;)?\n(50?9.\u00186591\t3 ?"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimesheetForm));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u001E?9(?;)?\n(50?9.\u00186591\t3 ?"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u001349(?;)?\n(50?9.\u00186591\t3 ?"));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		dlw = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		dlx = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.dmo);
		dly = new System.Windows.Forms.Panel();
		dmd = new ResultAreaForm2();
		dmg = new TimeChartEditForm();
		dmh = new ProjectBlockSchedulePanel();
		dmf = new ResourceSettingsForm();
		dme = new GoalNavigationForm();
		dlz = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		dma = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		dmb = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		dmc = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		dmi = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		dmj = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		dmk = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		dml = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		dmm = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		dmn = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		((System.ComponentModel.ISupportInitialize)(this.dlx)).BeginInit();
		this.dly.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dmi)).BeginInit();
		this.dmi.SuspendLayout();
		this.dmj.SuspendLayout();
		this.dmk.SuspendLayout();
		this.dml.SuspendLayout();
		this.dmm.SuspendLayout();
		this.dmn.SuspendLayout();
		this.SuspendLayout();
		// 
		// dlw
		// 
		this.dlw.Location = new System.Drawing.Point(0, 540);
		this.dlw.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.dlw.Size = new System.Drawing.Size(808, 23);
		this.dlw.TabIndex = 0;
		this.dlw.Text = StringDecoder.DecodeString("");
		// 
		// dlx
		// 
		this.dlx.DesignerFlags = 1;
		this.dlx.DockWithinContainer = this;
		this.dlx.ShowFullMenusDelay = 500;
		ultraToolbar1.DockedColumn = 0;
		ultraToolbar1.DockedRow = 0;
		ultraToolbar1.IsMainMenuBar = true;
		ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
		ultraToolbar2.DockedColumn = 0;
		ultraToolbar2.DockedRow = 1;
		ultraToolbar2.ShowInToolbarList = false;
		ultraToolbar2.Text = StringDecoder.DecodeString("\u001954.?\".z\u0017?4/)");
		ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            popupMenuTool3});
		ultraToolbar2.Visible = false;
		ultraToolbar3.DockedColumn = 0;
		ultraToolbar3.DockedRow = 1;
		ultraToolbar3.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
		ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
		this.dlx.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
		buttonTool3.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool3.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		buttonTool3.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool4.SharedProps.Caption = StringDecoder.DecodeString("\u0014?-z\u001B66w\u001E;#z|\u001F,?4.");
		buttonTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		buttonTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0014?-z\u001F,?4.");
		stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool1.SharedProps.Caption = StringDecoder.DecodeString("|oz\u001734/.?)");
		stateButtonTool1.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
		stateButtonTool1.SharedProps.CustomizerCaption = StringDecoder.DecodeString("oz\u001734/.?)");
		stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool2.SharedProps.Caption = StringDecoder.DecodeString("|lz\u001734/.?)");
		stateButtonTool2.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
		stateButtonTool2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("lz\u001734/.?)");
		stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool3.SharedProps.Caption = StringDecoder.DecodeString("");
		stateButtonTool3.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
		stateButtonTool3.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool4.SharedProps.Caption = StringDecoder.DecodeString("|koz\u001734/.?)");
		stateButtonTool4.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
		stateButtonTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("koz\u001734/.?)");
		stateButtonTool5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool5.SharedProps.Caption = StringDecoder.DecodeString("|ijz\u001734/.?)");
		stateButtonTool5.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
		stateButtonTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("ijz\u001734/.?)");
		stateButtonTool6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool6.SharedProps.Caption = StringDecoder.DecodeString("");
		stateButtonTool6.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
		stateButtonTool6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		stateButtonTool7.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool7.SharedProps.Caption = StringDecoder.DecodeString("|\u0017\u000C\n");
		stateButtonTool7.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		stateButtonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000E5==6?z\u0017\u000C\n");
		stateButtonTool8.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u001C(??");
		stateButtonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		stateButtonTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\t25-z\u000E37?z\u001B)z\u001C(??");
		stateButtonTool9.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool9.SharedProps.Caption = StringDecoder.DecodeString("|\u0018/)#");
		stateButtonTool9.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		stateButtonTool9.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\t25-z\u000E37?z\u001B)z\u0018/)#");
		stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool10.SharedProps.Caption = StringDecoder.DecodeString("|\u0015/.z5<z\u0015<<39?");
		stateButtonTool10.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		stateButtonTool10.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		stateButtonTool11.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool11.SharedProps.Caption = StringDecoder.DecodeString("|\u000E?4.;.3,?");
		stateButtonTool11.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		stateButtonTool11.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool5.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool5.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		buttonTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool6.SharedProps.Caption = StringDecoder.DecodeString("|\u001E?6?.?");
		buttonTool6.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		buttonTool6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool7.SharedProps.Caption = StringDecoder.DecodeString("|\u000F4>5");
		buttonTool7.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
		buttonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000F4>5");
		buttonTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u0008?>5");
		buttonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
		buttonTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?>5");
		popupMenuTool4.SharedProps.Caption = StringDecoder.DecodeString("\u001B**534.7?4.\u001954.?\".\u0017?4/");
		popupMenuTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		stateButtonTool12.InstanceProps.IsFirstInGroup = true;
		stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		buttonTool10.InstanceProps.IsFirstInGroup = true;
		popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            stateButtonTool12,
            popupMenuTool5,
            buttonTool10});
		popupMenuTool6.SharedProps.Caption = StringDecoder.DecodeString("\u001454\u001B**534.7?4.\u001954.?\".\u0017?4/");
		popupMenuTool6.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		buttonTool14.InstanceProps.IsFirstInGroup = true;
		stateButtonTool13.InstanceProps.IsFirstInGroup = true;
		stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool14.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool15.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool16.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool17.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool18.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            stateButtonTool13,
            stateButtonTool14,
            stateButtonTool15,
            stateButtonTool16,
            stateButtonTool17,
            stateButtonTool18});
		popupMenuTool7.SharedProps.Caption = StringDecoder.DecodeString("\t25-z\u000E37?z\u001B)");
		popupMenuTool7.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		stateButtonTool19.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool20.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool21.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		stateButtonTool22.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
		popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool19,
            stateButtonTool20,
            stateButtonTool21,
            stateButtonTool22});
		popupMenuTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
		popupMenuTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		popupMenuTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool17.InstanceProps.IsFirstInGroup = true;
		popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool18});
		buttonTool19.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool19.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool19.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool19.SharedProps.Visible = false;
		appearance1.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
		buttonTool20.SharedProps.AppearancesSmall.Appearance = appearance1;
		buttonTool20.SharedProps.Caption = StringDecoder.DecodeString("|\n(?,3/)z\u0013.?7");
		buttonTool20.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
		buttonTool20.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\n(?,35/)z\u0013.?7");
		appearance2.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ht\u00137;=?"));
		buttonTool21.SharedProps.AppearancesSmall.Appearance = appearance2;
		buttonTool21.SharedProps.Caption = StringDecoder.DecodeString("|\u0014?\".z\u0013.?7");
		buttonTool21.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
		buttonTool21.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0014?\".z\u0013.?7");
		buttonTool22.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool22.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool22.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool23.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool23.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool23.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		this.dlx.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            popupMenuTool4,
            popupMenuTool6,
            popupMenuTool7,
            popupMenuTool8,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23});
		// 
		// dly
		// 
		this.dly.Controls.Add(this.dmi);
		this.dly.Cursor = System.Windows.Forms.Cursors.Default;
		this.dly.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dly.Location = new System.Drawing.Point(0, 46);
		this.dly.Name = StringDecoder.DecodeString("\r??16#\n6;4434=\r3 ;(>\u0005\u001C366\u0005\n;4?6");
		this.dly.Size = new System.Drawing.Size(808, 494);
		this.dly.TabIndex = 1;
		// 
		// dmd
		// 
		((DetailInformationFormBase)this.dmd).SetAppearanceEnabled(true);
		this.dmd.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dmd.InformationForm = null;
		this.dmd.Questions = null;
		this.dmd.Location = new System.Drawing.Point(0, 0);
		this.dmd.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0008?,3?-\n;=?");
		this.dmd.Size = new System.Drawing.Size(808, 472);
		this.dmd.TabIndex = 1;
		// 
		// dmg
		// 
		((DetailInformationFormBase)this.dmg).SetAppearanceEnabled(true);
		this.dmg.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dmg.InformationForm = null;
		this.dmg.Questions = null;
		this.dmg.Location = new System.Drawing.Point(0, 0);
		this.dmg.Name = StringDecoder.DecodeString("7\u001B**534.7?4.\u0008?,3?-\n;=?");
		this.dmg.Size = new System.Drawing.Size(808, 472);
		this.dmg.TabIndex = 5;
		// 
		// dmh
		// 
		((DetailInformationFormBase)this.dmh).SetAppearanceEnabled(true);
		this.dmh.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dmh.InformationForm = null;
		((WizardForm2.WizardPage)this.dmh).Questions = null;
		this.dmh.Location = new System.Drawing.Point(0, 0);
		this.dmh.Name = StringDecoder.DecodeString("7\n(50?9.\u00186591\t92?>/634=\n;=?");
		this.dmh.Size = new System.Drawing.Size(808, 472);
		this.dmh.TabIndex = 6;
		// 
		// dmf
		// 
		((DetailInformationFormBase)this.dmf).SetAppearanceEnabled(true);
		this.dmf.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dmf.InformationForm = null;
		this.dmf.Questions = null;
		this.dmf.Location = new System.Drawing.Point(0, 0);
		this.dmf.Name = StringDecoder.DecodeString("7\n(50?9.\u00195773.7?4.\n;=?");
		this.dmf.Size = new System.Drawing.Size(808, 472);
		this.dmf.TabIndex = 4;
		// 
		// dme
		// 
		((DetailInformationFormBase)this.dme).SetAppearanceEnabled(true);
		this.dme.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dme.InformationForm = null;
		this.dme.Questions = null;
		this.dme.Location = new System.Drawing.Point(0, 0);
		this.dme.Name = StringDecoder.DecodeString("7\u001E(?;7\u001D5;6\u0008?,3?-\n;=?");
		this.dme.Size = new System.Drawing.Size(808, 472);
		this.dme.TabIndex = 2;
		// 
		// dlz
		// 
		this.dlz.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dlz.BackColor = System.Drawing.SystemColors.Control;
		this.dlz.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.dlz.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dlz.Location = new System.Drawing.Point(0, 46);
		this.dlz.Name = StringDecoder.DecodeString("\u0005\r??16#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.dlz.Size = new System.Drawing.Size(0, 494);
		this.dlz.ToolbarsManager = this.dlx;
		// 
		// dma
		// 
		this.dma.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dma.BackColor = System.Drawing.SystemColors.Control;
		this.dma.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.dma.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dma.Location = new System.Drawing.Point(808, 46);
		this.dma.Name = StringDecoder.DecodeString("\u0005\r??16#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.dma.Size = new System.Drawing.Size(0, 494);
		this.dma.ToolbarsManager = this.dlx;
		// 
		// dmb
		// 
		this.dmb.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dmb.BackColor = System.Drawing.SystemColors.Control;
		this.dmb.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.dmb.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dmb.Location = new System.Drawing.Point(0, 0);
		this.dmb.Name = StringDecoder.DecodeString("\u0005\r??16#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.dmb.Size = new System.Drawing.Size(808, 46);
		this.dmb.ToolbarsManager = this.dlx;
		// 
		// dmc
		// 
		this.dmc.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dmc.BackColor = System.Drawing.SystemColors.Control;
		this.dmc.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.dmc.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dmc.Location = new System.Drawing.Point(0, 540);
		this.dmc.Name = StringDecoder.DecodeString("\u0005\r??16#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.dmc.Size = new System.Drawing.Size(808, 0);
		this.dmc.ToolbarsManager = this.dlx;
		// 
		// dmi
		// 
		this.dmi.AutoSetFocusOnClick = true;
		this.dmi.Controls.Add(this.dmj);
		this.dmi.Controls.Add(this.dmk);
		this.dmi.Controls.Add(this.dml);
		this.dmi.Controls.Add(this.dmm);
		this.dmi.Controls.Add(this.dmn);
		this.dmi.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dmi.Location = new System.Drawing.Point(0, 0);
		this.dmi.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.dmi.Renderer = visualStudio2005ToolWindowTabStripRenderer1;
		this.dmi.Size = new System.Drawing.Size(808, 494);
		this.dmi.TabIndex = 0;
		// 
		// dmj
		// 
		this.dmj.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.dmj.Controls.Add(this.dmd);
		this.dmj.Key = StringDecoder.DecodeString("");
		this.dmj.Location = new System.Drawing.Point(0, 22);
		this.dmj.Name = StringDecoder.DecodeString("");
		this.dmj.Size = new System.Drawing.Size(808, 472);
		this.dmj.TabIndex = 0;
		this.dmj.Text = StringDecoder.DecodeString("");
		// 
		// dmk
		// 
		this.dmk.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.dmk.Controls.Add(this.dme);
		this.dmk.Key = StringDecoder.DecodeString("");
		this.dmk.Location = new System.Drawing.Point(0, 22);
		this.dmk.Name = StringDecoder.DecodeString("");
		this.dmk.Size = new System.Drawing.Size(808, 472);
		this.dmk.TabIndex = 1;
		this.dmk.Text = StringDecoder.DecodeString("");
		// 
		// dml
		// 
		this.dml.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.dml.Controls.Add(this.dmg);
		this.dml.Key = StringDecoder.DecodeString("");
		this.dml.Location = new System.Drawing.Point(0, 22);
		this.dml.Name = StringDecoder.DecodeString("");
		this.dml.Size = new System.Drawing.Size(808, 472);
		this.dml.TabIndex = 2;
		this.dml.Text = StringDecoder.DecodeString("\t.?*zi");
		// 
		// dmm
		// 
		this.dmm.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.dmm.Controls.Add(this.dmf);
		this.dmm.Key = StringDecoder.DecodeString("");
		this.dmm.Location = new System.Drawing.Point(0, 22);
		this.dmm.Name = StringDecoder.DecodeString("");
		this.dmm.Size = new System.Drawing.Size(808, 472);
		this.dmm.TabIndex = 3;
		this.dmm.Text = StringDecoder.DecodeString("");
		// 
		// dmn
		// 
		this.dmn.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.dmn.Controls.Add(this.dmh);
		this.dmn.Key = StringDecoder.DecodeString("");
		this.dmn.Location = new System.Drawing.Point(0, 22);
		this.dmn.Name = StringDecoder.DecodeString("");
		this.dmn.Size = new System.Drawing.Size(808, 472);
		this.dmn.TabIndex = 4;
		this.dmn.Text = StringDecoder.DecodeString("\t.?*zo");
		// 
		// TimesheetForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(808, 563);
		this.Controls.Add(this.dly);
		this.Controls.Add(this.dlz);
		this.Controls.Add(this.dma);
		this.Controls.Add(this.dmb);
		this.Controls.Add(this.dmc);
		this.Controls.Add(this.dlw);
		this.MinimumSize = new System.Drawing.Size(736, 600);
		this.Name = StringDecoder.DecodeString("\r??16#\n6;4434=\r3 ;(>");
		this.Text = StringDecoder.DecodeString("");
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		((System.ComponentModel.ISupportInitialize)(this.dlx)).EndInit();
		this.dly.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dmi)).EndInit();
		this.dmi.ResumeLayout(false);
		this.dmj.ResumeLayout(false);
		this.dmk.ResumeLayout(false);
		this.dml.ResumeLayout(false);
		this.dmm.ResumeLayout(false);
		this.dmn.ResumeLayout(false);
		this.ResumeLayout(false);

	}
}
