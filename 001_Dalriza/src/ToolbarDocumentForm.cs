using System;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Command;

/// <summary>
/// A window of the MDI area that shows a page of the document (the model) under its own toolbars;
/// the toolbars' commands go to the window's methods that carry their ids.
/// </summary>
public class ToolbarDocumentForm : BaseForm
{
	private ViewContext document;
	private AttributeCommandHandler commandHandler;
	private ToolbarTranslator translator = new ToolbarTranslator(typeof(Dalriza.Achieve.Commands), true, false);

	protected void SetDocument(ViewContext value)
	{
		document = value;
	}

	public ViewContext GetDocument()
	{
		return document;
	}

	protected void RegisterToolbarsManager(UltraToolbarsManager manager)
	{
		if (manager != null)
			manager.ToolClick += new ToolClickEventHandler(OnToolClick);
	}

	private void OnToolClick(object sender, ToolClickEventArgs e)
	{
		long id;
		if (translator.TranslateToolHandler(e.Tool, out id))
			RouteCommand(new CommandArgs(id), CommandHandleCode.Execute, null);
	}

	public virtual bool RouteCommand(CommandArgs args, CommandHandleCode code, object data)
	{
		if (commandHandler == null)
			commandHandler = new AttributeCommandHandler(GetType(), null, null);
		return commandHandler.Handle(this, args, code, data);
	}

	/// <summary>
	/// Sets up the page's editors; with enableContextMenus they get their context menus.
	/// </summary>
	protected virtual void InitializeEditors(bool enableContextMenus)
	{
	}

	/// <summary>
	/// Builds the page over the document.
	/// </summary>
	protected virtual void InitializePage()
	{
	}
}
