using System.Collections;
using System.Windows.Forms;

/// <summary>
/// The dialog the results chart opens from its new-progress button: it lists the given records
/// (the open projects that track progress, in the order given) by their display names.
/// </summary>
public class RewardAwardForm : Form
{
	private ListBox recordList;
	private Button closeButton;

	public RewardAwardForm(ArrayList records)
	{
		recordList = new ListBox();
		recordList.Dock = DockStyle.Fill;
		recordList.DisplayMember = "RecordDisplayName";
		foreach (RecordBase record in records)
			recordList.Items.Add(record);
		closeButton = new Button();
		closeButton.Dock = DockStyle.Bottom;
		closeButton.Text = "OK";
		closeButton.DialogResult = DialogResult.OK;
		Controls.Add(recordList);
		Controls.Add(closeButton);
		AcceptButton = closeButton;
		CancelButton = closeButton;
		StartPosition = FormStartPosition.CenterParent;
	}
}
