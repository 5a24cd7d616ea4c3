using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A dialog that keeps its size and place: a dialog names a layout path (FormLayoutPrefPath), and
/// the next time a dialog with that path opens it comes back where and as large as it was.
/// </summary>
public class SyncSettingsForm : Form
{
	private static Hashtable layouts = new Hashtable();

	/// <summary>The key the dialog's layout is kept under (null: not kept).</summary>
	protected virtual string FormLayoutPrefPath
	{
		get { return null; }
	}

	protected override void OnLoad(EventArgs e)
	{
		string path = FormLayoutPrefPath;
		if (path != null && layouts.ContainsKey(path))
		{
			Rectangle bounds = (Rectangle)layouts[path];
			StartPosition = FormStartPosition.Manual;
			Bounds = bounds;
		}
		base.OnLoad(e);
	}

	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		string path = FormLayoutPrefPath;
		if (path != null && WindowState == FormWindowState.Normal)
			layouts[path] = Bounds;
		base.OnFormClosed(e);
	}
}
