using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The column settings of the task chooser (its settings button): the keys of the columns it shows,
/// in order, one a line; an empty list means the default set.
/// </summary>
public class ViewSettingsDialog : Form
{
	private ViewContext app;
	private readonly TextBox columnsBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Dock = DockStyle.Fill };

	public ViewSettingsDialog()
	{
		Text = "View Settings";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
		Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
		FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
		buttons.Controls.AddRange(new Control[] { cancel, ok });
		Controls.Add(columnsBox);
		Controls.Add(buttons);
		CancelButton = cancel;
		ClientSize = new Size(300, 320);
	}

	/// <summary>The data file whose chooser the settings belong to.</summary>
	public void SetApp(ViewContext context)
	{
		app = context;
	}

	/// <summary>Shows the column keys of the list.</summary>
	public void LoadColumns(ArrayList columns)
	{
		string[] keys = new string[columns.Count];
		for (int i = 0; i < columns.Count; i++)
			keys[i] = Convert.ToString(columns[i]);
		columnsBox.Text = string.Join(System.Environment.NewLine, keys);
	}

	/// <summary>Puts the shown column keys (the lines that are not blank) into the list.</summary>
	public void SaveColumns(ArrayList columns)
	{
		columns.Clear();
		foreach (string line in columnsBox.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			if (line.Trim().Length > 0)
				columns.Add(line.Trim());
		}
	}
}
