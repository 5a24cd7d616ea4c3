using System;
using System.Windows.Forms;

/// <summary>
/// General tab of the project form (RecordDetailForm4): edits the project's name, which is the form's caption.
/// </summary>
public class ProjectGeneralPage : RecordDetailForm4.ParentFormTab
{
	private TextBox txtName;

	public ProjectGeneralPage()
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

	/// <summary>Gets the project name entered (the form's caption).</summary>
	public string GetTitle()
	{
		return txtName.Text;
	}

	/// <summary>Gets the date the project was last modified.</summary>
	public DateTime GetLastModified()
	{
		return GetRecordInformationForm().DateModified;
	}
}
