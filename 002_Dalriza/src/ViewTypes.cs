using System;
using System.Collections;
using System.Windows.Forms;

// The view, model and controller types named by ViewInterfaces.cs, ModelInterfaces.cs and
// ControllerInterfaces.cs.

public delegate void ViewEventHandler(object sender, ContainerView view);

/// <summary>A view shown inside a view container.</summary>
public class ContainerView : UserControl
{
}

/// <summary>The saved arrangement of a container's views: the view names, in order, and the active one.</summary>
[Serializable]
public class ContainerLayoutData
{
	public ArrayList ViewNames = new ArrayList();
	public string ActiveViewName;
	/// <summary>The data a container keeps with its layout (its view container data).</summary>
	public object Object;
}

/// <summary>A dialog that shows information about the data being edited.</summary>
public class InformationDialog : Form
{
}

/// <summary>Keeps the status bar text that views and commands set.</summary>
public class StatusBarTextManager
{
	private string text = string.Empty;

	public event EventHandler TextChanged;

	public string Text
	{
		get { return text; }
		set
		{
			text = value ?? string.Empty;
			if (TextChanged != null)
				TextChanged(this, EventArgs.Empty);
		}
	}
}

/// <summary>Fills a report template: each named field asks the report writer for its text.</summary>
public class TemplateEngine
{
}

/// <summary>What changed in a model, for its views.</summary>
public class ModelUpdateArgs : EventArgs
{
	public ModelUpdateArgs(object hint)
	{
		Hint = hint;
	}

	public object Hint { get; private set; }
}

/// <summary>The item of a controller that changed.</summary>
public class ItemChangeArgs : EventArgs
{
	public ItemChangeArgs(IControllerItem item)
	{
		Item = item;
	}

	public IControllerItem Item { get; private set; }
}

namespace Dalriza.Common
{
	/// <summary>The saved size, place and state of a form.</summary>
	[Serializable]
	public class FormLayout
	{
		public System.Drawing.Rectangle Bounds;
		public FormWindowState WindowState;
	}
}
