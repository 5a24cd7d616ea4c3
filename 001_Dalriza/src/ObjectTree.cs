using System.Windows.Forms;

/// <summary>
/// The tree of the object finder's docked pane beside the master outline.
/// </summary>
public class ObjectTree : TreeView
{
	public ObjectTree()
	{
		HideSelection = false;
	}
}
