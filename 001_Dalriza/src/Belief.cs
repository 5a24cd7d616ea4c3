/*
 * Maps rows of the empowering-beliefs table to belief records that form a tree. Each belief
 * belongs to a goal through GoalId and may sit under another belief through ParentBeliefId.
 * Constructors bind the record to its table and give it a fresh Guid when it has none. CopyDeep
 * clones the record with CopyShallow, then clones the beliefs that point at it and hangs those
 * copies under the clone. Goal and parent are looked up lazily and cached against the id they were
 * loaded for. The nested types save parent links, group siblings for prioritization and list a
 * belief's children.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class Belief : RecordBase
{
	/// <summary>The table of the records of this kind.</summary>
	public const DataSetBase.RecordType TableName = DataSetBase.RecordType.GoalEmpoweringBeliefsTable;

	/// <summary>
	/// Goal last loaded by ParentGoal; it is reused only while GoalId still equals
	/// fieldParentGoalKey.
	/// </summary>
	private ProjectGoal fieldParentGoal = null;
	/// <summary>
	/// GoalId value that fieldParentGoal was loaded for, checked on each read of ParentGoal.
	/// </summary>
	private object fieldParentGoalKey;
	/// <summary>
	/// Parent belief last loaded by MasterParentBelief; its key is kept in parentIdCacheKey.
	/// </summary>
	private EmpoweringBelief fieldMasterParentBelief = null;
	/// <summary>
	/// Created on first access to ChildBeliefs and reused after that.
	/// </summary>
	private BeliefChildCollection fieldChildBeliefs;

	/// <summary>
	/// The table fills in the record first; if BeliefId still has no value afterwards a new Guid is
	/// assigned, so every constructed belief has a RecordId.
	/// </summary>
	public Belief( DataSetBase db )
	{
		db.TableOf( TableName ).InitializeRecord( this );

		if( ! RecordBase.HasValue( BeliefId ) )
			BeliefId = Guid.NewGuid();
	}
	/// <summary>
	/// Copying needs the source's database to duplicate the values, so a copy without one throws
	/// ArgumentException.
	/// </summary>
	public Belief( Belief copy )
	{
		PlannerDatabase db = copy.Database;
		if( db != null )
		{
			db.TableOf( TableName ).DuplicateRecord( copy , this );

			if( ! RecordBase.HasValue( BeliefId ) )
				BeliefId = Guid.NewGuid();
		}
		else
			throw new ArgumentException( "GoalEmpoweringBeliefBase" );
	}

	public Belief( DataRow row  ) : base( row )
	{
		if( ! RecordBase.HasValue( BeliefId ) )
			BeliefId = Guid.NewGuid();
	}

	/// <summary>
	/// Goes through the EmpoweringBelief copy constructor, so this instance must be an
	/// EmpoweringBelief for the cast to succeed; children are not copied here.
	/// </summary>
	public override RecordBase CopyShallow()
	{
		EmpoweringBelief newObject = new EmpoweringBelief( (EmpoweringBelief) this );
		return newObject;
	}

	/// <summary>
	/// A null replacements table becomes an empty one, so one table is shared by every child copied
	/// in doCopyDeep.
	/// </summary>
	public override RecordBase CopyDeep( Hashtable replacements )
	{
		if( replacements == null )
			replacements = new Hashtable();

		RecordBase clone = CopyShallow();

		doCopyDeep( (EmpoweringBelief) clone, replacements );

		return clone;
	}

	public override object SaveParentState()
	{
		return new ParentStateSnapshot( ParentBeliefId, this );
	}

	/// <summary>
	/// Only a ParentStateSnapshot is restored here; any other state object, including null, goes to
	/// the base implementation.
	/// </summary>
	public override void RestoreParentState( object state )
	{
		ParentStateSnapshot info = state as ParentStateSnapshot;

		if( info != null )
			info.RestoreState( this );
		else
			base.RestoreParentState( state );
	}

	public static EmpoweringBelief FindBeliefById( DataSetBase db, Guid key )
	{
		return (EmpoweringBelief) db.TableOf( TableName )[ key ];
	}

	public static ArrayList FindBeliefsByCriteria( DataSetBase db, RecordSelectCriteria criteria )
	{
		return db.TableOf( TableName ).SelectBase( criteria );
	}

	/// <summary>
	/// Turns DBNull into null, so callers test only for null.
	/// </summary>
	public static object ReadBeliefColumn( DataRow row  )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u0018?63?<\u0013>" ) ];

		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	/// <summary>
	/// Same as ReadBeliefColumn, but reads the given DataRowVersion, for example the original value
	/// of an edited row.
	/// </summary>
	public static object ReadBeliefColumnInVersion( DataRow row , DataRowVersion version )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u0018?63?<\u0013>" ) , version ];
		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	public override bool HasPotentialParentInCollection()
	{
		return RecordBase.HasValue( ParentBeliefId );
	}

	/// <summary>
	/// Selects the beliefs whose column, the one GetPrioritizationRelatedRecordCriteria compares
	/// with ParentBeliefId, equals this record's id. It copies each through the base CopyDeep
	/// overload with the shared replacements, then sets each copy's parent to targetObject.
	/// Example: copying B with children C1 and C2 gives B' plus copies C1' and C2' whose
	/// MasterParentBelief is B'. Without a database, no children are copied.
	/// </summary>
	private void doCopyDeep( EmpoweringBelief targetObject , Hashtable replacements )
	{
		PlannerDatabase db = Database;
		if( db != null )
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u0018?63?<\u0013>" ) , RecordFilterOperator.Equal , RecordId );

			EmpoweringBelief containedByObject;

			ArrayList array = db.TableOf( TableName ).SelectBase( criteria );
			foreach( EmpoweringBelief newObject in array )
			{
				containedByObject = (EmpoweringBelief) CopyDeep( newObject , StringDecoder.DecodeString( "\n;(?4.\u0018?63?<\u0013>" ), replacements );

				if( containedByObject != null )
					containedByObject.MasterParentBelief = targetObject;
			}
		}
	}

#region Complex Value Member Implementations

	public override void SetExpansionState( bool value )
	{
		IsExpanded = value;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	/// <summary>
	/// Keeps a child in its parent's goal. Records that are not Belief are ignored, and GoalId is
	/// written only when it differs.
	/// </summary>
	public override void PropagateValues( RecordBase record )
	{
		Belief actualRecord = record as Belief;
		if( actualRecord == null )
			return;

		if(  GoalId != actualRecord.GoalId )
		{
			GoalId = actualRecord.GoalId;
		}
	}

	/// <summary>
	/// Unlike PropagateValues this casts directly, so a non-null record that is not a Belief throws
	/// InvalidCastException; null changes nothing.
	/// </summary>
	public override void PropagateRelatedProperties( RecordBase record )
	{
		if( record != null )
		{
			GoalId = ( (Belief) record ).GoalId;
		}
	}

	public override int GetPriority()
	{
		return Priority;
	}

	public override ArrayList GetChildRecords()
	{
		if( DatabaseTable != null )
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u0018?63?<\u0013>" ) , RecordFilterOperator.Equal , BeliefId );

			return DatabaseTable.SelectBase( criteria );
		}
		else
			return base.GetChildRecords();
	}

	/// <summary>
	/// Fetches the PlannerDatabase kept in the DataSet's ExtendedProperties and binds the record to
	/// its belief table; with no DataSet or no such entry, no table is set.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet set = DataSet;

		if( set != null )
		{
			PlannerDatabase database = (PlannerDatabase) set.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];
			if( database != null )
			{
				this.SetDatabaseTable( database.TableOf( TableName ) );
			}
		}

	}

	/// <summary>
	/// After base.ParentChanged, the new parent's goal is copied through PropagateValues; a record
	/// left without a parent keeps its goal.
	/// </summary>
	protected override void ParentChanged()
	{
		base.ParentChanged();

		Belief parentRecord = (Belief) ParentRecord;

		if( parentRecord != null )
			this.PropagateValues( parentRecord );
	}

	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ) , RecordFilterOperator.Equal , GoalId );
		criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u0018?63?<\u0013>" ) , RecordFilterOperator.Equal , ParentBeliefId );
		return criteria;
	}

	/// <summary>
	/// For an insert only the goal is filtered, so a new record is ranked against every belief of
	/// that goal; otherwise the parent narrows the set to its siblings.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria( bool criteriaForInsert )
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ) , RecordFilterOperator.Equal , GoalId );
		if( ! criteriaForInsert )
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u0018?63?<\u0013>" ) , RecordFilterOperator.Equal , ParentBeliefId );
		return criteria;
	}

	[RecurringCalendarEvent( "RecordId" )]
	public override object RecordId
	{
		get
		{
			return BeliefId;
		}
		set
		{
			BeliefId = (Guid) value;
		}
	}

	/// <summary>
	/// Reads go through the cached MasterParentBelief lookup, and writes go through SetParent,
	/// which is also where the MasterParentBelief setter ends up.
	/// </summary>
	public virtual EmpoweringBelief ParentGoalEmpoweringBelief
	{
		get
		{
			return MasterParentBelief;
		}
		set
		{
			SetParent( value );
		}
	}

	public override RecordBase ParentRecord
	{
		get
		{
			return ParentGoalEmpoweringBelief;
		}
	}

	public override object ParentId
	{
		get
		{
			return ParentBeliefId;
		}
	}

	/// <summary>
	/// Example: goal A is cached and GoalId changes to B. The key check fails, the cache is cleared
	/// and B is looked up in the goals table. A null result is not cached, so a missing goal is
	/// looked up again on each read, and without a database a stale cache gives null.
	/// </summary>
	public virtual ProjectGoal ParentGoal
	{
		get
		{
			object key = GoalId;
			if( fieldParentGoal != null )
			{
				if( key != null && key.Equals( fieldParentGoalKey ) )
					return fieldParentGoal;

				fieldParentGoal = null;
				fieldParentGoalKey = key;
			}

			PlannerDatabase db = Database;
			if( db != null )
			{
				fieldParentGoal = (ProjectGoal) db.TableOf( DataSetBase.RecordType.GoalsTable )[ key ];
				fieldParentGoalKey = key;
			}
			return fieldParentGoal;
		}
		set
		{
			// Setting null stores Guid.Empty.
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}

	/// <summary>
	/// Same caching as ParentGoal, but keyed on ParentBeliefId and looked up in this record's own
	/// table.
	/// </summary>
	public virtual EmpoweringBelief MasterParentBelief
	{
		get
		{
			object key = ParentBeliefId;
			if( fieldMasterParentBelief != null )
			{
				if( key != null && key.Equals( parentIdCacheKey ) )
					return fieldMasterParentBelief;

				fieldMasterParentBelief = null;
				parentIdCacheKey = key;
			}

			PlannerDatabase db = Database;
			if( db != null )
			{
				fieldMasterParentBelief = (EmpoweringBelief) db.TableOf( TableName )[ key ];
				parentIdCacheKey = key;
			}
			return fieldMasterParentBelief;
		}
		set
		{
			ParentGoalEmpoweringBelief = value;
		}
	}

	public virtual BeliefChildCollection ChildBeliefs
	{
		get
		{
			if( fieldChildBeliefs == null )
				fieldChildBeliefs = CreateChildBeliefsCollection();

			return fieldChildBeliefs;
		}
	}

	protected virtual BeliefChildCollection CreateChildBeliefsCollection()
	{
		return new BeliefChildCollection( this );
	}

	/// <summary>
	/// Packs Title and IsExpanded into the value mapped to Title. Each read builds a new
	/// NameLevelExpansion, and setting null resets Title to empty and IsExpanded to true.
	/// </summary>
	[PropertyMapping( "Title" )]
	public virtual NameLevelExpansion NameLevelExpansionCombo
	{
		get
		{
			return new NameLevelExpansion( this );
		}
		set
		{
			if( value != null )
			{
				Title = value.Name;
				IsExpanded = value.IsExpanded;
			}
			else
			{
				Title = string.Empty;
				IsExpanded = true;
			}
		}
	}

	/// <summary>
	/// Returns the same constant as BeliefRecordType; change the two together.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 42;
		}
	}

	public static int BeliefRecordType()
	{
		return 42;
	}

	public virtual GoalRecordFeed Collection
	{
		get
		{
			return (GoalRecordFeed) this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}

	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			BeliefPrioritizer prioritizer = new BeliefPrioritizer();
			return prioritizer;
		}
	}

	public override string RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString( "" );
		}
	}

	public override string RecordDisplayName
	{
		get
		{
			return NameLevelExpansionCombo.Name;
		}
	}

	public class BeliefMarker
	{
		public BeliefMarker()
		{
		}
	}

	public class ParentStateSnapshot : ParentStateBase
	{
		private Guid fieldGoalId;

		public ParentStateSnapshot ( object newParentId , Belief record ) : base( newParentId )
		{
			SaveState( record );
		}

		public virtual void SaveState ( Belief record )
		{
			SetParentId( record.ParentBeliefId );
			fieldGoalId = record.GoalId;
		}

		public virtual void RestoreState( Belief record )
		{
			record.ParentBeliefId = (Guid) getParentId();
			record.GoalId = fieldGoalId;
		}
	}
#endregion

	/// <summary>
	/// Two records share a priority group only when both are Belief instances with equal GoalId and
	/// ParentBeliefId; the criteria come from the record's own virtual methods.
	/// </summary>
	protected class BeliefPrioritizer : RecordPrioritizerBase
	{
		public BeliefPrioritizer ()
			: base()
		{
		}

		public override bool AreRelated( RecordBase record1 , RecordBase record2 )
		{
			Belief converted1 = record1 as Belief;
			Belief converted2 = record2 as Belief;

			if( converted1 == null || converted2 == null )
				return false;

			if( ! converted1.GoalId.Equals(  converted2.GoalId ) )
				return false;

			if( ! converted1.ParentBeliefId.Equals(  converted2.ParentBeliefId ) )
				return false;

			return true;
		}

		protected override RecordSelectCriteria GetRelatedRecordCriteria( RecordBase record )
		{
			return ((Belief) record ).GetPrioritizationRelatedRecordCriteria();
		}

		public override RecordSelectCriteria GetPrioritizationSelectCriteria( RecordBase record , bool criteriaForInsert )
		{
			return ((Belief) record ).GetPrioritizationSelectCriteria( criteriaForInsert );
		}
	}

	/// <summary>
	/// Holds the owner's Database from construction on, and selects beliefs whose parent column
	/// holds the owner's RecordId.
	/// </summary>
	public class BeliefChildCollection : RecordCollectionBase
	{
		public BeliefChildCollection( Belief setOwner )
		{
			this.Database = setOwner.Database;
			fieldoOwner = setOwner;
		}

		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u0018?63?<\u0013>" ) , RecordFilterOperator.Equal , fieldoOwner.RecordId );

			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf( Belief.TableName );
		}

		/// <summary>
		/// Writes the owner's id into the new child and then invalidates the cache, so the next
		/// read selects again and includes it; the record must be an EmpoweringBelief.
		/// </summary>
		protected override void AssociateRecord( GridRecord setRecord )
		{
			EmpoweringBelief EmpoweringBelief = (EmpoweringBelief) setRecord;

			EmpoweringBelief.ParentBeliefId = fieldoOwner.BeliefId;

			InvalidateCache();
		}

		private Belief fieldoOwner;
	}
}
