/*
 * Maps rows of the goal-environment table to records linked to a goal through GoalId. Each
 * constructor binds the record to its table and assigns a fresh Guid whenever EnvironmentId has no
 * value. Copies are made through the ChildEnvironment copy constructor, so instances are expected
 * to be ChildEnvironment. The goal is loaded lazily and cached against the GoalId it was loaded
 * for.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class Environment : RecordBase
{
	/// <summary>The table of the records of this kind.</summary>
	public const DataSetBase.RecordType TableName = DataSetBase.RecordType.GoalEnvironmentTable;

	/// <summary>
	/// Goal last loaded by Goal, reused only while GoalId equals fieldGoalKey.
	/// </summary>
	private ProjectGoal fieldGoal = null;
	private object fieldGoalKey;

	public Environment( DataSetBase db )
	{
		db.TableOf( TableName ).InitializeRecord( this );

		if( ! RecordBase.HasValue( EnvironmentId ) )
			EnvironmentId = Guid.NewGuid();
	}
	/// <summary>
	/// Duplication needs the source's database; without one the constructor throws
	/// ArgumentException.
	/// </summary>
	public Environment( Environment copy )
	{
		PlannerDatabase db = copy.Database;
		if( db != null )
		{
			db.TableOf( TableName ).DuplicateRecord( copy , this );

			if( ! RecordBase.HasValue( EnvironmentId ) )
				EnvironmentId = Guid.NewGuid();
		}
		else
			throw new ArgumentException( "GoalContextBase" );
	}

	public Environment( DataRow row  ) : base( row )
	{
		if( ! RecordBase.HasValue( EnvironmentId ) )
			EnvironmentId = Guid.NewGuid();
	}

	public override RecordBase CopyShallow()
	{
		// The cast requires this instance to be a ChildEnvironment.
		ChildEnvironment newObject = new ChildEnvironment( (ChildEnvironment) this );
		return newObject;
	}

	public override RecordBase CopyDeep( Hashtable replacements )
	{
		// A null replacements table becomes an empty one before the copy.
		if( replacements == null )
			replacements = new Hashtable();

		RecordBase clone = CopyShallow();

		doCopyDeep( (ChildEnvironment) clone, replacements );

		return clone;
	}

	public static ChildEnvironment FindEnvironmentById( DataSetBase db, Guid key )
	{
		return (ChildEnvironment) db.TableOf( TableName )[ key ];
	}

	public static ArrayList FindEnvironmentsByCriteria( DataSetBase db, RecordSelectCriteria criteria )
	{
		return db.TableOf( TableName ).SelectBase( criteria );
	}

	/// <summary>
	/// Returns null instead of DBNull; the version overload reads a chosen DataRowVersion.
	/// </summary>
	public static object ReadEnvironmentColumn( DataRow row  )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u001F4,3(547?4.\u0013>" ) ];

		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	public static object ReadEnvironmentColumnInVersion( DataRow row , DataRowVersion version )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u001F4,3(547?4.\u0013>" ) , version ];
		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	private void doCopyDeep( ChildEnvironment targetObject , Hashtable replacements )
	{
	}

#region Complex Value Member Implementations

	/// <summary>
	/// Binds the record to the environment table of the PlannerDatabase found in the DataSet's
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
			return EnvironmentId;
		}
		set
		{
			EnvironmentId = (Guid) value;
		}
	}

	/// <summary>
	/// When GoalId changes, the key check fails, the cache is cleared and the new goal is looked
	/// up; a null result is looked up again on the next read. Setting null stores Guid.Empty.
	/// </summary>
	public virtual ProjectGoal Goal
	{
		get
		{
			object key = GoalId;
			if( fieldGoal != null )
			{
				if( key != null && key.Equals( fieldGoalKey ) )
					return fieldGoal;

				fieldGoal = null;
				fieldGoalKey = key;
			}

			PlannerDatabase db = Database;
			if( db != null )
			{
				fieldGoal = (ProjectGoal) db.TableOf( DataSetBase.RecordType.GoalsTable )[ key ];
				fieldGoalKey = key;
			}
			return fieldGoal;
		}
		set
		{
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}

	/// <summary>
	/// Must stay equal to EnvironmentRecordType.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 37;
		}
	}

	public static int EnvironmentRecordType()
	{
		return 37;
	}

	public virtual GoalTaskRecords Collection
	{
		get
		{
			return (GoalTaskRecords) this.ParentCollection;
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

	public class EnvironmentMarker
	{
		public EnvironmentMarker()
		{
		}
	}
}
