using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Command;
using Dalriza.Record;
using Commands = Dalriza.Achieve.Commands;

/// <summary>
/// The MDI shell of the main window: it opens the windows of the MDI area by their
/// DocumentViewContainerId, keeps the window layouts, routes the toolbar's commands to the
/// methods that carry their ids, and shows the status bar.
/// </summary>
public class Assessment : Form
{
	private ViewContext model;
	private ToolbarTranslator translator;
	private Hashtable commandStates = new Hashtable();
	private RecordSelectCriteria viewFilters;
	private UltraStatusBar statusBar;
	private bool childLayoutCreated;

	/// <summary>
	/// Whether the user may configure which kinds of records the windows show.
	/// </summary>
	protected UserInterfaceLayout m_userInterfaceLayout = new UserInterfaceLayout();

	public Assessment()
	{
		IsMdiContainer = true;
		statusBar = new UltraStatusBar();
		statusBar.Dock = DockStyle.Bottom;
		Controls.Add(statusBar);
		translator = new ToolbarTranslator(typeof(Commands), true, false);
	}

	#region Overridables

	/// <summary>
	/// The command context the commands are routed in by default.
	/// </summary>
	[Browsable(false)]
	protected virtual long DefaultCommandContext
	{
		get { return 0L; }
	}

	public virtual UltraTabbedMdiManager TabbedMdiManager
	{
		get { return null; }
	}

	protected virtual UltraDockManager DockManager
	{
		get { return null; }
	}

	protected virtual UltraToolbarsManager ToolbarsManager
	{
		get { return null; }
	}

	/// <summary>
	/// The id under which the current window layout is kept.
	/// </summary>
	protected virtual int LayoutFormId
	{
		get { return FormId; }
	}

	protected virtual int FormId
	{
		get { return 0; }
	}

	protected virtual Type ModelType
	{
		get { return typeof(ViewContext); }
	}

	/// <summary>
	/// Creates the window of the id, or returns null when it may not open.
	/// </summary>
	protected virtual Form CreateViewContainerForm(object key, bool allowCurrentListClose, bool allowCreate)
	{
		return null;
	}

	/// <summary>
	/// Opens the windows of a layout that was never saved.
	/// </summary>
	protected virtual void CreateDefaultChildLayout()
	{
	}

	/// <summary>
	/// Sets the number of the current window layout.
	/// </summary>
	public virtual void SetLayout(int layout)
	{
	}

	/// <summary>
	/// Closes the window; force closes it also where closing would only hide it.
	/// </summary>
	public virtual void Close(bool force)
	{
		Close();
	}

	#endregion

	#region Model

	protected ViewContext Model
	{
		get { return model; }
		set { model = value; }
	}

	#endregion

	#region Windows of the MDI area

	/// <summary>
	/// Brings the window of the id to the front, opening it when it is not open. Returns null when
	/// it may not open.
	/// </summary>
	public virtual Form DisplayViewContainer(object item)
	{
		Form frm = FindViewContainer(item);
		if (frm == null)
		{
			frm = LoadDocumentViewContainer(item, true);
			if (frm == null)
				return null;
			frm.Show();
		}
		if (frm.WindowState == FormWindowState.Minimized)
			frm.WindowState = FormWindowState.Normal;
		frm.Activate();
		return frm;
	}

	/// <summary>
	/// The open window of the id, or null.
	/// </summary>
	public Form FindViewContainer(object item)
	{
		foreach (Form child in MdiChildren)
		{
			BaseForm baseForm = child as BaseForm;
			if (baseForm != null && !baseForm.IsDisposed && SameId(baseForm.ModelViewContainerId, item))
				return child;
		}
		return null;
	}

	private static bool SameId(object id, object item)
	{
		if (id == null || item == null)
			return false;
		return Convert.ToInt64(id) == Convert.ToInt64(item);
	}

	/// <summary>
	/// Creates the window of the id as a window of the MDI area, not yet shown. A window whose
	/// component licence is refused does not open (null).
	/// </summary>
	protected Form LoadDocumentViewContainer(object key, bool allowCurrentListClose)
	{
		Form frm;
		try
		{
			frm = CreateViewContainerForm(key, allowCurrentListClose, true);
		}
		catch (LicenseException)
		{
			return null;
		}
		if (frm != null)
			frm.MdiParent = this;
		return frm;
	}

	/// <summary>
	/// The record filters the windows apply.
	/// </summary>
	protected void SetViewFilters(RecordSelectCriteria criteria)
	{
		viewFilters = criteria;
	}

	public RecordSelectCriteria GetViewFilters()
	{
		return viewFilters;
	}

	/// <summary>
	/// Refreshes the windows of the MDI area.
	/// </summary>
	protected void UpdateView(object sender, EventArgs e)
	{
		foreach (Form child in MdiChildren)
			child.Refresh();
	}

	/// <summary>
	/// Opens the windows of the current layout: those saved for it, else the default ones.
	/// </summary>
	protected void CreateChildLayout()
	{
		ArrayList ids = model != null ? model.GetLayout(LayoutFormId) : null;
		if (ids == null)
		{
			CreateDefaultChildLayout();
			return;
		}
		foreach (object id in ids)
		{
			Form frm = LoadDocumentViewContainer(id, false);
			if (frm != null)
				frm.Show();
		}
	}

