/*
 * Models an objective as a record of the project objectives table, keyed by a Guid and linked to a
 * project and a parent objective. Each constructor fills the record in one of three ways: the
 * table initializes it, another record is duplicated into it, or an existing DataRow is wrapped.
 * Afterwards, an invalid id is replaced with a fresh Guid. Children are selected by comparing one
 * key field to this record's id, and deep copies walk that hierarchy, pointing each copied child
 * at the new parent. A parent change pulls the project id down from the parent, and the nested
 * prioritizer groups objectives that share project and parent.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class Objective : RecordBase
{

	/// Constructors


	public Objective(DataSetBase database)
	{
		masterProjectCache = null;
		masterParentObjectiveCache = null;
		// The table fills in this record's fields first, so the id check below sees whatever id
		// the table assigned.
		database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).InitializeRecord( this );
		// Only an id that fails IsValidId is replaced; a valid id set by the table is kept.
		if ( !IsValidId( ObjectiveId ) ) {
			ObjectiveId = System.Guid.NewGuid() ;
		}
	}


	/// <summary>
	/// Copy constructor: the source must belong to a database, otherwise an ArgumentException is
	/// thrown before any field is copied. DuplicateRecord copies the source's values into this
	/// instance; the id check afterwards gives the copy a new Guid only if the duplicated id is not
	/// valid.
	/// </summary>
	public Objective( Objective objective )
	{
		masterProjectCache = null;
		masterParentObjectiveCache = null;
		DataSetBase database = ( DataSetBase ) objective.Database;
		if ( database != null ) {
			database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).DuplicateRecord( objective, this );
			if ( !IsValidId( ObjectiveId ) ) {
				ObjectiveId = System.Guid.NewGuid() ;
			}
		}
		else throw new System.ArgumentException( StringDecoder.DecodeString("") );
	}


	/// <summary>
	/// Wraps an existing row through the base constructor; the caches are reset and the id is
	/// repaired the same way as in the other constructors.
	/// </summary>
	public Objective( DataRow dataRow ) : base( dataRow )
	{
		masterProjectCache = null;
		masterParentObjectiveCache = null;
		if ( !IsValidId( ObjectiveId ) ) {
			ObjectiveId = System.Guid.NewGuid() ;
		}
	}


	/// Properties


	[ RecurringCalendarEvent( "RecordId" ) ]	
	public override object RecordId {

		get {
			return ( object ) ObjectiveId;
		}

		set {
			// The setter unboxes to Guid, so passing anything other than a boxed Guid throws.
			ObjectiveId = ( System.Guid ) value;
		}
	}


	/// <summary>
	/// Reads go through MasterParentObjective; writes go through SetParent, so a parent change runs
	/// the base's parent handling, including the ParentChanged override below, instead of just
	/// storing an id.
	/// </summary>
	public virtual Objective ParentProjectObjective {
		get { return MasterParentObjective; }
		set { SetParent( value ); }
	}


	public override RecordBase ParentRecord {
		get { return ParentProjectObjective; }
	}










	/// <summary>
	/// Virtual factory used to build the child collection, so a derived class can return its own
	/// collection type.
	/// </summary>
	protected virtual ChildObjectiveCollection CreateChildObjectivesCollection() 
	{
		return new ChildObjectiveCollection( this );
	}




	/// <summary>
	/// Static form of the type code 4, usable without an instance.
	/// </summary>
	public static int GetRecordTypeValue() {
		return 4;
	}






	/// Inherited Methods


	public override RecordBase CopyShallow() 
	{
		// Uses the copy constructor, so the copy is duplicated through the same table as this
		// record.
		Objective copy = new Objective( ( Objective ) this );
		return copy;
	}


	/// <summary>
	/// A null map is replaced by a new Hashtable so that the whole recursive copy shares one map of
	/// already-copied records.
	/// </summary>
	public override RecordBase CopyDeep( System.Collections.Hashtable copiedRecords ) 
	{
		if (copiedRecords == null) {
			copiedRecords = new System.Collections.Hashtable();
		}

		RecordBase dest = CopyShallow();
		CopyChildren( ( Objective ) dest, copiedRecords );
		return dest;
	}


	public override object SaveParentState()
	{
		return new ObjectiveParentState( ParentObjectiveId, this );
	}


	public override bool HasPotentialParentInCollection() {
		return IsValidId( ParentObjectiveId );
	}


	/// <summary>
	/// Copies every record whose key field equals this record's RecordId, using the same key as
	/// GetChildRecords. Each copy is made through base.CopyDeep with the shared map and then
	/// re-parented to the new copy. Example: copying A, which has children B and C, yields A', B'
	/// and C', where B' and C' have ParentObjectiveId = A'.ObjectiveId. A null result from
	/// base.CopyDeep is left as it is. Nothing is copied when the record has no database.
	/// </summary>
	private void CopyChildren( Objective copy, System.Collections.Hashtable copiedRecords ) 
	{
		PlannerDatabase database = Database;
		if ( database != null ) {

			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			System.Collections.ArrayList records = database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select( criteria );
			Objective m;

			foreach ( Objective objective in records ) {

				m = ( Objective ) base.CopyDeep( objective, StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), copiedRecords );

				if ( m != null ) {
					m.ParentObjectiveId = copy.ObjectiveId;
				}
			}
		}
	}


	/// <summary>
	/// Looks the objective up by id through the table's indexer and casts the result to Objective.
	/// </summary>
	public static Objective GetObjectiveById( DataSetBase database, System.Guid id ) 
	{
		return (Objective) database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable)[ id ];
	}


	public static System.Collections.ArrayList GetObjectives( DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria ) 
	{
		return database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select( criteria );
	}


	/// <summary>
	/// Reads a single column from the row and turns DBNull into null, so callers test for null
	/// rather than DBNull.
	/// </summary>
	public static object GetRowValue( DataRow drThis ) 
	{
		object drRet = drThis[ StringDecoder.DecodeString("\u001580?9.3,?\u0013>") ];
		if ( drRet is System.DBNull ) {
			return null;
		} else {
			return drRet;
		}
	}


	/// <summary>
	/// Same as GetRowValue but reads the requested row version, for example Original to get the
	/// value from before an edit.
	/// </summary>
	public static object GetRowValueForVersion ( DataRow drThis, DataRowVersion datarow_version ) 
	{
		object drRet = drThis[ StringDecoder.DecodeString("\u001580?9.3,?\u0013>"), datarow_version ];
		if ( drRet is System.DBNull ) {
			return null;
		} else {
			return drRet;
		}
	}


	public override void SetExpansionState( bool isExpanded ) 
	{
		IsExpanded = isExpanded;
	}


	public override bool GetExpansionState() 
	{
		return IsExpanded;
	}


	/// <summary>
	/// Only Objective sources are used; any other record type is ignored. ProjectId is assigned
	/// only when it differs from the source's value.
	/// </summary>
	public override void    PropagateValues           ( RecordBase rec                 ) 
	{
		Objective or = rec as Objective;
		if (or != null) {
			if( ! ProjectId.Equals( or.ProjectId ) ) 
				ProjectId = or.ProjectId;
		}
	}
	/// <summary>
	/// Unlike PropagateValues, this casts directly, so a non-Objective record throws
	/// InvalidCastException; a null record is ignored.
	/// </summary>
	public override void    PropagateRelatedProperties( RecordBase rec )
	{
		if( rec != null)
		{
			ProjectId = ((Objective)rec).ProjectId;
		}
	}


	public override int GetPriority() 
	{ 
		return Priority; 
	}


	/// <summary>
	/// With a table attached, children are the records whose key field equals ObjectiveId; without
	/// one, the base implementation decides.
	/// </summary>
	public override System.Collections.ArrayList GetChildRecords()
	{
		if ( DatabaseTable != null ) {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ObjectiveId );
			return DatabaseTable.SelectBase( criteria );
		} else {
			return base.GetChildRecords();
		}
	}




	/// <summary>
	/// The base handling runs first, then the new parent's ProjectId is copied down so the child
	/// stays in the parent's project. When there is no parent, nothing is propagated.
	/// </summary>
	protected override void ParentChanged() 
	{
		base.ParentChanged();

		Objective parentRecord = ( Objective ) ParentRecord;
		if (parentRecord != null) {
			PropagateValues(parentRecord);
		}
	}

	protected partial class ObjectivePrioritizer : RecordPrioritizerBase
	{
		/// <summary>
		/// Two records count as related only if both are Objectives with equal ProjectId and equal
		/// ParentObjectiveId. Example: two objectives under the same parent in the same project are
		/// related, while the same pair in different projects is not.
		/// </summary>
		public override bool AreRelated( RecordBase recordA, RecordBase recordB ) 
		{
			Objective objA = recordA as Objective;
			Objective objB = recordB as Objective;

			if (objA == null || objB == null)
				return false;

			if ( ! objA.ProjectId.Equals( objB.ProjectId ) ) 
				return false;

			if ( ! objA.ParentObjectiveId.Equals( objB.ParentObjectiveId ) ) 
				return false;

			return true;
		}

		protected override Dalriza.Record.RecordSelectCriteria GetRelatedRecordCriteria( RecordBase record )
		{
			Objective baseRecord = record as Objective;
			return baseRecord.GetPrioritizationRelatedRecordCriteria();
		}

		public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria( RecordBase record, bool isTopLevel )
		{
			Objective baseRecord = record as Objective;
			return baseRecord.GetPrioritizationSelectCriteria(isTopLevel);
		}
	}


	/// <summary>
	/// The project filter is always applied. For a top-level request, all objectives in the project
	/// match; otherwise the match is narrowed to siblings sharing this record's ParentObjectiveId.
	/// </summary>
	protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria( bool isTopLevel )
	{
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
		criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ProjectId );
		if ( ! isTopLevel)
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentObjectiveId );
		return criteria;
	}


	public override string RecordTypeDisplayName {
		get { return  StringDecoder.DecodeString("\u000b7.?\u0017&-(;<.3;-"); }
	}
	public override string RecordDisplayName {
		// The display name is read from the name held by the name/expansion combo.
		get { return NameLevelExpansionCombo.Name; }
	}

	public partial class ObjectiveParentState : ParentStateBase
	{
		/// <summary>
		/// The base receives the old parent id, and SaveState then overwrites SavedValue with the
		/// record's current ParentObjectiveId and also captures ProjectId.
		/// </summary>
		public ObjectiveParentState(object oldParentId, Objective o) : base(oldParentId)
		{
			SaveState(o);
		}

		public virtual void SaveState(Objective o)
		{
			base.SavedValue = o.ParentObjectiveId;
			this.m_ProjectId = o.ProjectId;
		}

		/// <summary>
		/// Writes back both saved ids; SavedValue must hold a boxed Guid, or the cast throws.
		/// </summary>
		public virtual void RestoreState(Objective o)
		{
			o.ParentObjectiveId = (System.Guid)base.SavedValue;
			o.ProjectId = this.m_ProjectId;
		}
	}
}
