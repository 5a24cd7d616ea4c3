/*
 * Hosts the appointment editor: a form with toolbars, a status bar and one tab holding
 * AppointmentDetailsPanel, which reads this form's private state through the nested
 * AppointmentFormAccessor. The constructor keeps the appointment, the occurrence times and whether
 * one occurrence is edited, filters detail records by the appointment id and registers the
 * appointment table for a database copy. After the base merge, MergeDatabaseChanges applies the
 * recurrence state kept in fields: it removes the series, or creates or updates one from
 * recurrenceRecord. Commands go to a handler built for this type first, and then to the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Dalriza.Command;
using Dalriza.Record;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

#region Form Class

public class AppointmentForm2 : DependentInformationForm
{
	/// <summary>
	/// Shared by every instance, built once in the static constructor for this type.
	/// </summary>
	private static AttributeCommandHandler commandRouter;

	private UltraToolbarsManager toolbarsManager;
	private Panel toolbarHost;
	private UltraToolbarsDockArea leftDockArea;
	private UltraToolbarsDockArea rightDockArea;
	private UltraToolbarsDockArea topDockArea;
	private UltraToolbarsDockArea bottomDockArea;
	private UltraStatusBar statusBar;
	private AppointmentDetailsPanel detailsPanel;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage formTab;
	private IContainer components;

	private EventId context;
	private Appointment appointment;
	/// <summary>
	/// True when one occurrence of a series is edited; it decides caption, loading, saving and
	/// merging.
	/// </summary>
	private bool isOccurrence;
	/// <summary>
	/// Recurrence state read by MergeDatabaseChanges; the constructor starts all three cleared.
	/// </summary>
	private bool recurrenceModified;
	private RecurrenceRule recurrenceRecord;
	private bool recurrenceFlag;
	/// <summary>
	/// Shown start and end of the edited occurrence, as passed to the constructor.
	/// </summary>
	private DateTime occurrenceStart;
	private DateTime occurrenceEnd;
	/// <summary>
	/// Start of the occurrence within the series, taken from the context only for recurring
	/// appointments; SaveData passes it when building the exception record.
	/// </summary>
	private DateTime occurrenceOriginal;

	static AppointmentForm2()
	{
		commandRouter = new AttributeCommandHandler(typeof(AppointmentForm2), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
	}

	protected override bool RouteFormCommand(CommandArgs commandId, CommandHandleCode handleCode, object parameter)
	{
		bool handled = commandRouter.Handle(this, commandId, handleCode, parameter);
      
		if (!handled)
		{
			handled = base.RouteFormCommand(commandId, handleCode, parameter);
		}

		return handled;
	}

	/// <summary>
	/// The same context id that InitializeSession opens.
	/// </summary>
	public override long GetCommandContextId()
	{
		return 1000L;
	}
      
	/// <summary>
	/// dt1 and dt2 become the occurrence start and end.
	/// </summary>
	public AppointmentForm2(ViewContext parent, EventId context, Appointment appointment, DateTime dt1, DateTime dt2, bool isOccurrence, bool isAdd) : base(parent, isAdd)
	{
		#region C# Initialization
		recurrenceModified = false;
		recurrenceRecord = null;
		recurrenceFlag = false;
		InitializeComponent();
		#endregion

		this.context = context;

		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u001B**534.7?4.\u0013>"), StringDecoder.DecodeString("g"), appointment.AppointmentId);
		DetailRecordCriteria = criteria;

		RegisterMainRecordTable(((DataSetBase)parent.MainDatabase).TableOf(DataSetBase.RecordType.AppointmentsTable), appointment.AppointmentId);
         
		this.appointment = appointment;
		occurrenceStart = dt1;
		occurrenceEnd = dt2;

		// For a non-recurring appointment occurrenceOriginal keeps its default value.
		if (appointment.IsRecurring)
		{
			occurrenceOriginal = context.InstanceStartDate;
		}

		this.isOccurrence = isOccurrence;
		RequiresDatabaseClone = true;

		CommonInitialization();
	}

	public static void InitializeSession()
	{
		AddressBase session = AddressBase.GetInstance();
		session.BeginContext(1000L);
		session.AddCommand(StringDecoder.DecodeString(""), 15000L, StringDecoder.DecodeString(""));
		session.IsDetailsEnabled();
	}

	/// <summary>
	/// Nesting depth of BeginLoadData calls; EndLoadData ignores calls at zero, so it never goes
	/// negative.
	/// </summary>
	private int loadDataDepth;

	/// <summary>Marks the start of a change the form's own code makes (the details panel keeping its time boxes in step); calls nest.</summary>
	public void BeginLoadData()
	{
		loadDataDepth++;
	}

	public void EndLoadData()
	{
		if (loadDataDepth > 0)
			loadDataDepth--;
	}

	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		
		base.Dispose(disposing);
	}

	/// <summary>
	/// The details panel is registered as tab 0 and made active before the base initialization
	/// runs.
	/// </summary>
	protected override void InitializeFormControls()
	{
		AddStandardMenus(false, -1, false);
		RegisterTab(0, detailsPanel);
		SetActiveTab(detailsPanel);

		base.InitializeFormControls();
	}

	protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
	{
		get
		{
			return this.toolbarsManager;
		}
	}

	protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar
	{
		get
		{
			return this.statusBar;
		}
	}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
	{
		get
		{
			return this.tabStrip;
		}
	}

	protected override int ApplicationFormId
	{
		get
		{
			return 30;
		}
	}

	/// <summary>
	/// Builds the caption from the panel's subject text, adds one suffix for a recurring occurrence
	/// or series and another chosen by the all-day state, and sets Text only when the result
	/// differs from the current caption.
	/// </summary>
	protected override void UpdateCaption()
	{
		string cs =  CurrentCaption;
		string os = null;
		
		os = detailsPanel.IsDetailsEnabled();

		if (appointment != null && appointment.IsRecurring)
		{
			if (isOccurrence)
			{
				os += StringDecoder.DecodeString("zr\u001599/((?49?s");
			}
			else
			{
				os += StringDecoder.DecodeString("");
			}
		}
		os += detailsPanel.GetInformationForm() ? StringDecoder.DecodeString("") : StringDecoder.DecodeString("");
		if(cs != os) 
		{
			Text = os;
		}

		base.UpdateCaption ();
	}

	/// <summary>The series of an occurrence the tabs save as an exception of its own is changed in the copy too (its DateModified): Save brings it in.</summary>
	protected override PlannerDatabase CloneDatabase()
	{
		PlannerDatabase copy = base.CloneDatabase();
		RegisterRecordTable(copy.TableOf(DataSetBase.RecordType.AppointmentRecurrenceTable));
		return copy;
	}

	/// <summary>
	/// After the base merge, an edited occurrence clears the rule so nothing is applied, and
	/// recurrenceModified removes the series and clears the rule. Otherwise an existing series is
	/// fetched. A remaining rule then goes to that series, or to a new one, after its exceptions
	/// are reset.
	/// </summary>
	protected override void MergeDatabaseChanges()
	{
		base.MergeDatabaseChanges();

		Appointment evCurr = appointment;
		RecurringAppointment erEvent = null;

		if (evCurr.IsRecurring)
		{
			if (isOccurrence)
			{
				recurrenceRecord = null;
			}
			else if (recurrenceModified)
			{
				RemoveAppointmentRecurrence(evCurr);
				recurrenceRecord = null;
			}
			else if (recurrenceRecord != null)
			{
				erEvent = evCurr.GetRecurrence();
			}
		}

		if (recurrenceRecord != null)
		{
			if (erEvent == null)
			{
				erEvent = CreateRecurrenceRecord(evCurr);
			}

			erEvent.ResetExceptions(recurrenceFlag, false);
			erEvent.ApplyPattern(recurrenceRecord);
		}
	}

	/// <summary>
	/// Creates a series in the document's data store and links the appointment to it as recurring.
	/// </summary>
	protected RecurringAppointment CreateRecurrenceRecord(Appointment evCurr)
	{
		RecurringAppointment erEvent = new RecurringAppointment(Document.DataStore);

		if (evCurr.BreaksRecurrence)  // this appointment depends on a sample appointment
		{
			evCurr.SeparateFromRecurrence();
		}
		evCurr.RecurrenceRecord = erEvent;
		evCurr.IsRecurring = true;

		return erEvent;
	}

	protected void RemoveAppointmentRecurrence(Appointment evCurr)
	{
		evCurr.RemoveRecurrence(false, false);
	}

	/// <summary>
	/// Lays out the form. The three recurrence button tools share one key string, so the toolbar,
	/// the appointment menu and the Ctrl+R tool act as one command.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar mainMenuBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool mainMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar standardToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		Infragistics.Win.UltraWinToolbars.ButtonTool toolbarRecurrenceTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B\u0013\u001B**534.7?4.\u0008?9/((?49?"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool appointmentMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool menuRecurrenceTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B\u0013\u001B**534.7?4.\u0008?9/((?49?"));
		Infragistics.Win.UltraWinToolbars.ButtonTool recurrenceTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B\u0013\u001B**534.7?4.\u0008?9/((?49?"));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppointmentForm2));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.toolbarHost = new System.Windows.Forms.Panel();
		this.detailsPanel = new AppointmentDetailsPanel();
		this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.formTab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
		this.tabStrip.SuspendLayout();
		this.formTab.SuspendLayout();
		this.SuspendLayout();
		// 
		// toolbarsManager
		// 
		this.toolbarsManager.DesignerFlags = 1;
		this.toolbarsManager.DockWithinContainer = this;
		this.toolbarsManager.ShowFullMenusDelay = 500;
		mainMenuBar.DockedColumn = 0;
		mainMenuBar.DockedRow = 0;
		mainMenuBar.IsMainMenuBar = true;
		mainMenuBar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		mainMenuBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			mainMenuTool});
		standardToolbar.DockedColumn = 0;
		standardToolbar.DockedRow = 1;
		standardToolbar.Text = StringDecoder.DecodeString("\t.;4>;(>");
		standardToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			toolbarRecurrenceTool});
		this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			mainMenuBar,
			standardToolbar});
		appointmentMenuTool.SharedProps.Caption = StringDecoder.DecodeString("|\u001B**534.7?4.");
		appointmentMenuTool.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		appointmentMenuTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B**534.7?4.");
		appointmentMenuTool.SharedProps.MergeOrder = 40;
		appointmentMenuTool.SharedProps.Priority = 40;
		appointmentMenuTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			menuRecurrenceTool});
		appearance1.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
		recurrenceTool.SharedProps.AppearancesSmall.Appearance = appearance1;
		recurrenceTool.SharedProps.Caption = StringDecoder.DecodeString("\u0008?|9/((?49?ttt");
		recurrenceTool.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		recurrenceTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?9/((?49?");
		recurrenceTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
		recurrenceTool.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
		this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			appointmentMenuTool,
			recurrenceTool});
		// 
		// toolbarHost
		// 
		this.toolbarHost.Cursor = System.Windows.Forms.Cursors.Default;
		this.toolbarHost.Dock = System.Windows.Forms.DockStyle.Fill;
		this.toolbarHost.Location = new System.Drawing.Point(0, 46);
		this.toolbarHost.Name = StringDecoder.DecodeString("\u001B**534.7?4.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.toolbarHost.Size = new System.Drawing.Size(656, 394);
		this.toolbarHost.TabIndex = 0;
		// 
		// detailsPanel
		// 
		this.detailsPanel.SetAppearanceEnabled(true);
		this.detailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.detailsPanel.InformationForm = null;
		this.detailsPanel.Location = new System.Drawing.Point(0, 0);
		this.detailsPanel.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.detailsPanel.Size = new System.Drawing.Size(656, 372);
		this.detailsPanel.TabIndex = 8;
		// 
		// leftDockArea
		// 
		this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.leftDockArea.Location = new System.Drawing.Point(0, 46);
		this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001B**534.7?4.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.leftDockArea.Size = new System.Drawing.Size(0, 394);
		this.leftDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// rightDockArea
		// 
		this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.rightDockArea.Location = new System.Drawing.Point(656, 46);
		this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001B**534.7?4.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.rightDockArea.Size = new System.Drawing.Size(0, 394);
		this.rightDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// topDockArea
		// 
		this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.topDockArea.Location = new System.Drawing.Point(0, 0);
		this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u001B**534.7?4.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.topDockArea.Size = new System.Drawing.Size(656, 46);
		this.topDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// bottomDockArea
		// 
		this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location = new System.Drawing.Point(0, 440);
		this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001B**534.7?4.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size = new System.Drawing.Size(656, 0);
		this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// statusBar
		// 
		this.statusBar.Location = new System.Drawing.Point(0, 440);
		this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.statusBar.Size = new System.Drawing.Size(656, 23);
		this.statusBar.TabIndex = 5;
		this.statusBar.Text = StringDecoder.DecodeString("");
		// 
		// tabStrip
		// 
		this.tabStrip.AutoSetFocusOnClick = true;
		this.tabStrip.Controls.Add(this.formTab);
		this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabStrip.Location = new System.Drawing.Point(0, 46);
		this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.tabStrip.Renderer = tabStripRenderer;
		this.tabStrip.Size = new System.Drawing.Size(656, 394);
		this.tabStrip.TabIndex = 0;
		this.tabStrip.Text = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		// 
		// formTab
		// 
		this.formTab.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.formTab.Controls.Add(this.detailsPanel);
		this.formTab.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		this.formTab.Location = new System.Drawing.Point(0, 22);
		this.formTab.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.formTab.Size = new System.Drawing.Size(656, 372);
		this.formTab.TabIndex = 0;
		this.formTab.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		// 
		// AppointmentForm2
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(656, 463);
		this.Controls.Add(this.tabStrip);
		this.Controls.Add(this.toolbarHost);
		this.Controls.Add(this.leftDockArea);
		this.Controls.Add(this.rightDockArea);
		this.Controls.Add(this.topDockArea);
		this.Controls.Add(this.bottomDockArea);
		this.Controls.Add(this.statusBar);
		this.MinimumSize = new System.Drawing.Size(612, 452);
		this.Name = StringDecoder.DecodeString("\u001B**534.7?4.\u00134<5(7;.354\u001C5(7");
		this.Text = StringDecoder.DecodeString("\u001B**534.7?4.\u00134<5(7;.354\u001C5(7");
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit();
		this.tabStrip.ResumeLayout(false);
		this.formTab.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Base of the details panel. Its methods read the owning form's private fields through
	/// InformationForm, and several of them hide base members of the same name, so calls through a
	/// DetailRecordControl cast reach the base versions.
	/// </summary>
	public class AppointmentFormAccessor : DetailRecordControl
	{
		public AppointmentFormAccessor()
		{
		}

		protected new AppointmentForm2 IsDetailsEnabled()
		{
			return (AppointmentForm2)base.InformationForm;
		}

		protected new EventId GetInformationForm()
		{
			return IsDetailsEnabled().context;
		}

		// The tabs edit the form's record in its copy (Save brings back only the columns changed); the
		// form's own appointment, whose series MergeDatabaseChanges sets after, is the data's.
		protected new Appointment GetRecordId()
		{
			return (Appointment)IsDetailsEnabled().Record;
		}

		protected bool GetIsOccurrence()
		{
			return IsDetailsEnabled().isOccurrence;
		}

		protected new bool GetDetailRecordCriteria()
		{
			return IsDetailsEnabled().recurrenceModified;
		}

		protected new RecurrenceRule GetMainDatabase()
		{
			return IsDetailsEnabled().recurrenceRecord;
		}

		protected bool GetRecurrenceFlag()
		{
			return IsDetailsEnabled().recurrenceFlag;
		}

		/// <summary>
		/// Returns the occurrence start.
		/// </summary>
		protected new DateTime GetDocument()
		{
			return IsDetailsEnabled().occurrenceStart;
		}

		protected DateTime GetOccurrenceEnd()
		{
			return IsDetailsEnabled().occurrenceEnd;
		}

		protected DateTime GetOccurrenceOriginal()
		{
			return IsDetailsEnabled().occurrenceOriginal;
		}
	}
}
#endregion
