/*
 * Handles main-window events and exposes the window's managers, model and form ids to the base
 * Assessment form. When the interface layout allows configuration, CloseMatchingChildren applies
 * the user's view filters, refreshes the view and closes MDI children whose container id belongs
 * to a record kind that is now hidden. UpdateCommandStates then enables or disables menu commands
 * from the same user criteria. UpdateHotKeys keeps two hot keys in step with the model's settings
 * by registering, updating or unregistering them. The static constructor sets up the command
 * handler registry, the starting hot key ids and the list of open children.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Record;
using Dalriza.Achieve;
using Dalriza.Common.Win32;

public partial class MainForm2 : Assessment, IReminderTaskDisplay, IFindObjectSelector { // [TRN:1]

	public ImageList GetImageList() { // [TRN:2]
		return imageList; // [TRN:4]
	}

	public override UltraTabbedMdiManager TabbedMdiManager { // [TRN:5]
		get {
			return tabbedMdiManager; // [TRN:6]
		}
	}

	protected override UltraDockManager DockManager {
		get {
			return dockManager; // [TRN:7]
		}
	}

	protected ViewContext GetModel() { // [TRN:8]
		return model; // [TRN:10]
	}

	protected void SetModel(ViewContext value) { // [TRN:11]
		model = value; // [TRN:12]
		// The model is stored both here and on the base form, so GetModel and base.Model return
		// the same ViewContext; setting only the field would leave the base form on the previous
		// model.
		base.Model = model; // [TRN:13]
	}

	protected override int LayoutFormId {
		get {
			// The fixed form id 10 shifted by layoutOffset; for example an offset of 2 gives 12.
			return 10 + layoutOffset; // [TRN:14]
		}
	}

	protected override int FormId {
		get {
			return 10;
		}
	}

	protected override Type ModelType {
		get {
			return typeof (ViewContext);
		}
	}

	protected override UltraToolbarsManager ToolbarsManager {
		get {
			return toolbarsManager; // [TRN:15]
		}
	}

	private void CloseMatchingChildren(Object sender, EventArgs e) { // [TRN:16]
		// Filtering and closing children run only when the layout allows configuration; command
		// states are updated in either case.
		if (m_userInterfaceLayout.AllowConfigure) { // [TRN:17]
			InterfaceMode criteria = InterfaceMode.GetUserSpecificDatabaseCriteria(); // [TRN:18]

			// The filters are applied before the view update below, so the refreshed view already
			// uses the user's criteria.
			base.SetViewFilters(criteria.GetSelectCriteria()); // [TRN:20]

			GetClonedDatabase();

			base.UpdateView(null, EventArgs.Empty); // [TRN:22]

			bool showBackstage = criteria.GetTask();
			bool showFrontstage = criteria.GetContact();
			bool showOther = criteria.GetOtherRecords();
			
			// Ids 1, 2, 3 and 10 stay open when tasks or contacts are shown; 4 and 12 when other
			// records or contacts are shown; 5, 6, 7, 13 and 16 only when other records are shown;
			// 8, 9, 11, 14 and 15 only when contacts are shown. Children with a null id or an id
			// outside 1 to 16 are never closed here.
			foreach (Form menuChild in MdiChildren) {
				BaseForm menuBaseForm = menuChild as BaseForm;
				if (menuBaseForm != null) {
					Object id = menuBaseForm.ModelViewContainerId;
					if (id != null) { // [TRN:23]
						if (1.Equals(id)) { // [TRN:24]
							if (!(showBackstage || showFrontstage)) {
								menuChild.Close();
							}
						} else if (2.Equals(id)) { // [TRN:25]
							if (!(showBackstage || showFrontstage)) {
								menuChild.Close();
							}
						} else if (3.Equals(id)) { // [TRN:26]
							if (!(showBackstage || showFrontstage)) {
								menuChild.Close();
							}
						} else if (4.Equals(id)) { // [TRN:27]
							if (!(showOther || showFrontstage)) {
								menuChild.Close();
							}
						} else if (5.Equals(id)) { // [TRN:28]
							if (!showOther) {
								menuChild.Close();
							}
						} else if (6.Equals(id)) { // [TRN:29]
							if (!showOther) {
								menuChild.Close();
							}
						} else if (7.Equals(id)) { // [TRN:30]
							if (!showOther) {
								menuChild.Close();
							}
						} else if (8.Equals(id)) { // [TRN:31]
							if (!showFrontstage) {
								menuChild.Close();
							}
						} else if (9.Equals(id)) { // [TRN:32]
							if (!showFrontstage) {
								menuChild.Close();
							}
						} else if (10.Equals(id)) { // [TRN:33]
							if (!(showBackstage || showFrontstage)) {
								menuChild.Close();
							}
						} else if (11.Equals(id)) { // [TRN:34]
							if (!showFrontstage) {
								menuChild.Close();
							}
						} else if (12.Equals(id)) { // [TRN:35]
							if (!(showFrontstage || showOther)) {
								menuChild.Close();
							}
						} else if (13.Equals(id)) { // [TRN:36]
							if (!showOther) {
								menuChild.Close();
							}
						} else if (14.Equals(id)) { // [TRN:37]
							if (!showFrontstage) {
								menuChild.Close();
							}
						} else if (15.Equals(id)) { // [TRN:38]
							if (!showFrontstage) {
								menuChild.Close();
							}
						} else if (16.Equals(id)) {
							if (!showOther) {
								menuChild.Close();
							}
						}
					}
				}
			}
		}
		UpdateCommandStates(); // [TRN:39]
	}
	
	private void UpdateCommandStates() { // [TRN:40]
		InterfaceMode criteria = InterfaceMode.GetUserSpecificDatabaseCriteria(); // [TRN:41]
		// Commands are grouped by the criteria flag that controls them, and this first group
		// follows GetTask.
		bool show = criteria.GetTask();
		
		EnableCommand(Commands.ViewGotoProjects, show); // [TRN:42]
		EnableCommand(Commands.FileNewProject, show); // [TRN:43]

		EnableCommand(Commands.ViewGotoTasks, show); // [TRN:44]
		EnableCommand(Commands.FileNewTask, show); // [TRN:45]

		EnableCommand(Commands.ViewGotoTimeCharts, show); // [TRN:46]
		EnableCommand(Commands.ViewGotoWeeklySchedule, show); // [TRN:47]
		EnableCommand(Commands.FileNewAppointment, show); // [TRN:48]
		EnableCommand(Commands.FileNewCalendarEvent, show); // [TRN:49]

		EnableCommand(Commands.ActionsReschedule, show); // [TRN:50]

		// From here the contact flag controls the commands.
		show = criteria.GetContact();

		EnableCommand(Commands.ViewGotoContacts, show); // [TRN:51]
		EnableCommand(Commands.FileNewContact, show); // [TRN:52]

		EnableCommand(Commands.ViewGotoFileOrganizer, show); // [TRN:53]

		EnableCommand(Commands.ViewGotoTaskChooser, show); // [TRN:54]
		EnableCommand(Commands.FileNewFileItem, show); // [TRN:55]

		EnableCommand(Commands.ViewGotoResources, show); // [TRN:56]
		EnableCommand(Commands.FileNewResource, show); // [TRN:57]

		EnableCommand(Commands.ToolsChangeWorkingTime, show); // [TRN:58]
		EnableCommand(Commands.ToolsDailyPlanningWizard, show); // [TRN:59]
		EnableCommand(Commands.ToolsOutlookSynchronization, show); // [TRN:60]
		EnableCommand(Commands.ToolsProjectBlockSchedulingOptions, show); // [TRN:61]
		EnableCommand(Commands.ToolsProjectCaptureWizard, show); // [TRN:62]
		EnableCommand(Commands.ToolsWeeklyPlanningWizard, show); // [TRN:63]

		EnableCommand(Commands.ViewGotoMasterOutline, show); // [TRN:64]

		// Notes remain enabled when either contacts or other records are shown.
		show |= criteria.GetOtherRecords();

		EnableCommand(Commands.ViewGotoNotes, show); // [TRN:65]
		EnableCommand(Commands.FileNewNote, show); // [TRN:66]

		// The remaining commands are always enabled, whatever the criteria say.
		show = true;

		EnableCommand(Commands.FileNewDream, show); // [TRN:67]

		EnableCommand(Commands.ViewGotoGoals, show); // [TRN:68]
		EnableCommand(Commands.FileNewGoal, show); // [TRN:69]

		EnableCommand(Commands.ViewGotoMetrics, show); // [TRN:70]
		EnableCommand(Commands.FileNewMetric, show); // [TRN:71]

		EnableCommand(Commands.ViewGotoWishList, show); // [TRN:72]
		EnableCommand(Commands.FileNewWish, show); // [TRN:73]
		EnableCommand(Commands.ToolsWishBrainstormingWizard, show); // [TRN:74]

		EnableCommand(Commands.ViewGotoLifePlan, show); // [TRN:75]

		if (toolbarsManager != null) { // [TRN:76]
			SyncItemRecord.RefreshTools(SyncItemRecord.RecordTypeId()); // [TRN:77]
		}
	}
	
	private void OnToolbarRefresh(Object sender, EventArgs e) { // [TRN:78]
		GetDocument();
	}

	private void OnLayoutRefresh(Object sender, EventArgs e) { // [TRN:79]
		GetDetailRecordCriteria(); // [TRN:80]
	}

    private void OnExitRequested(Object sender, EventArgs e) {
        // When SaveChangesFirst returns false the window stays open.
        if (SaveChangesFirst())
            Close(true);
    }

	private void OnShowSettings(Object sender, EventArgs e) { // [TRN:81]
		GetRecord(); // [TRN:82]
	}

	private void UpdateHotKeys(Object sender, EventArgs e) {
		if (model != null) {
			// A hot key that does not exist yet counts as changed, so the first call with a
			// non-zero key value reaches the registration branch.
			bool changed = (primaryHotKey == null);

			int keyValue = model.SummonNoteHotKey;
			if (primaryHotKey != null) { // [TRN:83]
				if ((int)primaryHotKey.Key != keyValue) { // [TRN:84]
					changed = true;
				} else if ((int)primaryHotKey.KeyModifiers != model.SummonNoteHotKeyModifiers) { // [TRN:85]
					changed = true;
				}
			}
			if (changed) {
				// A key value of 0 unregisters and drops an existing hot key; if none exists
				// nothing happens.
				if (keyValue == 0) { // [TRN:86]
					if (primaryHotKey != null) { // [TRN:87]
						primaryHotKey.Unregister(this);
						primaryHotKey = null;
					}
				} else {
					if (primaryHotKey == null) { // [TRN:88]
						// Each new HotKey takes the next id from the counter, so a key removed and
						// created again gets a new id, for example 1047 and then 1048.
						primaryHotKey = new HotKey(primaryHotKeyId++, (Keys)keyValue, (HotKey.HotKeyModifiers)model.SummonNoteHotKeyModifiers);
					} else {
						primaryHotKey.Key = (Keys)keyValue;
						primaryHotKey.KeyModifiers = (HotKey.HotKeyModifiers)model.SummonNoteHotKeyModifiers;
					}
					// Registration runs both after a new key is created and after the key or
					// modifiers of an existing one are changed in place.
					primaryHotKey.Register(this);
				}
			}
			changed = (secondaryHotKey == null);

			// The same steps repeat for the second hot key, whose settings come from
			// model.ConvertToTaskHotKey.
			keyValue = model.ConvertToTaskHotKey.SummonNoteHotKey;
			if (secondaryHotKey != null) { // [TRN:89]
				if ((int)secondaryHotKey.Key != keyValue) { // [TRN:90]
					changed = true;
				} else if ((int)secondaryHotKey.KeyModifiers != model.ConvertToTaskHotKey.SummonNoteHotKeyModifiers) { // [TRN:91]
					changed = true;
				}
			}
			if (changed) {
				if (keyValue == 0) { // [TRN:92]
					if (secondaryHotKey != null) { // [TRN:93]
						secondaryHotKey.Unregister(this);
						secondaryHotKey = null;
					}

				} else {
					if (secondaryHotKey == null) { // [TRN:94]
						secondaryHotKey = new HotKey(secondaryHotKeyId++, (Keys)keyValue, (HotKey.HotKeyModifiers)model.ConvertToTaskHotKey.SummonNoteHotKeyModifiers);
					} else {
						secondaryHotKey.Key = (Keys)keyValue;
						secondaryHotKey.KeyModifiers = (HotKey.HotKeyModifiers)model.ConvertToTaskHotKey.SummonNoteHotKeyModifiers;
					}
					secondaryHotKey.Register(this);
				}
			}
		}
	}
			
	private void OnPanelRefresh(Object sender, EventArgs e) { // [TRN:95]
		// Forwards to OnShowSettings with the panel as the sender.
		OnShowSettings(panel, e); // [TRN:96]
	}
	
	private void OnPanelClosed(Object sender, EventArgs e) {
		// activePanel is cleared only when the panel that closed is the active one.
		if (sender == activePanel) {
			activePanel = null;
		}
	}

	static MainForm2() {
		modelTypeRegistry = new AttributeCommandHandler(typeof(MainForm2), null, null);
		// The two hot key id counters start at separate values and each grows by one for every hot
		// key of its kind that is created.
		primaryHotKeyId = 1047;
		secondaryHotKeyId = 51047;
		openChildren = new ArrayList();
	}
}
