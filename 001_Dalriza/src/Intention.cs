/*
 * Maps rows of the limiting-beliefs table to records identified by BeliefId and linked to a goal
 * through GoalId. Each constructor binds the record to its table and assigns a fresh Guid whenever
 * BeliefId has no value. Copies are made through the ChildIntention copy constructor, so instances
 * are expected to be ChildIntention. The parent goal is loaded lazily and cached against the
 * GoalId it was loaded for.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class Intention : RecordBase
{
	/// <summary>The table of the records of this kind.</summary>
	public const DataSetBase.RecordType TableName = DataSetBase.RecordType.GoalLimitingBeliefsTable;

	/// <summary>
	/// Goal last loaded by ParentGoal, reused only while GoalId equals fieldParentGoalKey.
	/// </summary>
	private ProjectGoal fieldParentGoal = null;
	private object fieldParentGoalKey;

	public Intention( DataSetBase db )
	{
		db.TableOf( TableName ).InitializeRecord( this );

		if( ! RecordBase.HasValue( BeliefId ) )
			BeliefId = Guid.NewGuid();
	}
	/// <summary>
	/// Duplication needs the source's database; without one the constructor throws
	/// ArgumentException.
	/// </summary>
	public Intention( Intention copy )
	{
		PlannerDatabase db = copy.Database;
		if( db != null )
		{
			db.TableOf( TableName ).DuplicateRecord( copy , this );

			if( ! RecordBase.HasValue( BeliefId ) )
				BeliefId = Guid.NewGuid();
		}
		else
			throw new ArgumentException( StringDecoder.DecodeString( "" ) );
	}

	public Intention( DataRow row  ) : base( row )
	{
		if( ! RecordBase.HasValue( BeliefId ) )
			BeliefId = Guid.NewGuid();
	}

	public override RecordBase CopyShallow()
	{
		// The cast requires this instance to be a ChildIntention.
		ChildIntention newObject = new ChildIntention( (ChildIntention) this );
		return newObject;
	}

	public override RecordBase CopyDeep( Hashtable replacements )
	{
		// A null replacements table becomes an empty one before the copy.
		if( replacements == null )
			replacements = new Hashtable();

		RecordBase clone = CopyShallow();

		doCopyDeep( (ChildIntention) clone, replacements );

		return clone;
	}

	public static ChildIntention FindIntentionById( DataSetBase db, Guid key )
	{
		return (ChildIntention) db.TableOf( TableName )[ key ];
	}

	public static ArrayList FindIntentionsByCriteria( DataSetBase db, RecordSelectCriteria criteria )
	{
		return db.TableOf( TableName ).SelectBase( criteria );
	}

	/// <summary>
	/// Returns null instead of DBNull; the version overload reads a chosen DataRowVersion.
	/// </summary>
	public static object ReadIntentionColumn( DataRow row  )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u0018?63?<\u0013>" ) ];

		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	public static object ReadIntentionColumnInVersion( DataRow row , DataRowVersion version )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u0018?63?<\u0013>" ) , version ];
		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	private void doCopyDeep( ChildIntention targetObject , Hashtable replacements )
	{
	}

#region Complex Value Member Implementations

	/// <summary>
	/// Binds the record to the table of the PlannerDatabase found in the DataSet's
	/// ExtendedProperties; with no DataSet or no entry, nothing is bound.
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

	#endregion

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
	/// When GoalId changes, the key check fails, the cache is cleared and the new goal is looked
	/// up; a null result is looked up again on the next read. Setting null stores Guid.Empty.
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
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}

	/// <summary>
	/// Must stay equal to IntentionRecordType.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 43;
		}
	}

	public static int IntentionRecordType()
	{
		return 43;
	}

	public virtual ViewContainerValidator Collection
	{
		get
		{
			return (ViewContainerValidator) this.ParentCollection;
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
			return string.Empty;
		}
	}

	public class IntentionMarker
	{
		public IntentionMarker()
		{
		}
	}
}
