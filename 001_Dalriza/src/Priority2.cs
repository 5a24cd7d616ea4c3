/*
 * Models an objective priority as a record of the project priorities table, keyed by a Guid
 * PriorityId. The constructors create a record through the table, duplicate another record, or
 * wrap a DataRow, and in each case repair an invalid id with a new Guid. MasterProject resolves
 * the owning Project3 from ProjectId and caches it until the id changes. The record has no
 * children, so a deep copy is just a shallow copy. InitializeDatabaseTable binds the record to the
 * priorities table through the PlannerDatabase that is stored on its DataSet.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class Priority2 : RecordBase
{
	/// Constructors

	public Priority2( DataSetBase database )
	{
		m_MasterProject = null;
		// The table initializes the fields before the id check, so a valid id assigned by the
		// table is kept.
		database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).InitializeRecord( this );
		if ( !IsValidId( PriorityId ) ) {
			PriorityId = System.Guid.NewGuid() ;
		}
	}


	/// <summary>
	/// Requires the source to belong to a database; otherwise an ArgumentException is thrown. After
	/// DuplicateRecord, a new Guid is assigned only if the copied id is not valid.
	/// </summary>
	public Priority2( Priority2 priority )
	{
		m_MasterProject = null;
		DataSetBase database = ( DataSetBase ) priority.Database;
		if ( database != null ) {

			database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).DuplicateRecord( priority, this );
			if ( !IsValidId( PriorityId ) ) {
				PriorityId = System.Guid.NewGuid() ;
			}
		}
		else throw new System.ArgumentException( StringDecoder.DecodeString("Ƴɯ»ɺɳɺǽȱǽļȵĿǽǾȳȹļǾǳƮ") );
	}


	/// <summary>
	/// Wraps an existing row; only the project cache and the id need fixing up.
	/// </summary>
	public Priority2( DataRow dataRow ) : base( dataRow )
	{
		m_MasterProject = null;
		if ( !IsValidId( PriorityId ) ) {
			PriorityId = System.Guid.NewGuid() ;
		}
	}


	/// Properties


	[ RecurringCalendarEvent( "RecordId" ) ]	
	public override object RecordId {

		get {
			return ( object ) PriorityId;
		}

		set {
			PriorityId = ( System.Guid ) value;
		}
	}


	/// <summary>
	/// The cached project is reused only while ProjectId equals the id remembered at the last
	/// lookup. If ProjectId changes, or is null, the cache is dropped and the project is looked up
	/// again by the current id. A null lookup result leaves the cache empty, so the next call
	/// queries again. Without a database, the result is null once the cache has been dropped.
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
				m_MasterProject = (Project3) database.TableOf(DataSetBase.RecordType.ProjectsTable)[ projectId ];
				m_lastProjectId = projectId;
			}
			return m_MasterProject;
		}
	}


	/// <summary>
	/// Returns the same type code as GetRecordTypeValue, so instance and static callers agree.
	/// </summary>
	public override int RecordType {
		get { return 5; }
	}
	public static int GetRecordTypeValue() {
		return 5;
	}


	public virtual PriorityCollection Collection {
		// Casts the base ParentCollection, so this property only works while the record sits in a
		// PriorityCollection.
		get { return ( PriorityCollection ) ParentCollection; }
		set { ParentCollection = value; }
	}


	public virtual PlannerDatabase Database {
		get { return ( PlannerDatabase ) DatabaseBase; }
	}


	/// Inherited Methods 


	public override RecordBase CopyShallow() 
	{
		Priority2 copy = new Priority2( ( Priority2 ) this );
		return copy;
	}


	/// <summary>
	/// A null map is replaced so that copies share one Hashtable; CopyChildren adds nothing here.
	/// </summary>
	public override RecordBase CopyDeep( System.Collections.Hashtable copiedRecords ) 
	{
		if (copiedRecords == null) {
			copiedRecords = new System.Collections.Hashtable();
		}

		RecordBase dest = CopyShallow();
		CopyChildren( ( Priority2 ) dest, copiedRecords );
		return dest;
	}


	private void CopyChildren( Priority2 copy, System.Collections.Hashtable copiedRecords ) 
	{
		// no children for this record.
	}


	public static Priority2 GetPriorityById ( DataSetBase database, System.Guid id ) 
	{
		return (Priority2) database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable)[ id ];
	}


	public static System.Collections.ArrayList GetPriorities ( DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria ) 
	{
		return database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).Select( criteria );
	}


	/// <summary>
	/// Reads one column and maps DBNull to null.
	/// </summary>
	public static object GetRowValue( DataRow drThis ) 
	{
		object drRet = drThis[ StringDecoder.DecodeString("\n(35(3.#\u0013>") ];
		if ( drRet is System.DBNull ) {
			return null;
		} else {
			return drRet;
		}
	}


	/// <summary>
	/// Reads the requested row version of the same column, with the same DBNull-to-null mapping.
	/// </summary>
	public static object GetRowValueForVersion ( DataRow drThis, DataRowVersion datarow_version ) 
	{
		object drRet = drThis[ StringDecoder.DecodeString("\n(35(3.#\u0013>"), datarow_version ];
		if ( drRet is System.DBNull ) {
			return null;
		} else {
			return drRet;
		}
	}


	public override string RecordTypeDisplayName {
		get { return  StringDecoder.DecodeString("\u0016\u0005.09,?3+"); }
	}
	public override string RecordDisplayName {
		get { return String.Empty; }	// Objective priorities do not have a name.
	}

	/// <summary>
	/// The table is bound only when the record has a DataSet and that DataSet's extended properties
	/// hold a PlannerDatabase under the given key. If either is missing, the table stays unset.
	/// </summary>
	protected override void InitializeDatabaseTable() 
	{
		System.Data.DataSet dataSet = DataSet;
		if ( dataSet != null ) {

			PlannerDatabase database = ( PlannerDatabase ) dataSet.ExtendedProperties[ StringDecoder.DecodeString("\u001E;.;8;)?")];
			if ( database != null ) {
				SetDatabaseTable( database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable) );
			}
		}

	}
}
