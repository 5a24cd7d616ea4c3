using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The editor of a result area's vision story (the ideal vision page of the result area form): the
/// rows of the images table that the result area owns, in a grid where the user adds, changes and
/// removes them. New rows get an id of their own and the result area as owner. The dialog edits the
/// database it is given (the form's copy, saved with the form).
/// </summary>
public class ResultAreaForm3 : Form
{
	private readonly DataSetBase.DataTableHandler images;
	private readonly object resultAreaId;
	private readonly string ownerColumn = StringDecoder.DecodeString("\u0015-4?(\u0013>");
	private readonly DataGridView grid = new DataGridView();
	private readonly Button closeButton = new Button();

	public ResultAreaForm3(PlannerDatabase database, object resultAreaId)
	{
		this.resultAreaId = resultAreaId;
		images = ((DataSetBase)database).TableOf(DataSetBase.RecordType.ImagesTable);
		images.Table.TableNewRow += OnNewRow;

		grid.DataSource = new DataView(images.Table);
		grid.DataBindingComplete += OnDataBindingComplete;
		grid.Dock = DockStyle.Fill;
		closeButton.Text = "Close";
		closeButton.DialogResult = DialogResult.OK;
		closeButton.Dock = DockStyle.Bottom;
		Controls.Add(grid);
		Controls.Add(closeButton);
		AcceptButton = closeButton;
		CancelButton = closeButton;
		ClientSize = new Size(520, 320);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
	}

	// The grid shows only the rows the result area owns (the owner compared as text, as it is kept).
	private void OnDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
	{
		grid.CurrentCell = null;
		foreach (DataGridViewRow row in grid.Rows)
		{
			DataRowView item = row.DataBoundItem as DataRowView;
			if (item != null)
				row.Visible = Convert.ToString(item[ownerColumn]) == Convert.ToString(resultAreaId);
		}
	}

	// A row added in the grid belongs to the result area.
	private void OnNewRow(object sender, DataTableNewRowEventArgs e)
	{
		e.Row[ownerColumn] = resultAreaId;
		DataColumn[] key = images.Table.PrimaryKey;
		if (key.Length == 1 && key[0].DataType == typeof(Guid))
			e.Row[key[0]] = Guid.NewGuid();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			images.Table.TableNewRow -= OnNewRow;
			images.Reindex();
		}
		base.Dispose(disposing);
	}
}
