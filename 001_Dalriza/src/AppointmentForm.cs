/*
 * Hosts the appointment editor page in a tab strip with toolbars and a status bar, and applies the
 * appointment's recurrence state when database changes are merged. The caption is rebuilt from the
 * page's subject, with suffixes chosen by the recurrence flags and the page's all-day state. The
 * flags ignoreRecurrenceChanges and removeRecurrenceOnSave, the pendingRecurrence rule and
 * keepExceptions decide whether the rule is dropped, the recurrence is removed, or a rule is
 * applied to a new or existing recurrence record. The nested AppointmentFormBase lets pages read
 * this form's state through their InformationForm.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Dalriza.Record;
using Dalriza.Achieve.DWP;

/// <summary>
/// Design view code for the AppointmentForm.
/// </summary>
public partial class AppointmentForm : RecordInformationForm
{
	static AppointmentForm()
	{
		// Runs once for the type, before the first instance is built, so every AppointmentForm
		// shares this formLicense.
		formLicense = new ContactForm(typeof(AppointmentForm), null, null);
	}

	/// <summary>
	/// Gets the command context id.
	/// </summary>
	public override long GetCommandContextId()
	{
		return 1000L;
	}

	public void ApplyReminderMinutes(int minutes)
	{
		// Per AppointmentPage, any value of -1 or less turns the reminder off.
		appointmentPage.SelectReminderMinutes(minutes);
	}

	protected override void InitializeFormControls()
	{
		// Menus and the tab are set up before the base initialization runs.
		AddStandardMenus(false, -1, false);
		RegisterTab(0, appointmentPage);
		SetActiveTab(appointmentPage);
		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		// The old caption is kept so that Text is only assigned when the built string differs.
		string old = CurrentCaption;
		string s = null;

		s = appointmentPage.GetRecordInformationForm();

		if(appointment != null && appointment.IsRecurring)
		{
			if(ignoreRecurrenceChanges)
			{
				s += StringDecoder.DecodeString("zr\u001599/((?49?s");
			}
			else
			{
				s += StringDecoder.DecodeString("");
			}
		}

		// On the page this returns the all-day checkbox state, so it picks between the two
		// suffixes.
		if(appointmentPage.GetRecordId())
		{
			s += StringDecoder.DecodeString("");
		}
		else
		{
			s += StringDecoder.DecodeString("");
		}

		if(old != s)
		{
			Text = s;
		}

		base.UpdateCaption();
	}

	protected override void MergeDatabaseChanges()
	{
		base.MergeDatabaseChanges();

		// now find the recurrence edit record, if there is one
		Appointment appt = appointment;
		RecurringAppointment re = null;

		// For a recurring appointment, the ignore flag discards the pending rule and the remove
		// flag removes the recurrence and discards it; otherwise the existing record is fetched
		// only when a rule is pending, so that it can be reused.
		if(appt.IsRecurring)
		{
			if(ignoreRecurrenceChanges)
			{
				pendingRecurrence = null;
			}
			else if(removeRecurrenceOnSave)
			{
				RemoveRecurrence( appt );
				pendingRecurrence = null;
			}
			else
			{
				if(pendingRecurrence != null)
				{
					re = appt.GetRecurrenceRecord();
				}
			}
		}

		// A rule can still be pending for a non-recurring appointment, in which case a new
		// recurrence record is created. Exceptions are reset according to keepExceptions before
		// the pattern is applied.
		if(pendingRecurrence != null)
		{
			if(re == null)
			{
				re = CreateRecurrence(appt);
			}

			re.ResetExceptions(keepExceptions, false);
			re.ApplyPattern(pendingRecurrence);
		}
	}

	// create the recurrence info for the appointment
	protected RecurringAppointment CreateRecurrence(Appointment appt)
	{
		// The new record gets a fresh document id. An appointment that breaks a recurrence is
		// separated from it before being linked and marked recurring.
		RecurringAppointment re = new RecurringAppointment(Document.CreateDocumentId());
		if(appt.BreaksRecurrence)
		{
			appt.SeparateFromRecurrence();
		}
		appt.RecurrenceRecord = re;
		appt.IsRecurring = true;
		return re;
	}

	protected void RemoveRecurrence(Appointment appt)
	{
		appt.RemoveRecurrence(false, false);
	}

	// dispose of omponents that are not required
	protected override void Dispose( bool disposing )
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
	{
		get { return toolbarsManager; }
	}

	protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar
	{
		get { return statusBar; }
	}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
	{
		get { return tabStrip; }
	}

	protected override int ApplicationFormId
	{
		get { return 30; }
	}

	#region Design Code
	/// <summary>
	/// Lays out the menu bar and toolbar, the four dock areas, the status bar, and a tab strip
	/// whose single tab page hosts appointmentPage; the recurrence tool is bound to Ctrl+R.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar fTopToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool m_viewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar m_topToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		Infragistics.Win.UltraWinToolbars.ButtonTool tbViewRecurrence = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B\u0013\u001B**534.7?4.\u0008?9/((?49?"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool m_helpMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool tbMenuRecurrence = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B\u0013\u001B**534.7?4.\u0008?9/((?49?"));
		Infragistics.Win.UltraWinToolbars.ButtonTool tbRecurrence = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B\u0013\u001B**534.7?4.\u0008?9/((?49?"));
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(AppointmentForm));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();

		this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.contentPanel = new System.Windows.Forms.Panel();
		this.appointmentPage = new AppointmentPage();
		this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.tabPage = new ContactHistoryEntry();
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
		this.tabStrip.SuspendLayout();
		this.tabPage.SuspendLayout();
		this.SuspendLayout();
		// 
		// toolbarsManager
		// 
		this.toolbarsManager.DesignerFlags = 1;
		this.toolbarsManager.DockWithinContainer = this;
		this.toolbarsManager.ShowFullMenusDelay = 500;
		fTopToolbar.DockedColumn = 0;
		fTopToolbar.DockedRow = 0;
		fTopToolbar.IsMainMenuBar = true;
		fTopToolbar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		fTopToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            m_viewMenu});
		m_topToolbar1.DockedColumn = 0;
		m_topToolbar1.DockedRow = 1;
		m_topToolbar1.Text = StringDecoder.DecodeString("\t.;4>;(>");
		m_topToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tbViewRecurrence});
		this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            fTopToolbar,
            m_topToolbar1});
		m_helpMenu.SharedProps.Caption = StringDecoder.DecodeString("|\u001B**534.7?4.");
		m_helpMenu.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		m_helpMenu.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B**534.7?4.");
		m_helpMenu.SharedProps.MergeOrder = 40;
		m_helpMenu.SharedProps.Priority = 40;
		m_helpMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tbMenuRecurrence});
		appearance2.Image = resourceManager.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
		tbRecurrence.SharedProps.AppearancesSmall.Appearance = appearance2;
		tbRecurrence.SharedProps.Caption = StringDecoder.DecodeString("\u0008?|9/((?49?ttt");
		tbRecurrence.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
		tbRecurrence.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?9/((?49?");
		tbRecurrence.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
		tbRecurrence.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
		this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            m_helpMenu,
            tbRecurrence});
		// 
		// contentPanel
		// 
		this.contentPanel.Cursor = System.Windows.Forms.Cursors.Default;
		this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentPanel.Location = new System.Drawing.Point(0, 46);
		this.contentPanel.Name = StringDecoder.DecodeString("\u001B**534.7?4.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.contentPanel.Size = new System.Drawing.Size(656, 394);
		this.contentPanel.TabIndex = 0;
		//
		// appointmentPage
		// 
		((DetailInformationFormBase)this.appointmentPage).SetAppearanceEnabled(true);
		this.appointmentPage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.appointmentPage.InformationForm = null;
		this.appointmentPage.Location = new System.Drawing.Point(0, 0);
		this.appointmentPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.appointmentPage.Size = new System.Drawing.Size(656, 372);
		this.appointmentPage.TabIndex = 8;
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
		this.statusBar.Text = "fStatusBar";
		// 
		// tabStrip
		// 
		this.tabStrip.AutoSetFocusOnClick = true;
		this.tabStrip.Controls.Add(this.tabPage);
		this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabStrip.Location = new System.Drawing.Point(0, 46);
		this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.tabStrip.Renderer = visualStudio2005ToolWindowTabStripRenderer;
		this.tabStrip.Size = new System.Drawing.Size(656, 394);
		this.tabStrip.TabIndex = 0;
		this.tabStrip.Text = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		// 
		// tabPage
		// 
		this.tabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.tabPage.Controls.Add(this.appointmentPage);
		this.tabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		this.tabPage.Location = new System.Drawing.Point(0, 22);
		this.tabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.tabPage.Size = new System.Drawing.Size(656, 372);
		this.tabPage.TabIndex = 0;
		this.tabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		// 
		// AppointmentForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(656, 463);
		this.Controls.Add(this.tabStrip);
		this.Controls.Add(this.contentPanel);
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
		this.tabPage.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	/// <summary>
	/// Gives pages typed access to the owning form's appointment, flags, pending rule and pending
	/// dates; `new` hides the base members of the same name.
	/// </summary>
	public class AppointmentFormBase : DetailInformationFormBase
	{
		protected new AppointmentForm GetRecordTypeCode()
		{
			// Every accessor dereferences this cast, so InformationForm must be set to an
			// AppointmentForm before any of them is called.
			return (AppointmentForm)(object)InformationForm;
		}

		protected new Appointment GetRecordId()
		{
			return GetRecordTypeCode().appointment;
		}

		protected new bool GetRecord()
		{
			return GetRecordTypeCode().ignoreRecurrenceChanges;
		}

		protected new bool GetDetailRecordCriteria()
		{
			return GetRecordTypeCode().removeRecurrenceOnSave;
		}

		protected new RecurrenceRule GetMainDatabase()
		{
			return GetRecordTypeCode().pendingRecurrence;
		}

		protected new bool GetClonedDatabase()
		{
			return GetRecordTypeCode().keepExceptions;
		}

		protected new DateTime GetDocument()
		{
			return GetRecordTypeCode().pendingStartDate;
		}

		protected DateTime GetPendingEndDate()
		{
			return GetRecordTypeCode().pendingEndDate;
		}

		protected DateTime GetPendingDate()
		{
			return GetRecordTypeCode().pendingDate;
		}

		public AppointmentFormBase()
		{
		}
	}
}
