using System;

namespace Dalriza.Command
{
	/// <summary>
	/// A command action that undoes and redoes through delegates.
	/// </summary>
	[Serializable()]
	public class DelegateCommandAction : CommandAction
	{
		// Unique store ID for this action. (DO NOT modify this value!)
		public static readonly Guid cStoreID = new Guid("5452FC7D-AB26-43c6-83E8-88B36217AB8A");
		
		// These data members hold the delegates to invoke so
		// we can undo and redo.
		private UndoHandler		mUndoDelegate;
		private RedoHandler		mRedoDelegate;
    
		/// <summary>
		/// Constructs the DelegateCommandAction object.
		/// </summary>
		/// <param name="text">The text of the action.</param>
		/// <param name="undoDelegate">The delegate that undoes the action.</param>
		/// <param name="redoDelegate">The delegate that redoes the action.</param>
		public DelegateCommandAction(string text,
									 UndoHandler undoDelegate,
									 RedoHandler redoDelegate)
			: base(text)
		{
			mUndoDelegate = undoDelegate;
			mRedoDelegate = redoDelegate;
		}

		/// <summary>
		/// CanUndo() will return true if an undo delegate was given.
		/// </summary>
		/// <returns>True if the action can be undone.</returns>
		public override bool CanUndo()
		{
			return mUndoDelegate != null;
		}

		/// <summary>
		/// Undo invokes the undo delegate.
		/// </summary>
		/// <returns>True if the action was undone.</returns>
		public override bool Undo()
		{
			if (CanUndo()) {
				return mUndoDelegate.Invoke();
			}
			
			return false;
		}

		/// <summary>
		/// CanRedo() will return true if a redo delegate was given.
		/// </summary>
		/// <returns>True if the action can be redone.</returns>
		public override bool CanRedo()
		{
			return mRedoDelegate != null;
		}

		/// <summary>
		/// Redo invokes the redo delegate.
		/// </summary>
		/// <returns>True if the action was redone.</returns>
		public override bool Redo()
		{
			if (CanRedo()) {
				return mRedoDelegate.Invoke();			
			}
			
			return false;
		}
	}
}
