/// <summary>
/// Execute does nothing. Undo and redo reselect the kcy or b id in the view, but only while the
/// view is valid and view.a accepts that id; both always return false.
/// </summary>
public class SelectionUndo : CommandAction
{
	private ChildView view;

	public override void Execute()
	{
	}

	public override bool CanUndo()
	{
		if (view != null && view.IsViewValid)
		{
			return view.a(kcy);
		}
		return false;
	}

	public override bool Undo()
	{
		if (CanUndo())
		{
			view.SetSelectedMasterId(kcy, false);
		}
		return false;
	}

	public override bool CanRedo()
	{
		if (view != null && view.IsViewValid)
		{
			return view.a(b);
		}
		return false;
	}

	public override bool Redo()
	{
		if (CanRedo())
		{
			view.SetSelectedMasterId(b, false);
		}
		return false;
	}
}
