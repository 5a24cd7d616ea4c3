using System;
using System.Windows.Forms;

/// <summary>The settings form's help and summary buttons.</summary>
public partial class FilterSettingsForm
{
	private void OnHelpButtonClick(object sender, EventArgs e)
	{
		this.OnHelpRequested(new HelpEventArgs(Control.MousePosition));
	}

	/// <summary>Help for the form: how the score is made of the weights set.</summary>
	private void OnHelpRequested(object sender, HelpEventArgs e)
	{
		e.Handled = true;
		MessageBox.Show(this, this.filterSettings != null ? this.filterSettings.GetSummary() : string.Empty, this.Text);
	}

	/// <summary>Shows the summary of the weights as they stand in the editors now.</summary>
	private void OnSummaryButtonClick(object sender, EventArgs e)
	{
		this.SaveFilter(this.filterSettings);
		this.UpdateSummary();
	}
}
