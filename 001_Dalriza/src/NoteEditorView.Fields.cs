using System;
using Dalriza.Record;

// The parts of the notes window (NoteEditorView) that its code uses but the file lost: the list of
// notes its grid shows (which the note filter narrows) and the id of the record view it shows.
public partial class NoteEditorView
{
	private const string START_VIEW_PROPERTY_ID = "StartViewId";

	private NoteItemList notes;

	/// <summary>The notes of the data file the window works on (none while it has no data file).</summary>
	private NoteItemList noteCollection
	{
		get
		{
			if (notes == null && GetViewContext() != null && GetViewContext().GetDatabase() != null)
				notes = new NoteItemList(GetViewContext().GetDatabase());
			return notes;
		}
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		if (noteCollection != null)
			grid.SetRecordCollection(noteCollection);
	}

	/// <summary>Selects the row of the note with the id (as the advanced find's View Item asks); false when no shown row has it.</summary>
	public override bool SelectById(object id)
	{
		return grid.SelectRowById(id);
	}

	/// <summary>The id of the record view the window shows, as its settings keep it (the simple list when none is kept).</summary>
	private long GetCurrentRecordViewId()
	{
		DirtyTracker settings = GetViewSettings();
		if (settings != null && settings.HasProperty(START_VIEW_PROPERTY_ID))
			return Convert.ToInt64(settings.GetProperty(START_VIEW_PROPERTY_ID));
		return 1050L;
	}

	/// <summary>The notes (note items table) that meet the list's criteria.</summary>
	private class NoteItemList : DataViewRecordList
	{
		public NoteItemList(PlannerDatabase database)
		{
			((DataSetBase)database).TableOf(DataSetBase.RecordType.NoteItemsTable).InitializeList(this, null);
			this.Initialize();
		}

		protected override Type GetRecordComponentType()
		{
			return typeof(NoteItem);
		}
	}
}
