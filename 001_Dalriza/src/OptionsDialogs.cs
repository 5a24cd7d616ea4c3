using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits a list of names (the master context list of the Options dialog): one name a line.
/// </summary>
public class SelectionDialog : Form
{
	private TextBox itemsBox = new TextBox();

	public SelectionDialog()
	{
		Text = "Contexts";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MinimizeBox = false;
		MaximizeBox = false;
		ClientSize = new Size(300, 260);
		itemsBox.Multiline = true;
		itemsBox.AcceptsReturn = true;
		itemsBox.ScrollBars = ScrollBars.Vertical;
		itemsBox.SetBounds(8, 8, 284, 210);
		Controls.Add(itemsBox);
		AddButtons(this, 8 + 210 + 8);
	}

	/// <summary>Shows the names of the list, one a line.</summary>
	public void a(ICollection items)
	{
		ArrayList lines = new ArrayList();
		foreach (object item in items)
			lines.Add(Convert.ToString(item));
		itemsBox.Lines = (string[]) lines.ToArray(typeof(string));
	}

	/// <summary>The names the user left in the list (blank lines dropped, each name once).</summary>
	public ICollection b()
	{
		ArrayList items = new ArrayList();
		foreach (string line in itemsBox.Lines)
		{
			string name = line.Trim();
			if (name.Length > 0 && !items.Contains(name))
				items.Add(name);
		}
		return items;
	}

	internal static void AddButtons(Form form, int top)
	{
		Button ok = new Button();
		ok.Text = "OK";
		ok.DialogResult = DialogResult.OK;
		ok.SetBounds(form.ClientSize.Width - 168, top, 75, 24);
		Button cancel = new Button();
		cancel.Text = "Cancel";
		cancel.DialogResult = DialogResult.Cancel;
		cancel.SetBounds(form.ClientSize.Width - 83, top, 75, 24);
		form.Controls.Add(ok);
		form.Controls.Add(cancel);
		form.AcceptButton = ok;
		form.CancelButton = cancel;
	}
}

/// <summary>
/// Edits the result area categories of the data file: their names and whether they are work
/// related; a new row adds a category. OK writes the changes to the data.
/// </summary>
public class CacheSettingsDialog : Form
{
	private ViewContext context;
	private DataGridView grid = new DataGridView();

	public CacheSettingsDialog(ViewContext context)
	{
		this.context = context;
		Text = "Result Area Categories";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MinimizeBox = false;
		MaximizeBox = false;
		ClientSize = new Size(360, 260);
		grid.SetBounds(8, 8, 344, 210);
		grid.AllowUserToDeleteRows = false;
		grid.RowHeadersVisible = false;
		grid.Columns.Add(new DataGridViewTextBoxColumn());
		grid.Columns[0].HeaderText = "Name";
		grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		grid.Columns.Add(new DataGridViewCheckBoxColumn());
		grid.Columns[1].HeaderText = "Work";
		Controls.Add(grid);
		SelectionDialog.AddButtons(this, 8 + 210 + 8);

		foreach (Category category in context.GetDataStore().MasterCategories.Select(null))
		{
			int row = grid.Rows.Add(category.Name, category.WorkRelated);
			grid.Rows[row].Tag = category;
		}
	}

	protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
	{
		base.OnClosing(e);
		if (e.Cancel || DialogResult != DialogResult.OK)
			return;
		grid.EndEdit();
		foreach (DataGridViewRow row in grid.Rows)
		{
			if (row.IsNewRow)
				continue;
			string name = Convert.ToString(row.Cells[0].Value).Trim();
			bool work = row.Cells[1].Value is bool && (bool) row.Cells[1].Value;
			Category category = row.Tag as Category;
			if (category == null)
			{
				if (name.Length == 0)
					continue;
				category = new Category(context.GetDataStore());
			}
			if (name.Length > 0)
				category.Name = name;
			category.WorkRelated = work;
		}
	}
}
