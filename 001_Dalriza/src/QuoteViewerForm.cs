using System.Windows.Forms;

/// <summary>
/// The window of quotes the main window shows on startup where the option says so. The tree holds
/// no quotes, so it shows an empty list.
/// </summary>
public class QuoteViewerForm : Form
{
	public QuoteViewerForm()
	{
		ListBox quotes = new ListBox();
		quotes.Dock = DockStyle.Fill;
		Controls.Add(quotes);
		Text = "Quotes";
	}
}
