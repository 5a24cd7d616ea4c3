/*
 * Gives a concrete goal record type, used by copies and lookups, and a collection that resolves
 * its table to the goals table.
 */
using System.Data;

using Dalriza;
using Dalriza.Record;

    public class GoalView : GoalRecord
    {
        public GoalView( PlannerDatabase Db ) : base( Db )
        { this.Initialize();
        }
        
        public GoalView( GoalView T ) : base( T )
        { this.Initialize();
        }
        
        public GoalView( DataRow R ) : base( R )
        { }
        
        /// <summary>
        /// Only the database and copy constructors call this, and it has an empty body.
        /// </summary>
        private void Initialize()
        { }
    #region Set Subordinate Classes
      public class GoalViewMarker : GoalRecord.GoalRecordMarker
      {  public GoalViewMarker(){}
      }
    #endregion
    }

    public class GoalCollection : RecordCollectionBase
    { public GoalCollection( PlannerDatabase Db, RecordSelectCriteria SC)
        : base( Db, SC )
      {}
      /// <summary>
      /// Returns null while no database is attached; otherwise it returns the goals table from
      /// TableOf.
      /// </summary>
      public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.GoalsTable); }
    }
