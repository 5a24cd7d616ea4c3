using System;
using System.Collections;

/// <summary>
/// An action made up of other actions that are executed, undone and redone together.
/// </summary>
public class CompositeAction : CommandAction
{
	private ArrayList	actions = new Dalriza.StrictArrayList(typeof(ExpansionBatch));

	public CompositeAction()
	{
	}

	public CompositeAction(string text)
		: base(text)
	{
	}

	public override ExpansionBatch GetAction(Type type)
	{
		ExpansionBatch found = base.GetAction(type);
		if (found == null) {
			foreach (ExpansionBatch action in actions) {
				found = action.GetAction(type);
				if (found != null) {
					break;
				}
			}
		}
		return found;
	}

	public virtual void AddAction(ExpansionBatch action)
	{
		if (action != null) {
			actions.Add(action);
		}
	}

	public virtual void InsertAtHead(ExpansionBatch action)
	{
		if (action != null) {
			actions.Insert(0, action);
		}
	}

	public override void Execute()
	{
		foreach (ExpansionBatch action in actions) {
			action.Execute();
		}
	}

	public override bool CanUndo()
	{
		foreach (ExpansionBatch action in actions) {
			if (!action.CanUndo()) {
				return false;
			}
		}
		return true;
	}

	// Undoes the actions in reverse order.
	public override bool Undo()
	{
		bool undone = false;
		if (CanUndo()) {
			undone = true;
			for (int index = actions.Count - 1; index >= 0; index--) {
				ExpansionBatch action = (ExpansionBatch) actions[index];
				if (!action.Undo()) {
					undone = false;
				}
			}
		}
		return undone;
	}

	public override bool CanRedo()
	{
		foreach (ExpansionBatch action in actions) {
			if (!action.CanRedo()) {
				return false;
			}
		}
		return true;
	}

	public override bool Redo()
	{
		bool redone = false;
		if (CanRedo()) {
			redone = true;
			foreach (ExpansionBatch action in actions) {
				if (!action.Redo()) {
					redone = false;
				}
			}
		}
		return redone;
	}

	public virtual int Count
	{
		get { return actions.Count; }
	}
}
