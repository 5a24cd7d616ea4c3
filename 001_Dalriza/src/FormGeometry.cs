using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Keeps where a kind of window stood: when a window of that kind closes its place and size are
/// kept, and the next one of the kind opens there again (for as long as the program runs).
/// </summary>
public class FormGeometry
{
	private static readonly Hashtable placesByKind = new Hashtable();
	private readonly Form form;

	public FormGeometry(Form form)
	{
		this.form = form;
		form.Load += new EventHandler(OnLoad);
		form.Closed += new EventHandler(OnClosed);
	}

	/// <summary>The place and size kept for windows of the kind, or an empty rectangle.</summary>
	public static Rectangle GetKeptBounds(Type kind)
	{
		object bounds = placesByKind[kind];
		return bounds == null ? Rectangle.Empty : (Rectangle) bounds;
	}

	private void OnLoad(object sender, EventArgs e)
	{
		Rectangle bounds = GetKeptBounds(form.GetType());
		if (bounds.IsEmpty)
			return;
		form.StartPosition = FormStartPosition.Manual;
		form.Bounds = bounds;
	}

	private void OnClosed(object sender, EventArgs e)
	{
		placesByKind[form.GetType()] = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
	}
}
