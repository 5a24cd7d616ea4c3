using System.Windows.Forms;

/// <summary>
/// Vision tab of the project form (RecordDetailForm4): edits the project's ideal vision.
/// </summary>
public class VisionSettingsControl : RecordDetailForm4.ParentFormTab
{
	private TextBox txtVision;

	public VisionSettingsControl()
	{
		txtVision = new TextBox();
		txtVision.Multiline = true;
		txtVision.ScrollBars = ScrollBars.Vertical;
		txtVision.Dock = DockStyle.Fill;
		Controls.Add(txtVision);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		txtVision.Text = GetRecordInformationForm().IdealVision;
	}

	protected override void SaveData()
	{
		base.SaveData();
		GetRecordInformationForm().IdealVision = txtVision.Text;
	}
}
