using System.Data;
using System.Windows.Forms;

/// <summary>
/// A window of the MDI area that lists the records of one table of the data file in a grid.
/// </summary>
public class RecordTableWindow : BaseForm
{
	private ViewContext context;
	private int containerId;
	protected DataGridView grid;

	public RecordTableWindow(ViewContext context, int containerId, DataSetBase.RecordType recordType, string title)
	{
		this.context = context;
		this.containerId = containerId;
		grid = new DataGridView();
		grid.Dock = DockStyle.Fill;
		grid.ReadOnly = true;
		grid.AllowUserToAddRows = false;
		grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		DataTable table = context != null ? context.GetDataTable(recordType) : null;
		if (table != null)
			grid.DataSource = new DataView(table);
		Controls.Add(grid);
		Text = title;
	}

	public ViewContext GetViewContext()
	{
		return context;
	}

	public override object ModelViewContainerId
	{
		get { return containerId; }
	}
}
