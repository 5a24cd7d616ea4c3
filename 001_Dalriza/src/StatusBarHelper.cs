using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Keeps the status bar hints of controls: the text set for a control is announced (TextShown)
/// when the control gets the focus or the mouse, so that the window showing a status bar can show
/// it.
/// </summary>
public static class StatusBarHelper
{
	private static Hashtable texts = new Hashtable();

	/// <summary>Raised with the control and its hint when the hint should show.</summary>
	public static event EventHandler<StatusBarTextEventArgs> TextShown;

	/// <summary>The hint of a component: kept when the component is a control.</summary>
	public static void SetStatusBarText(System.ComponentModel.Component component, string text)
	{
		SetStatusBarText(component as Control, text);
	}

	public static void SetStatusBarText(Control control, string text)
	{
		if (control == null)
			return;
		bool known = texts.ContainsKey(control);
		texts[control] = text != null ? text : string.Empty;
		if (!known)
		{
			control.Enter += OnShowText;
			control.MouseEnter += OnShowText;
			control.Disposed += OnControlDisposed;
		}
	}

	private static void OnShowText(object sender, EventArgs e)
	{
		Control control = sender as Control;
		string text = control != null ? texts[control] as string : null;
		if (text != null && TextShown != null)
			TextShown(control, new StatusBarTextEventArgs(text));
	}

	private static void OnControlDisposed(object sender, EventArgs e)
	{
		texts.Remove(sender);
	}
}

public class StatusBarTextEventArgs : EventArgs
{
	private string text;

	public StatusBarTextEventArgs(string text)
	{
		this.text = text;
	}

	public string Text
	{
		get { return text; }
	}
}
