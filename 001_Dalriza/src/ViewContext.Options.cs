using System;
using System.Collections;
using System.Drawing;

// The settings the Options dialog (OptionsForm) reads and saves, kept in the program's settings
// store (ViewSettings.Store, which SettingsFile keeps between starts). The reminders, calendar,
// general, next actions and defer options live in OptionsSettings over the same store.
public partial class ViewContext
{
	private OptionsSettings options;

	/// <summary>The options of the calendar, general, next actions and defer pages.</summary>
	internal OptionsSettings Options
	{
		get
		{
			if (options == null)
				options = new OptionsSettings(this);
			return options;
		}
	}

	private Dalriza.Achieve.Model.AutomatedBackupSettings backup;

	/// <summary>The automated backup of the data file.</summary>
	public Dalriza.Achieve.Model.AutomatedBackupSettings AutomatedBackup
	{
		get
		{
			if (backup == null)
				backup = new Dalriza.Achieve.Model.AutomatedBackupSettings(settings);
			return backup;
		}
	}

	/// <summary>
	/// The automated backup after a save, as its options say: the first save of a day writes a
	/// copy into the backup folder, which keeps the newest DailyRotation copies.
	/// </summary>
	private void OnDataSaved(object sender, EventArgs e)
	{
		Dalriza.Achieve.Model.AutomatedBackupSettings backup = AutomatedBackup;
		if (!backup.Enabled || backup.Folder.Length == 0)
			return;
		string today = System.IO.Path.GetFileNameWithoutExtension(dataStore.FileName) + " " + DateTime.Now.ToString("yyyy-MM-dd") + " *";
		if (!System.IO.Directory.Exists(backup.Folder) || System.IO.Directory.GetFiles(backup.Folder, today).Length == 0)
			dataStore.Backup(backup.Folder, backup.DailyRotation);
	}

	private bool GetOption(string key, bool defaultValue)
	{
		return settings.Store.KeyExists(key) ? settings.Store.GetBool(key) : defaultValue;
	}

	private int GetOption(string key, int defaultValue)
	{
		return settings.Store.KeyExists(key) ? settings.Store.GetValue(key) : defaultValue;
	}

	private string GetOption(string key, string defaultValue)
	{
		return settings.Store.KeyExists(key) ? settings.Store.GetString(key) : defaultValue;
	}

	private DateTime GetOption(string key, DateTime defaultValue)
	{
		return settings.Store.KeyExists(key) ? settings.Store.GetDateTime(key) : defaultValue;
	}

	private void SetOption(string key, object value)
	{
		settings.Store.SetValue(key, value, true);
	}

	#region Priority colours (the keys GetHighPriorityColor and its kin read)

	public void SetHighPriorityColor(Color color) { SetOption("HighPriorityColor", color.ToArgb()); }
	public void SetAboveNormalPriorityColor(Color color) { SetOption("AboveNormalPriorityColor", color.ToArgb()); }
	public void SetNormalPriorityColor(Color color) { SetOption("NormalPriorityColor", color.ToArgb()); }
	public void SetBelowNormalPriorityColor(Color color) { SetOption("BelowNormalPriorityColor", color.ToArgb()); }

	public bool UseLowestAncestorPriorityForColoring
	{
		get { return GetOption("UseLowestAncestorPriorityForColoring", false); }
		set { SetOption("UseLowestAncestorPriorityForColoring", value); }
	}

	#endregion

	#region Display and grids

	public bool ShowCompletedItemsLast
	{
		get { return GetOption("ShowCompletedItemsLast", false); }
		set { SetOption("ShowCompletedItemsLast", value); }
	}

	public bool RecordWorkExpensesOnTaskCompletion
	{
		get { return GetOption("RecordWorkExpensesOnTaskCompletion", false); }
		set { SetOption("RecordWorkExpensesOnTaskCompletion", value); }
	}

	public bool UseGridPrintFont
	{
		get { return GetOption("UseGridPrintFont", false); }
		set { SetOption("UseGridPrintFont", value); }
	}

	public bool UseGridScreenFont
	{
		get { return GetOption("UseGridScreenFont", false); }
		set { SetOption("UseGridScreenFont", value); }
	}

	public string GridPrintFontName
	{
		get { return GetOption("GridPrintFontName", SystemFonts.DefaultFont.Name); }
		set { SetOption("GridPrintFontName", value); }
	}

	public int GridPrintFontSize
	{
		get { return GetOption("GridPrintFontSize", 8); }
		set { SetOption("GridPrintFontSize", value); }
	}

	public string GridScreenFontName
	{
		get { return GetOption("GridScreenFontName", SystemFonts.DefaultFont.Name); }
		set { SetOption("GridScreenFontName", value); }
	}

	public int GridScreenFontSize
	{
		get { return GetOption("GridScreenFontSize", 8); }
		set { SetOption("GridScreenFontSize", value); }
	}

	public bool UseFullProjectPathInTaskList
	{
		get { return GetOption("UseFullProjectPathInTaskList", false); }
		set { SetOption("UseFullProjectPathInTaskList", value); }
	}

	public bool BoldItemsWithChildren
	{
		get { return GetOption("BoldItemsWithChildren", false); }
		set { SetOption("BoldItemsWithChildren", value); }
	}

	public Color GridBackgroundColor
	{
		get { return settings.GetColor("GridBackgroundColor", SystemColors.Window); }
		set { SetOption("GridBackgroundColor", value.ToArgb()); }
	}

