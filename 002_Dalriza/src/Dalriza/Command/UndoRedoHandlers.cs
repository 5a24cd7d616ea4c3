namespace Dalriza.Command
{
	/// <summary>Undoes an action; returns true when it was undone.</summary>
	public delegate bool UndoHandler();

	/// <summary>Redoes an action; returns true when it was redone.</summary>
	public delegate bool RedoHandler();
}
