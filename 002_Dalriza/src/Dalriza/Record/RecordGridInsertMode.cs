namespace Dalriza.Record
{
	/// <summary>The mode of insert of a movement operation.</summary>
	public enum RecordGridInsertMode
	{
		/// <summary>The records are inserted at the end of the item list.</summary>
		InsertAtEnd = 0,

		/// <summary>The records are inserted before the target records.</summary>
		InsertBefore = 1,

		/// <summary>The records are inserted after the target records.</summary>
		InsertAfter = 2,

		/// <summary>The records are inserted as child items to the target records.</summary>
		InsertAsChild = 3,
	}
}
