/*
 * Extends DatabaseRecord with an APId Guid field and an undo entry for changes to it. The database
 * and copy constructors run the base set-up and then InitializeItem; the DataRow constructor runs
 * only the base set-up. APIdUndoEntry takes the record's APId when it is built. Undo puts that id
 * back and keeps the replaced one for Redo.
 */
using System;
using System.Data;
using Dalriza.Record;

#region PlannerItem class

/// <summary>
/// Summary description for PlannerItem.
/// </summary>
public class PlannerItem : DatabaseRecord
{
	#region Constructors

	//--------------------------------------------------------
	public PlannerItem(PlannerDatabase database) : base(database)
	{
		// InitializeItem runs only after the base constructor has bound the record and set its
		// MappingID.
		InitializeItem();
	}

	//--------------------------------------------------------
	public PlannerItem(PlannerItem r) : base(r)
	{
		InitializeItem();
	}

	//--------------------------------------------------------
	public PlannerItem(DataRow drow) : base(drow)
	{
	}

	//--------------------------------------------------------
	private void InitializeItem()
	{
	}

	#endregion

	//--------------------------------------------------------
	/// <summary>The mapped item's id, kept in its APId field (the name the undo entry reads).</summary>
	public virtual System.Guid APId
	{
		get { return RecordFieldValues.GetGuid(this["APId"]); }
		set { this["APId"] = value; }
	}

	#region Undo and Redo

	//--------------------------------------------------------
	public class APIdUndoEntry : CommandAction
	{
		private PlannerItem cPTA;						
		private System.Guid cOldPTAId;	
		private System.Guid cRedoPTAId;
					
		//--------------------------------------------------------
		public APIdUndoEntry (PlannerItem PTA)
		{
			// The entry targets the record's MainInstance, so undo and redo act on that instance
			// rather than on the object passed in.
			cPTA = (PlannerItem)PTA.MainInstance;
			// The old id is taken now, so the entry must be created before the new APId is
			// written.
			cOldPTAId = PTA.APId;
			
		}
		//--------------------------------------------------------
		public override bool CanUndo()
		{
			return true;
		}
		
		//--------------------------------------------------------
		public override bool Undo()
		{
			if ( CanUndo() && cPTA != null && cPTA.IsValid)
			{
				// The current id is saved before it is overwritten so Redo can put it back; when
				// the target is missing or no longer valid, nothing changes.
				cRedoPTAId = cPTA.APId;
				cPTA.APId = cOldPTAId;
			}

			return false; 
		}
		//--------------------------------------------------------
		public override bool CanRedo()
		{
			return true;
		}
		
		//--------------------------------------------------------
		public override bool Redo()
		{
			if ( CanRedo() && null != cPTA && cPTA.IsValid)
			{
				// This uses the id saved by the last Undo, so a Redo only restores a value after
				// an Undo has run.
				cPTA.APId = cRedoPTAId;
			}
			return false; 
		}
	}
	
	#endregion

	#region DerivedEmptyRecordTag class

	//--------------------------------------------------------
	public class DerivedEmptyRecordTag : DatabaseRecord.EmptyRecordTag
	{
	}

	#endregion
}

#endregion