	public int GridIndentationLevel
	{
		// The Options dialog takes 1 to 5 (its own default 1).
		get { return GetOption("GridIndentationLevel", 1); }
		set { SetOption("GridIndentationLevel", value); }
	}

	public int GridRowContrast
	{
		get { return GetOption("GridRowContrast", 1); }
		set { SetOption("GridRowContrast", value); }
	}

	public bool UseGridGradientBackgrounds
	{
		get { return GetOption("UseGridGradientBackgrounds", false); }
		set { SetOption("UseGridGradientBackgrounds", value); }
	}

	public bool DisplayOption
	{
		get { return GetOption("DisplayOption", false); }
		set { SetOption("DisplayOption", value); }
	}

	public int FastLoadLayout
	{
		get { return GetOption("FastLoadLayout", 0); }
		set { SetOption("FastLoadLayout", value); }
	}

	public bool SupportPrintInColor
	{
		get { return GetOption("SupportPrintInColor", true); }
		set { SetOption("SupportPrintInColor", value); }
	}

	/// <summary>Sets the option MinimizeToTrayOnClose() reads.</summary>
	public void SetMinimizeToTrayOnClose(bool value)
	{
		SetOption("MinimizeToTrayOnClose", value);
	}

	#endregion

	#region Calendar, scheduling and reminders

	/// <summary>The time of day the calendar's day starts with.</summary>
	public DateTime CalendarStartTime
	{
		get { return GetOption("CalendarStartTime", DateTime.Today.AddHours(8)); }
		set { SetOption("CalendarStartTime", value); }
	}

	/// <summary>The minutes before an appointment that a new appointment's reminder rings (-1: none).</summary>
	public int DefaultReminderMinutes
	{
		get { return GetOption("DefaultReminderMinutes", 15); }
		set { SetOption("DefaultReminderMinutes", value); }
	}

	public bool AlwaysUseLeadTimeScheduling
	{
		get { return GetOption("AlwaysUseLeadTimeScheduling", false); }
		set { SetOption("AlwaysUseLeadTimeScheduling", value); }
	}

	public bool PerformDateSchedulingOnReschedule
	{
		get { return GetOption("PerformDateSchedulingOnReschedule", false); }
		set { SetOption("PerformDateSchedulingOnReschedule", value); }
	}

	public bool CompleteAssociatedTask
	{
		get { return GetOption("CompleteAssociatedTask", false); }
		set { SetOption("CompleteAssociatedTask", value); }
	}

	public bool ConfirmTaskCompletion
	{
		get { return GetOption("ConfirmTaskCompletion", true); }
		set { SetOption("ConfirmTaskCompletion", value); }
	}

	public bool AutoSetProjectTaskReminders
	{
		get { return GetOption("AutoSetProjectTaskReminders", false); }
		set { SetOption("AutoSetProjectTaskReminders", value); }
	}

	/// <summary>The time of day of the reminders set on project tasks.</summary>
	public DateTime TaskReminderTime
	{
		get { return GetOption("TaskReminderTime", DateTime.Today.AddHours(8)); }
		set { SetOption("TaskReminderTime", value); }
	}

	#endregion

	#region Master context list

	/// <summary>Adds the contexts of the master context list to the list.</summary>
	public void GetMasterContextList(IList list)
	{
		string text = GetOption("MasterContextList", string.Empty);
		foreach (string context in text.Split('\n'))
		{
			if (context.Length > 0)
				list.Add(context);
		}
	}

	/// <summary>The first context of the master context list that starts with the text (any case); the text itself when none does.</summary>
	public string FindMasterContext(string text)
	{
		ArrayList contexts = new ArrayList();
		GetMasterContextList(contexts);
		foreach (string context in contexts)
		{
			if (text.Length > 0 && context.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
				return context;
		}
		return text;
	}

	public void SetMasterContextList(ICollection contexts)
	{
		ArrayList names = new ArrayList();
		foreach (object context in contexts)
			names.Add(Convert.ToString(context));
		SetOption("MasterContextList", string.Join("\n", (string[]) names.ToArray(typeof(string))));
	}

	#endregion
}

namespace Dalriza.Achieve.Model
{
	/// <summary>The automated backup of the data file: on or off, the folder, the warning and how many backups are kept.</summary>
	public class AutomatedBackupSettings : ViewContext.SettingsBase.SettingsSectionBase
	{
		public AutomatedBackupSettings(ViewContext.SettingsBase owner) : base(owner)
		{
		}

		public bool Enabled
		{
			get { return Store.KeyExists("AutomatedBackup") && Store.GetBool("AutomatedBackup"); }
			set { Store.SetValue("AutomatedBackup", value, true); }
		}

		public string Folder
		{
			get { return Store.KeyExists("AutomatedBackupFolder") ? Store.GetString("AutomatedBackupFolder") : string.Empty; }
			set { Store.SetValue("AutomatedBackupFolder", value, true); }
		}

		/// <summary>The days without a backup after which the program warns.</summary>
		public int WarnDays
		{
			get { return Store.KeyExists("AutomatedBackupWarnDays") ? Store.GetValue("AutomatedBackupWarnDays") : 7; }
			set { Store.SetValue("AutomatedBackupWarnDays", value, true); }
		}

		/// <summary>How many daily backups are kept.</summary>
		public int DailyRotation
		{
			get { return Store.KeyExists("AutomatedBackupDailyRotation") ? Store.GetValue("AutomatedBackupDailyRotation") : 5; }
			set { Store.SetValue("AutomatedBackupDailyRotation", value, true); }
		}
	}
}
