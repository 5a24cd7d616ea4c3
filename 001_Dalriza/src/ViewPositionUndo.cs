/*
 * Undo entry that moves a child view between two stored positions. It works only while the view
 * exists and is not disposed, and it returns false every time.
 */
using System.Windows.Forms;

public class ViewPositionUndo : CommandAction
{
	private ChildView view;

	private long previousPosition;

	private long nextPosition;

	public ViewPositionUndo(ChildView view, long previousPosition, long nextPosition)
	{
		base.a = StringDecoder.DecodeString("");
		this.view = view;
		this.previousPosition = previousPosition;
		this.nextPosition = nextPosition;
		ActionLevel = 100L;
	}

	public override bool CanUndo()
	{
		if (view != null && !view.IsDisposed)
		{
			return base.CanUndo();
		}
		return false;
	}

	public override bool Undo()
	{
		if (CanUndo())
		{
			if (Action != null)
			{
				// When Action is set, the current position is captured before moving back, so Redo
				// returns to where the view was at undo time.
				nextPosition = view.h();
			}
			view.a(previousPosition, false);
			base.Undo();
		}
		return false;
	}

	public override bool CanRedo()
	{
		if (view != null && !view.IsDisposed)
		{
			return base.CanRedo();
		}
		return false;
	}

	public override bool Redo()
	{
		if (CanRedo())
		{
			view.a(nextPosition, false);
			base.Redo();
		}
		return false;
	}
}
