using System.Windows.Forms;

/// <summary>
/// General tab of the task form (RecordDetailForm3): edits the task's name, which is the form's caption.
/// </summary>
public class OverviewPanel : RecordDetailForm3.RecordDetailFormPanel
{
	private TextBox txtName;

	public OverviewPanel()
	{
		txtName = new TextBox();
		txtName.Dock = DockStyle.Top;
		Controls.Add(txtName);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		txtName.Text = GetRecordInformationForm().Name;
	}

	protected override void SaveData()
	{
		base.SaveData();
		GetRecordInformationForm().Name = txtName.Text;
	}

	/// <summary>Gets the task name entered (the form's caption).</summary>
	public new string GetRecordTypeCode()
	{
		return txtName.Text;
	}
}