	/// <summary>
	/// Keeps the open windows as the current layout, closes them and opens those of the layout.
	/// </summary>
	protected void SwitchLayout(int layout)
	{
		CloseChildLayout();
		SetLayout(layout);
		CreateChildLayout();
		UpdateToolStates();
	}

	/// <summary>
	/// Keeps the open windows as the current layout and closes them.
	/// </summary>
	protected void CloseChildLayout()
	{
		if (model != null)
		{
			ArrayList ids = new ArrayList();
			foreach (Form child in MdiChildren)
			{
				BaseForm baseForm = child as BaseForm;
				if (baseForm != null && baseForm.ModelViewContainerId != null)
					ids.Add(Convert.ToInt32(baseForm.ModelViewContainerId));
			}
			model.SetLayout(LayoutFormId, ids);
		}
		foreach (Form child in MdiChildren)
			child.Close();
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		if (ToolbarsManager != null)
			ToolbarsManager.ToolClick += new ToolClickEventHandler(OnToolClick);
		if (!childLayoutCreated)
		{
			childLayoutCreated = true;
			CreateChildLayout();
		}
		UpdateToolStates();
	}

	#endregion

	#region Commands

	/// <summary>
	/// Sets whether the command can run; the toolbar's tools of the command follow.
	/// </summary>
	protected void EnableCommand(Commands id, bool enabled)
	{
		commandStates[id] = enabled;
		UltraToolbarsManager toolbars = ToolbarsManager;
		if (toolbars != null)
		{
			string key = id.ToString();
			if (toolbars.Tools.Exists(key))
				toolbars.Tools[key].SharedProps.Enabled = enabled;
		}
	}

	/// <summary>
	/// False for a command that EnableCommand disabled.
	/// </summary>
	public bool IsCommandEnabled(Commands id)
	{
		object state = commandStates[id];
		return state == null || (bool) state;
	}

	/// <summary>
	/// Runs (or updates, or asks about) the command with the methods of this window that carry its id.
	/// </summary>
	public virtual bool RouteCommand(CommandArgs args, CommandHandleCode code, object data)
	{
		if (code == CommandHandleCode.Execute && Enum.IsDefined(typeof(Commands), args.Id) && !IsCommandEnabled((Commands) args.Id))
			return false;
		AttributeCommandHandler handler = CommandHandler;
		return handler != null && handler.Handle(this, args, code, data);
	}

	/// <summary>
	/// The handler that finds the methods of the window's type carrying a command's id.
	/// </summary>
	protected virtual AttributeCommandHandler CommandHandler
	{
		get { return null; }
	}

	/// <summary>
	/// A tool of the toolbar was clicked: its key names the command.
	/// </summary>
	protected void OnToolClick(object sender, ToolClickEventArgs e)
	{
		long id;
		if (translator.TranslateToolHandler(e.Tool, out id))
			RouteCommand(new CommandArgs(id), CommandHandleCode.Execute, null);
		UpdateToolStates();
	}

	/// <summary>
	/// Lets the update handlers of the commands set their tools' state (checked, enabled).
	/// </summary>
	public void UpdateToolStates()
	{
		UltraToolbarsManager toolbars = ToolbarsManager;
		if (toolbars == null)
			return;
		foreach (ToolBase tool in toolbars.Tools)
		{
			if (!Enum.IsDefined(typeof(Commands), tool.Key))
				continue;
			long id = (long) EnumNames.GetValue(typeof(Commands), tool.Key);
			RouteCommand(new CommandArgs(id), CommandHandleCode.UpdateUI, new ToolValueControl(tool));
		}
	}

	/// <summary>
	/// A tool as the value control an update handler sets.
	/// </summary>
	private class ToolValueControl : IValueControl
	{
		private ToolBase tool;

		public ToolValueControl(ToolBase tool)
		{
			this.tool = tool;
		}

		public bool Enabled
		{
			get { return tool.SharedProps.Enabled; }
			set { tool.SharedProps.Enabled = value; }
		}

		public bool Checked
		{
			get { StateButtonTool state = tool as StateButtonTool; return state != null && state.Checked; }
			set { StateButtonTool state = tool as StateButtonTool; if (state != null) state.Checked = value; }
		}

		public string Text
		{
			get { return tool.SharedProps.Caption; }
			set { tool.SharedProps.Caption = value; }
		}

		public void SelectIndex(int index)
		{
		}

		public bool SelectValue(object value)
		{
			return false;
		}

		public void SetValue(object value)
		{
			Text = Convert.ToString(value);
		}
	}

	#endregion

	#region Status bar

	/// <summary>
	/// Shows the text in the status bar.
	/// </summary>
	protected void StatusBarUpdate(string text)
	{
		statusBar.Text = text;
	}

	public string GetStatusBarText()
	{
		return statusBar.Text;
	}

	#endregion

	/// <summary>
	/// Whether the user may configure which kinds of records the windows show.
	/// </summary>
	public class UserInterfaceLayout
	{
		private bool allowConfigure = true;

		public bool AllowConfigure
		{
			get { return allowConfigure; }
			set { allowConfigure = value; }
		}
	}
}
