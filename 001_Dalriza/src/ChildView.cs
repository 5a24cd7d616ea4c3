using System;
using System.Windows.Forms;
using Dalriza.Command;

/// <summary>
/// The view a ToolbarViewBase window hosts: it works on the model, runs the commands of the
/// window's toolbars with the methods that carry their ids, and knows its window and the main
/// window.
/// </summary>
public class ChildView : UserControl
{
	private ViewContext context;
	private AttributeCommandHandler commandHandler;

	public ChildView()
	{
	}

	public ChildView(ViewContext context)
	{
		this.context = context;
	}

	public ViewContext GetViewContext()
	{
		return context;
	}

	/// <summary>
	/// The command context the view's commands are routed in.
	/// </summary>
	public virtual long GetCommandContextId()
	{
		return 0L;
	}

	/// <summary>
	/// The window that hosts the view.
	/// </summary>
	public Form GetParentForm()
	{
		return FindForm();
	}

	/// <summary>
	/// The main window (the MDI parent of the view's window).
	/// </summary>
	public Form GetMainForm()
	{
		Form form = FindForm();
		return form != null && form.MdiParent != null ? form.MdiParent : form;
	}

	public Form GetParentView()
	{
		return GetMainForm();
	}

	/// <summary>
	/// Runs (or updates, or asks about) the command with the view's methods that carry its id.
	/// </summary>
	public virtual bool RouteCommand(CommandArgs args, CommandHandleCode code, object data)
	{
		if (commandHandler == null)
			commandHandler = new AttributeCommandHandler(GetType(), null, null);
		return commandHandler.Handle(this, args, code, data);
	}

	public virtual void OnViewContainerDataLoaded(bool afterFirstShow)
	{
	}

	public virtual void ActivateView()
	{
	}

	public virtual void DeactivateView()
	{
	}

	/// <summary>
	/// Creates a new item of the view's kind.
	/// </summary>
	public virtual void NewItem()
	{
	}
}
