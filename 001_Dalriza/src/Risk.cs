/*
 * Models a risk as a record kept in the database's Risks microcosm, keyed by a Guid RiskId, with a
 * project and a parent risk. Each constructor registers, duplicates or wraps the record and then
 * repairs an invalid id with a new Guid. MasterProject and MasterParentRisk resolve related
 * records by id and cache them until the id they were looked up with changes. Children are
 * selected through one key field, deep copies re-parent copied children to the copy, and a parent
 * change copies ProjectId down. RiskParentState saves the parent and project ids for
 * RestoreParentState, and RiskPrioritizer groups risks that share project and parent.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class Risk : RecordBase
{

	/// Constructors


	public Risk(DataSetBase database)
	{
		m_MasterProject = null;
		m_MasterParentRisk = null;
		// Adding the record to the Risks microcosm comes before the id check, so an id assigned on
		// add is checked and kept if it is valid.
		database.Microcosms.Risks.Add( this );
		if ( !IsRecordIdValid( RiskId ) ) {
			RiskId = System.Guid.NewGuid() ;
		}
	}


	/// <summary>
	/// The source must have a database, otherwise an ArgumentException is thrown. CreateDeepCopy
	/// fills this instance from the source, and a new Guid is assigned only if the resulting id is
	/// not valid.
	/// </summary>
	public Risk( Risk element )
	{
		m_MasterProject = null;
		m_MasterParentRisk = null;
		DataSetBase database = ( DataSetBase ) element.Database;
		if ( database != null ) {
			database.Microcosms.Risks.CreateDeepCopy( element, this );
			if ( !IsRecordIdValid( RiskId ) ) {
				RiskId = System.Guid.NewGuid() ;
			}
		}
		else throw new System.ArgumentException( StringDecoder.DecodeString("") );
	}


	/// <summary>
	/// Wraps an existing row; both caches start empty and the id is repaired as in the other
	/// constructors.
	/// </summary>
	public Risk( DataRow dataRow ) : base( dataRow )
	{
		m_MasterProject = null;
		m_MasterParentRisk = null;
		if ( !IsRecordIdValid( RiskId ) ) {
			RiskId = System.Guid.NewGuid() ;
		}
	}


	/// Properties


	[ RecurringCalendarEvent( "RecordId" ) ]	
	public override object RecordId {

		get {
			return ( object ) RiskId;
		}

		set {
			RiskId = ( System.Guid ) value;
		}
	}


	/// <summary>
	/// Reads use the cached parent lookup in MasterParentRisk; writes go through SetParent so the
	/// base's parent handling runs.
	/// </summary>
	public virtual ItemRecord ParentProjectRisk {
		get { return MasterParentRisk; }
		set { SetParent( value ); }
	}


	public override RecordBase ParentRecord {
		get { return ParentProjectRisk; }
	}


	/// <summary>
	/// Exposes ParentRiskId as the generic parent id used by the base class.
	/// </summary>
	public override object ParentId {
		get { return ParentRiskId; }
	}


	/// <summary>
	/// Reuses the cached project only while ProjectId matches the id of the last lookup. A changed
	/// or null ProjectId drops the cache and looks the project up again through the Projects
	/// microcosm. When no database is available, null is returned.
	/// </summary>
	public virtual Project3 MasterProject {

		get {
			object projectId = ProjectId;

			if ( m_MasterProject != null ) {
				if ( projectId != null && projectId.Equals( m_lastProjectId ) ) {
					return m_MasterProject;
				}
				else {
					m_MasterProject = null;
					m_lastProjectId = projectId;
				}
			}

			PlannerDatabase database = Database;
			if ( database != null ) {
				m_MasterProject = database.Microcosms.Projects.Find( projectId );
				m_lastProjectId = projectId;
			}

			return m_MasterProject;
		}
	}


	/// <summary>
	/// Same caching as MasterProject, keyed on ParentRiskId. Example: if ParentRiskId moves from P1
	/// to P2, the cached P1 record is dropped and P2 is looked up with Find; while it stays at P2,
	/// later reads return the cached record.
	/// </summary>
	public virtual ItemRecord MasterParentRisk {

		get {
			object parentRiskId = ParentRiskId;

			if ( m_MasterParentRisk != null ) {
				if ( parentRiskId != null && parentRiskId.Equals( m_lastParentRiskId ) ) {
					return m_MasterParentRisk;
				}
				else {
					m_MasterParentRisk = null;
					m_lastParentRiskId = parentRiskId;
				}
			}

			PlannerDatabase database = Database;
			if ( database != null ) {
				m_MasterParentRisk = database.Microcosms.Risks.Find( parentRiskId );
				m_lastParentRiskId = parentRiskId;
			}

			return m_MasterParentRisk;
		}
	}


	/// <summary>
	/// Created lazily on first access and then reused, so every caller shares one collection per
	/// risk.
	/// </summary>
	public virtual RiskChildCollection ChildRisks {
		get {
			if ( m_ChildRisks == null ) {
				m_ChildRisks = CreateChildRisksCollection();
			}
			return m_ChildRisks;
		}
	}


	protected virtual RiskChildCollection CreateChildRisksCollection() 
	{
		return new RiskChildCollection( this );
	}


	/// <summary>
	/// Each get builds a new combo from the current record. A set writes the name to Title and
	/// copies the expansion flag; null resets Title to an empty string and marks the record
	/// expanded.
	/// </summary>
	[PropertyMapping( "Title" )]
	public virtual RiskExpansionCombo NameLevelExpansionCombo {
		get { return new RiskExpansionCombo( this ); }
		set 
		{
			if (value != null ) {
				Title = value.Name;
				IsExpanded = value.IsExpanded;
			} else {
				Title = String.Empty;
				IsExpanded = true;
			}
		}
	}


	/// <summary>
	/// Returns the same code as GetRecordTypeValue.
	/// </summary>
	public override int RecordType {
		get { return 6; }
	}
	public static int GetRecordTypeValue() {
		return 6;
	}


	public virtual ItemRecordSource Collection {
		get { return ( ItemRecordSource ) ParentCollection; }
		set { ParentCollection = value; }
	}


	public virtual PlannerDatabase Database {
		get { return ( PlannerDatabase ) DatabaseBase; }
	}


	/// Inherited Methods


	public override RecordBase CopyShallow() 
	{
		ItemRecord copy = new ItemRecord( ( ItemRecord ) this );
		return copy;
	}


	/// <summary>
	/// A null map is replaced so that the recursive child copies share one Hashtable of
	/// already-copied records.
	/// </summary>
	public override RecordBase CopyDeep( System.Collections.Hashtable copiedRecords ) 
	{
		if (copiedRecords == null) {
			copiedRecords = new System.Collections.Hashtable();
		}

		RecordBase dest = CopyShallow();
		CopyChildren( ( ItemRecord ) dest, copiedRecords );
		return dest;
	}


	/// <summary>
	/// Captures ParentRiskId and ProjectId so a later RestoreParentState can put both back.
	/// </summary>
	public override object SaveParentState()
	{
		return new RiskParentState( ParentRiskId, this );
	}

	/// <summary>
	/// Only a RiskParentState is restored here, writing back both ids; any other state object is
	/// handed to the base implementation.
	/// </summary>
	public override void RestoreParentState( object parentState )
	{
		RiskParentState p = parentState as RiskParentState;
		if(p != null)
		{
			p.RestoreState(this);
		}
		else
		{
			base.RestoreParentState(parentState);
		}
	}

	/// <summary>
	/// A risk is treated as possibly having a parent in the collection whenever its ParentRiskId is
	/// a valid id.
	/// </summary>
	public override bool HasPotentialParentInCollection() {
		return IsRecordIdValid( ParentRiskId );
	}


	/// <summary>
	/// Selects the records whose key field equals this RecordId, copies each through base.CopyDeep
	/// with the shared map, and points each non-null copy at the new parent. Nothing happens
	/// without a database.
	/// </summary>
	private void CopyChildren( ItemRecord copy, System.Collections.Hashtable copiedRecords ) 
	{
		PlannerDatabase database = Database;
		if ( database != null ) {

			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			System.Collections.ArrayList records = database.Microcosms.Risks.Select( criteria );
			ItemRecord m;

			foreach ( ItemRecord Risk in records ) {

				m = ( ItemRecord ) base.CopyDeep( Risk, StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), copiedRecords );

				if ( m != null ) {
					m.MasterParentRisk = copy;
				}
			}
		}
	}


	/// <summary>
	/// Finds the risk by id in the Risks microcosm.
	/// </summary>
	public static ItemRecord GetRiskById( DataSetBase database, System.Guid id ) 
	{
		return database.Microcosms.Risks.Find( id );
	}


	public static System.Collections.ArrayList GetRisks( DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria ) 
	{
		return database.Microcosms.Risks.Select( criteria );
	}


	/// <summary>
	/// Reads one column and returns null in place of DBNull.
	/// </summary>
	public static object GetRowValue( DataRow drThis ) 
	{
		object drRet = drThis[ StringDecoder.DecodeString("\u00083)1\u0013>") ];
		if ( drRet is System.DBNull ) {
			return null;
		} else {
			return drRet;
		}
	}


	/// <summary>
	/// Reads the requested row version of the same column, mapping DBNull to null.
	/// </summary>
	public static object GetRowValueForVersion ( DataRow drThis, DataRowVersion datarow_version ) 
	{
		object drRet = drThis[ StringDecoder.DecodeString("\u00083)1\u0013>"), datarow_version ];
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
	/// A non-Risk source is ignored; ProjectId is written only when it differs.
	/// </summary>
	public override void    PropagateValues           ( RecordBase rec                 ) 
	{
		Risk or = rec as Risk;
		if (or != null) {
			if( ! ProjectId.Equals( or.ProjectId ) ) 
				ProjectId = or.ProjectId;
		}
	}
	/// <summary>
	/// Casts directly, so a non-Risk record throws InvalidCastException; null is ignored.
	/// </summary>
	public override void    PropagateRelatedProperties( RecordBase rec )
	{
		if( rec != null)
		{
			ProjectId = ((Risk)rec).ProjectId;
		}
	}

	public override int GetPriority() 
	{ 
		return Priority; 
	}


	/// <summary>
	/// With a table attached, children are the records whose key field equals RiskId; otherwise the
	/// base implementation is used.
	/// </summary>
	public override System.Collections.ArrayList GetChildRecords()
	{
		if ( DatabaseTable != null ) {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RiskId );
			return DatabaseTable.SelectBase( criteria );
		} else {
			return base.GetChildRecords();
		}
	}


	/// <summary>
	/// Binds the record to the Risks microcosm only when the DataSet exists and its extended
	/// properties hold a PlannerDatabase under this key; otherwise the table is left unset.
	/// </summary>
	protected override void InitializeDatabaseTable() 
	{
		System.Data.DataSet dataSet = DataSet;
		if ( dataSet != null ) {

			PlannerDatabase database = ( PlannerDatabase ) dataSet.ExtendedProperties[ StringDecoder.DecodeString("\u001E;.;8;)?") ];
			if ( database != null ) {
				SetDatabaseTable( database.Microcosms.Risks );
			}
		}

	}


	/// Prioritization


	protected override void ParentChanged() 
	{
		// Runs the base handling first, then copies ProjectId from the new parent; nothing is
		// copied when there is no parent.
		base.ParentChanged();

		Risk parentRecord = ( Risk ) ParentRecord;
		if (parentRecord != null) {
			PropagateValues(parentRecord);
		}
	}

	/// <summary>
	/// Always filters on both ProjectId and ParentRiskId, so only siblings in the same project
	/// match, consistent with RiskPrioritizer.AreRelated.
	/// </summary>
	protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
		criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ProjectId );
		criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentRiskId );
		return criteria;
	}

	/// <summary>
	/// The parent filter is skipped for a top-level request. For example, isTopLevel = true matches
	/// every risk in the project, and false matches only siblings under ParentRiskId.
	/// </summary>
	protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria( bool isTopLevel )
	{
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
		criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ProjectId );
		if ( ! isTopLevel)
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentRiskId );
		return criteria;
	}

	protected class RiskPrioritizer : RecordPrioritizerBase
	{
		/// <summary>
		/// Both records must be Risks with equal ProjectId and equal ParentRiskId.
		/// </summary>
		public override bool AreRelated( RecordBase recordA, RecordBase recordB ) 
		{
			Risk elemA = recordA as Risk;
			Risk elemB = recordB as Risk;

			if (elemA == null || elemB == null)
				return false;

			if ( ! elemA.ProjectId.Equals( elemB.ProjectId ) ) 
				return false;

			if ( ! elemA.ParentRiskId.Equals( elemB.ParentRiskId ) ) 
				return false;

			return true;
		}

		protected override Dalriza.Record.RecordSelectCriteria GetRelatedRecordCriteria( RecordBase record )
		{
			Risk baseRecord = record as Risk;
			return baseRecord.GetPrioritizationRelatedRecordCriteria();
		}

		public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria( RecordBase record, bool isTopLevel )
		{
			Risk baseRecord = record as Risk;
			return baseRecord.GetPrioritizationSelectCriteria(isTopLevel);
		}
	}

	public override IRecordPrioritizer RecordPrioritizer {
		// A new prioritizer is created on every read; it holds no state of its own.
		get { return new RiskPrioritizer(); }
	}

	public override string RecordTypeDisplayName {
		get { return  StringDecoder.DecodeString("\u0006&4.\u0017&-(;<.3;-"); }
	}
	public override string RecordDisplayName {
		get { return NameLevelExpansionCombo.Name; }
	}

	public partial class RiskParentState : ParentStateBase
	{
		/// <summary>
		/// The base receives the old parent id, and SaveState then overwrites SavedValue with the
		/// current ParentRiskId and records ProjectId.
		/// </summary>
		public RiskParentState(object oldParentId, Risk o) : base(oldParentId)
		{
			SaveState(o);
		}

		public virtual void SaveState(Risk o)
		{
			base.SavedValue = o.ParentRiskId;
			this.m_ProjectId = o.ProjectId;
		}

		/// <summary>
		/// Writes both saved ids back; SavedValue must hold a boxed Guid for the cast to succeed.
		/// </summary>
		public virtual void RestoreState(Risk o)
		{
			o.ParentRiskId = (System.Guid)base.SavedValue;
			o.ProjectId = this.m_ProjectId;
		}
	}
}
