using System.Windows.Forms;

/// <summary>
/// A window of the main window's MDI area: it names the DocumentViewContainerId it shows, so the
/// main window finds it again.
/// </summary>
public class BaseForm : Form
{
	/// <summary>
	/// The DocumentViewContainerId of the window (null: none).
	/// </summary>
	public virtual object ModelViewContainerId
	{
		get { return null; }
	}
}
