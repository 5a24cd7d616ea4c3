/*
 * Presents NoteItem records from a PlannerDatabase's note items table as a list that can be
 * narrowed to one parent note. The constructor stores the database before the table initializes
 * this list, because DatabaseTable reads that stored database. FilterOnParentNoteId swaps the
 * filter, records the id as DefaultParentNoteId, then refreshes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalriza.Record;


/// <summary>
///This Component manages a database that holds a "Notes" table.
/// </summary>
public partial class ITimeChartArea : DataViewRecordList
{
	private object defaultParentNoteId;

	public ITimeChartArea(PlannerDatabase parentDatabase, RecordSelectCriteria selectCriteria)
	{
		this.database = parentDatabase;
		((DataSetBase)parentDatabase).TableOf(DataSetBase.RecordType.NoteItemsTable).InitializeList(this, selectCriteria);
		this.Initialize();
	}

	public virtual void FilterOnParentNoteId(object theNoteId)
	{
		this.RemoveSelectCriteria(""); /* remove any previous note id filters */
		// A null id leaves the list unfiltered, yet still clears DefaultParentNoteId and
		// refreshes.
		if (theNoteId != null) {
			// Uses the same key that the removal above passes, so repeated calls replace the
			// filter instead of stacking filters.
			RecordSelectCriteria theSetCriteria = new RecordSelectCriteria("", true);
			theSetCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"), StringDecoder.DecodeString("g"), theNoteId);
			this.AddSelectCriteria(theSetCriteria);
		}		
		this.DefaultParentNoteId = theNoteId;
		// Refresh runs after the criteria change, so the rows match the new filter.
		this.Refresh();
	}

	public override string GetNameLevelExpansionColumn()
	{
		return StringDecoder.DecodeString("\u000E3.6?");
	}
	
	protected override System.Type GetRecordComponentType()
	{
		return typeof(NoteItem);
	}
	
	public override bool HasNameLevelExpansionColumn {
		get {
			return true;
		}
	}
	
	public override bool SupportsParentChildRelationships {
		get {
			return true;
		}
	}

	public virtual object DefaultParentNoteId {
		get {
			return defaultParentNoteId;
		}
		set {
			defaultParentNoteId = value;
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return database;
		}
		set {
			database = value;
		}
	}
	
	public override IRecordDatabase DatabaseBase {
		get {
			return database;
		}
	}
	
	public override IRecordTable DatabaseTable {
		get {
			// Looks the table up on each access, so it follows any later Database assignment.
			return ((DataSetBase)database).TableOf(DataSetBase.RecordType.NoteItemsTable);
		}
	}
}
