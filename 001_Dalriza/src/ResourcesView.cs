using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The resources window: the work resources of the data file.
/// </summary>
public class ResourcesView : RecordTableWindow
{
	public ResourcesView(ViewContext context, bool allowCreate)
		: base(context, (int) DocumentViewContainerId.Resources, DataSetBase.RecordType.WorkResourcesTable, "Resources")
	{
		grid.CellDoubleClick += OpenInformationForm;
	}

	/// <summary>A double-clicked row opens the resource form (150) of its record.</summary>
	private void OpenInformationForm(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{
		System.Data.DataRowView row = e.RowIndex >= 0 ? grid.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView : null;
		if (row == null || row.Row.Table.PrimaryKey.Length != 1)
			return;
		object id = row.Row[row.Row.Table.PrimaryKey[0]];
		new ResourceInformationForm(GetViewContext(), id, false).Show();
	}
}
