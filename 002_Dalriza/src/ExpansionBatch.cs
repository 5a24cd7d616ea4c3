using System;

/// <summary>
/// An undoable change: the unit the undo and redo lists hold. Derived actions override
/// Execute, Undo and Redo; GetAction finds an action of a given type within a batch.
/// </summary>
[Serializable]
public class ExpansionBatch
{
	private string text;

	public ExpansionBatch()
	{
	}

	public ExpansionBatch(string text)
	{
		this.text = text;
	}

	/// <summary>The text the undo and redo commands show for this action.</summary>
	public virtual string Text
	{
		get { return text; }
		set { text = value; }
	}

	public virtual ExpansionBatch GetAction(Type type)
	{
		return type != null && type.IsInstanceOfType(this) ? this : null;
	}

	public virtual void Execute()
	{
		Redo();
	}

	public virtual bool CanUndo()
	{
		return false;
	}

	public virtual bool Undo()
	{
		return false;
	}

	public virtual bool CanRedo()
	{
		return false;
	}

	public virtual bool Redo()
	{
		return false;
	}
}

/// <summary>An undoable action carried out by a command.</summary>
[Serializable]
public class CommandAction : ExpansionBatch
{
	public CommandAction()
	{
	}

	public CommandAction(string text) : base(text)
	{
	}
}
