using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The contacts window: the contacts of the data file.
/// </summary>
public class ContactsView : RecordTableWindow
{
	public ContactsView(ViewContext context, bool allowCreate)
		: base(context, (int) DocumentViewContainerId.Contacts, DataSetBase.RecordType.ContactsTable, "Contacts")
	{
		grid.CellDoubleClick += OpenInformationForm;
	}

	/// <summary>A double-clicked row opens the contact form (130) of its record.</summary>
	private void OpenInformationForm(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{
		System.Data.DataRowView row = e.RowIndex >= 0 ? grid.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView : null;
		if (row == null || row.Row.Table.PrimaryKey.Length != 1)
			return;
		object id = row.Row[row.Row.Table.PrimaryKey[0]];
		new ContactForm(GetViewContext(), id, false).Show();
	}
}
