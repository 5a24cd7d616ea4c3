using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The model that the main window and its views work on: the document (the data store of the
/// data file), the program's settings, the open information forms, the session lock, the hot
/// keys and the window layouts.
/// </summary>
public partial class ViewContext
{
	/// <summary>
	/// The id that stands for "the whole plan" where a record id is expected.
	/// </summary>
	public static readonly Guid Project = Guid.Empty;

	private PlannerDatabase dataStore;
	private bool isDefaultModel;
	private ViewSettings settings;
	private EventHandler settingsChanged;
	private Hashtable openForms = new Hashtable();
	private Hashtable layouts = new Hashtable();
	private HotKeySetting convertToTaskHotKey;
	private bool sessionLocked;
	private string sessionPassword;
	private Form planOfTheDay;
	private ClockForm clock;
	private int updateSuspendCount;

	/// <summary>
	/// The default model: the program's own document, over a new data file.
	/// </summary>
	public ViewContext() : this(NewDataStore(), true)
	{
	}

	/// <summary>
	/// A model over the given data store.
	/// </summary>
	public ViewContext(PlannerDatabase dataStore, bool isDefaultModel)
	{
		this.dataStore = dataStore;
		this.isDefaultModel = isDefaultModel;
		this.settings = new ViewSettings(this);
		this.convertToTaskHotKey = new HotKeySetting(this, "ClockKey");
		if (dataStore != null)
		{
			dataStore.SetViewContext(this);
			dataStore.FileNameChanged += new EventHandler(OnFileNameChanged);
			dataStore.Saved += new EventHandler(OnDataSaved);
		}
	}

	private static PlannerDatabase NewDataStore()
	{
		PlannerDatabase store = new PlannerDatabase();
		store.New();
		return store;
	}

	#region Document

	public PlannerDatabase GetDataStore()
	{
		return dataStore;
	}

	public PlannerDatabase DataStore
	{
		get { return dataStore; }
	}

	public PlannerDatabase GetDatabase()
	{
		return dataStore;
	}

	public PlannerDatabase Database
	{
		get { return dataStore; }
	}

	public PlannerDatabase GetDataSet()
	{
		return dataStore;
	}

	public PlannerDatabase MainDatabase
	{
		get { return dataStore; }
	}

	public PlannerDatabase ParentDatabase
	{
		get { return dataStore; }
	}

	/// <summary>
	/// The data store's recent files from the settings (as OnFileNameChanged keeps them there).
	/// </summary>
	public void ReadRecentFiles()
	{
		dataStore.SetRecentFiles(GetOption("RecentFiles", string.Empty).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries), 4);
	}

	private void OnFileNameChanged(object sender, EventArgs e)
	{
		SetOption("RecentFiles", string.Join("\n", dataStore.RecentFiles));
	}

	/// <summary>
	/// The table of the data file that holds the records of the type (null: none).
	/// </summary>
	public System.Data.DataTable GetDataTable(DataSetBase.RecordType recordType)
	{
		for (int i = 0; i < dataStore.TableCount; i++)
		{
			DataSetBase.DataTableHandler handler = dataStore.GetTable(i) as DataSetBase.DataTableHandler;
			if (handler != null && handler.RecordType == (int) recordType)
				return handler.DataTable;
		}
		return null;
	}

	/// <summary>
	/// True for the program's own document (the one the main window opens with).
	/// </summary>
	public bool IsDefaultModel
	{
		get { return isDefaultModel; }
	}

	/// <summary>
	/// Stops views from refreshing while a batch of changes is made; pairs with ResumeUpdates.
	/// </summary>
	public void SuspendUpdates()
	{
		updateSuspendCount++;
	}

	/// <summary>
	/// Ends a SuspendUpdates; with refresh, the views are told of the changes once.
	/// </summary>
	public void ResumeUpdates(bool refresh)
	{
		if (updateSuspendCount > 0)
			updateSuspendCount--;
		if (refresh && updateSuspendCount == 0)
			settings.RaiseChanged();
	}

	public bool IsUpdateSuspended()
	{
		return updateSuspendCount > 0;
	}

	#endregion

	#region Settings

	public ViewSettings GetSettings()
	{
		return settings;
	}

	public ViewSettings Settings
	{
		get { return settings; }
	}

	public void AddSettingsChangedHandler(EventHandler handler)
	{
		settingsChanged += handler;
	}

	public void RemoveSettingsChangedHandler(EventHandler handler)
	{
		settingsChanged -= handler;
	}

	/// <summary>
	/// Tells the listeners (the main window's hot keys, the views) that settings have changed.
	/// </summary>
	public void OnSettingsChanged()
	{
		if (settingsChanged != null)
			settingsChanged(this, EventArgs.Empty);
	}

	/// <summary>
	/// The key of the hot key that opens quick task entry (0: none).
	/// </summary>
	public int SummonNoteHotKey
	{
		get { return settings.Store.KeyExists("HotKey") ? settings.Store.GetValue("HotKey") : 0; }
		set { settings.Store.SetValue("HotKey", value, true); }
	}

	/// <summary>
	/// The modifiers (HotKey.HotKeyModifiers) of the quick task entry hot key.
	/// </summary>
	public int SummonNoteHotKeyModifiers
	{
		get { return settings.Store.KeyExists("HotKeyModifiers") ? settings.Store.GetValue("HotKeyModifiers") : 0; }
		set { settings.Store.SetValue("HotKeyModifiers", value, true); }
	}

	public int GetHotKey()
	{
		return SummonNoteHotKey;
	}

	public int GetHotKeyModifiers()
	{
		return SummonNoteHotKeyModifiers;
	}

	/// <summary>
	/// The second hot key: it shows or hides today's time.
	/// </summary>
	public HotKeySetting ConvertToTaskHotKey
	{
		get { return convertToTaskHotKey; }
	}

	/// <summary>
	/// True when closing the main window hides it to the tray.
	/// </summary>
	public bool MinimizeToTrayOnClose()
	{
		return settings.Store.KeyExists("MinimizeToTrayOnClose") && settings.Store.GetBool("MinimizeToTrayOnClose");
	}

	/// <summary>
	/// How many windows the layout lets open (0: no limit).
	/// </summary>
	public int GetMaximumOpenWindows()
	{
		return settings.Store.KeyExists("MaximumOpenWindows") ? settings.Store.GetValue("MaximumOpenWindows") : 0;
	}

	public string GetSingularTerm()
	{
		return settings.Store.KeyExists("SingularTerm") ? settings.Store.GetString("SingularTerm") : "Area";
	}

	public string GetPluralTerm()
	{
		return settings.Store.KeyExists("PluralTerm") ? settings.Store.GetString("PluralTerm") : "Areas";
	}

	public Color GetHighPriorityColor()
	{
		return settings.GetColor("HighPriorityColor", Color.Red);
	}

	public Color GetAboveNormalPriorityColor()
	{
		return settings.GetColor("AboveNormalPriorityColor", Color.DarkOrange);
	}

	public Color GetNormalPriorityColor()
	{
		return settings.GetColor("NormalPriorityColor", Color.Black);
	}

	public Color GetBelowNormalPriorityColor()
	{
		return settings.GetColor("BelowNormalPriorityColor", Color.Blue);
	}

	#endregion

	#region Session lock

	/// <summary>
	/// True when the option to lock the session on minimising is set.
	/// </summary>
	public bool CanLockSession()
	{
		return settings.Store.KeyExists("LockOnMinimize") && settings.Store.GetBool("LockOnMinimize");
	}

	public void LockSession()
	{
		sessionLocked = true;
	}

	public bool IsSessionLocked()
	{
		return sessionLocked;
	}

	/// <summary>
	/// The password that unlocks a locked session (null: none, the session unlocks at once).
	/// </summary>
	public void SetSessionPassword(string password)
	{
		sessionPassword = password;
	}

	/// <summary>
	/// Asks for the password when one is set; returns true when the session is unlocked.
	/// </summary>
	public bool UnlockSession()
	{
		if (!sessionLocked)
			return true;
		if (sessionPassword == null || sessionPassword.Length == 0)
		{
			sessionLocked = false;
			return true;
		}
		using (UnlockForm form = new UnlockForm())
		{
			if (form.ShowDialog() == DialogResult.OK && form.Password == sessionPassword)
				sessionLocked = false;
		}
		return !sessionLocked;
	}

	private class UnlockForm : Form
	{
		private TextBox passwordBox = new TextBox();

		public UnlockForm()
		{
			Text = "Unlock";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(260, 70);
			passwordBox.UseSystemPasswordChar = true;
			passwordBox.SetBounds(10, 10, 240, 20);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(175, 38, 75, 24);
			Controls.Add(passwordBox);
			Controls.Add(ok);
			AcceptButton = ok;
		}

		public string Password
		{
			get { return passwordBox.Text; }
		}
	}

	#endregion

	#region Plan of the day and today's time

	public bool IsPlanOfTheDayActive()
	{
		return planOfTheDay != null && !planOfTheDay.IsDisposed;
	}

	/// <summary>
	/// Makes the window the plan of the day (the window the day starts with).
	/// </summary>
	public void PlanOfTheDaySet(Form form)
	{
		planOfTheDay = form;
	}

	/// <summary>
	/// Shows the window with today's date and time, or hides it when it shows.
	/// </summary>
	public void ShowHideTodaysTime()
	{
		if (clock == null || clock.IsDisposed)
			clock = new ClockForm();
		if (clock.Visible)
			clock.Hide();
		else
		{
			clock.Show();
			clock.Activate();
		}
	}

	/// <summary>
	/// True while the window with today's time shows.
	/// </summary>
	public bool IsTodaysTimeVisible()
	{
		return clock != null && !clock.IsDisposed && clock.Visible;
	}

	private class ClockForm : Form
	{
		private Label label = new Label();
		private Timer timer = new Timer();

		public ClockForm()
		{
			Text = DateTime.Today.ToLongDateString();
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			TopMost = true;
			ShowInTaskbar = false;
			ClientSize = new Size(220, 50);
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Font = new Font(FontFamily.GenericSansSerif, 16f);
			Controls.Add(label);
			timer.Interval = 1000;
			timer.Tick += new EventHandler(OnTick);
			OnTick(this, EventArgs.Empty);
			timer.Start();
		}

		private void OnTick(object sender, EventArgs e)
		{
			label.Text = DateTime.Now.ToLongTimeString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}

	#endregion

	#region Open information forms

	/// <summary>
	/// The open information form of the kind for the record, or null.
	/// </summary>
	public RecordInformationForm FindOpenForm(int formKind, object recordId)
	{
		RecordInformationForm form = openForms[formKind + "|" + recordId] as RecordInformationForm;
		Control control = (object) form as Control;
		if (control != null && control.IsDisposed)
		{
			openForms.Remove(formKind + "|" + recordId);
			return null;
		}
		return form;
	}

	public void RegisterOpenForm(int formKind, object recordId, RecordInformationForm form)
	{
		openForms[formKind + "|" + recordId] = form;
	}

	/// <summary>
	/// Closes the open information forms, each as its own close does (File > New and Open, before
	/// the data they show is replaced); false when one stays open.
	/// </summary>
	public bool CloseOpenForms()
	{
		foreach (RecordInformationForm form in new ArrayList(openForms.Values))
		{
			form.Close();
			if (!form.IsDisposed)
				return false;
		}
		openForms.Clear();
		return true;
	}

	#endregion

	#region Window layouts

	/// <summary>
	/// The windows (their DocumentViewContainerIds) the layout had open, or null for a layout never
	/// saved.
	/// </summary>
	public ArrayList GetLayout(int layoutId)
	{
		return layouts[layoutId] as ArrayList;
	}

	public void SetLayout(int layoutId, ArrayList containerIds)
	{
		layouts[layoutId] = containerIds;
	}

	#endregion

	/// <summary>
	/// The settings of the program: values by key, and a changed event for the views.
	/// </summary>
	public class SettingsBase
	{
		private ViewContext context;
		private SettingsStore store = new SettingsStore();

		public SettingsBase(ViewContext context)
		{
			this.context = context;
		}

		/// <summary>Settings kept in an existing store (the program's settings store).</summary>
		public SettingsBase(ViewContext context, SettingsStore store) : this(context)
		{
			this.store = store;
		}

		protected ViewContext Context
		{
			get { return context; }
		}

		public SettingsStore Store
		{
			get { return store; }
		}

		/// <summary>
		/// A part of the settings; it keeps its values in its owner's store.
		/// </summary>
		public class SettingsSectionBase
		{
			private SettingsBase owner;

			public SettingsSectionBase(SettingsBase owner)
			{
				this.owner = owner;
			}

			public SettingsStore Store
			{
				get { return owner.Store; }
			}
		}
	}

	/// <summary>
	/// The settings the views read (status bar, deleted items, colours).
	/// </summary>
	public partial class ViewSettings : SettingsBase
	{
		private EventHandler dataChanged;

		public ViewSettings(ViewContext context) : base(context)
		{
			Store.Changed += new EventHandler(OnStoreChanged);
		}

		public bool ShowStatusBar()
		{
			return !Store.KeyExists("ShowStatusBar") || Store.GetBool("ShowStatusBar");
		}

		public bool ShowDeletedItems()
		{
			return Store.KeyExists("ShowDeletedItems") && Store.GetBool("ShowDeletedItems");
		}

		public Color GetColor(string key, Color defaultColor)
		{
			return Store.KeyExists(key) ? Color.FromArgb(Store.GetValue(key)) : defaultColor;
		}

		public void AddDataChangedHandler(EventHandler handler)
		{
			dataChanged += handler;
		}

		public void RemoveDataChangedHandler(EventHandler handler)
		{
			dataChanged -= handler;
		}

		internal void RaiseChanged()
		{
			if (dataChanged != null)
				dataChanged(this, EventArgs.Empty);
		}

		private void OnStoreChanged(object sender, EventArgs e)
		{
			if (!Context.IsUpdateSuspended())
				RaiseChanged();
			Context.OnSettingsChanged();
		}
	}

	/// <summary>
	/// A hot key setting (key and modifiers) kept in the settings under a name.
	/// </summary>
	public class HotKeySetting
	{
		private ViewContext context;
		private string name;

		public HotKeySetting(ViewContext context, string name)
		{
			this.context = context;
			this.name = name;
		}

		public int SummonNoteHotKey
		{
			get { return context.settings.Store.KeyExists(name) ? context.settings.Store.GetValue(name) : 0; }
			set { context.settings.Store.SetValue(name, value, true); }
		}

		public int SummonNoteHotKeyModifiers
		{
			get { return context.settings.Store.KeyExists(name + "Modifiers") ? context.settings.Store.GetValue(name + "Modifiers") : 0; }
			set { context.settings.Store.SetValue(name + "Modifiers", value, true); }
		}
	}

	/// <summary>
	/// Setting values by key.
	/// </summary>
	public class SettingsStore
	{
		private Hashtable values = new Hashtable();

		/// <summary>
		/// Raised when SetValue is told to notify.
		/// </summary>
		public event EventHandler Changed;

		public bool KeyExists(string key)
		{
			return values.ContainsKey(key);
		}

		/// <summary>The keys that hold a value.</summary>
		public ICollection Keys
		{
			get { return values.Keys; }
		}

		/// <summary>The value kept under the key, as it was set (null when none is).</summary>
		public object GetObject(string key)
		{
			return values[key];
		}

		public bool GetBool(string key)
		{
			return Convert.ToBoolean(values[key]);
		}

		public int GetValue(string key)
		{
			return Convert.ToInt32(values[key]);
		}

		public string GetString(string key)
		{
			return Convert.ToString(values[key]);
		}

		public DateTime GetDateTime(string key)
		{
			return Convert.ToDateTime(values[key]);
		}

		public void SetValue(string key, object value)
		{
			SetValue(key, value, false);
		}

		public void SetValue(string key, object value, bool notify)
		{
			values[key] = value;
			if (notify && Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}
