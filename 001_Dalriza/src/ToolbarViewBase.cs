using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Command;

/// <summary>
/// A window of the main window's MDI area that hosts one child view under its own toolbars: the
/// toolbars' commands go to the child view.
/// </summary>
public abstract class ToolbarViewBase : BaseForm
{
	private ViewContext context;
	private bool allowCreate;
	private ChildView childView;
	private ToolbarTranslator translator = new ToolbarTranslator(typeof(Dalriza.Achieve.Commands), true, false);

	protected ToolbarViewBase(ViewContext context, bool allowCreate)
	{
		this.context = context;
		this.allowCreate = allowCreate;
		childView = CreateChildView(context);
	}

	/// <summary>
	/// Creates the view the window shows, as a child control of the window.
	/// </summary>
	protected abstract ChildView CreateChildView(ViewContext context);

	public ViewContext GetViewContext()
	{
		return context;
	}

	/// <summary>
	/// Whether the window was opened to create a record.
	/// </summary>
	public bool AllowCreate
	{
		get { return allowCreate; }
	}

	public ChildView GetView()
	{
		return childView;
	}

	/// <summary>
	/// Routes the tools of the window's toolbars to the child view's commands.
	/// </summary>
	protected void RegisterToolbarsManager(UltraToolbarsManager manager)
	{
		if (manager != null)
			manager.ToolClick += new ToolClickEventHandler(OnToolClick);
	}

	private void OnToolClick(object sender, ToolClickEventArgs e)
	{
		long id;
		if (childView != null && translator.TranslateToolHandler(e.Tool, out id))
			childView.RouteCommand(new CommandArgs(id), CommandHandleCode.Execute, null);
	}

	private bool initialized;

	/// <summary>Marks the window as set up (its constructor has finished).</summary>
	public void SetInitialized(bool value)
	{
		initialized = value;
	}

	public bool IsInitialized
	{
		get { return initialized; }
	}

	/// <summary>
	/// Called when the window's saved data is loaded: before the first showing, and (afterFirstShow)
	/// when it has been shown.
	/// </summary>
	protected virtual void OnViewContainerDataLoaded(bool afterFirstShow)
	{
		if (childView != null)
			childView.OnViewContainerDataLoaded(afterFirstShow);
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		OnViewContainerDataLoaded(true);
	}

	protected override void OnActivated(EventArgs e)
	{
		base.OnActivated(e);
		if (childView != null)
			childView.ActivateView();
	}

	protected override void OnDeactivate(EventArgs e)
	{
		base.OnDeactivate(e);
		if (childView != null)
			childView.DeactivateView();
	}
}
