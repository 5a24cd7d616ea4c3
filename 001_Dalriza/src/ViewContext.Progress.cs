using System.Windows.Forms;

/// <summary>
/// What the model shows while a longer job of a caller runs: the wait cursor, until the program
/// waits for input again.
/// </summary>
public partial class ViewContext
{
	/// <summary>A job over many records starts (e.g. setting the categories' default resources).</summary>
	public void BeginProgress()
	{
		Cursor.Current = Cursors.WaitCursor;
	}

	/// <summary>A window starts loading its records.</summary>
	public void BeginLoad()
	{
		Cursor.Current = Cursors.WaitCursor;
	}
}
