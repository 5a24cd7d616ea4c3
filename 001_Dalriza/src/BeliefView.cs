/*
 * Gives a concrete belief type, used by copies and typed lookups, and a collection type bound to
 * the beliefs table.
 */
using System.Data;

using Dalriza;
using Dalriza.Record;

    public class BeliefView : BeliefRecord
    {
        public BeliefView( PlannerDatabase Db ) : base( Db )
        { this.Initialize();
        }
        
        public BeliefView( BeliefView T ) : base( T )
        { this.Initialize();
        }
        
        public BeliefView( DataRow R ) : base( R )
        { }
        
        /// <summary>
        /// The database and copy constructors call this, but the DataRow constructor does not; the
        /// method has an empty body.
        /// </summary>
        private void Initialize()
        { }
    #region Set Subordinate Classes
      public class BeliefViewMarker : BeliefRecord.BeliefRecordMarker
      {  public BeliefViewMarker(){}
      }
    #endregion
    }

    /// <summary>
    /// Passes the beliefs record type to GoalChildCollection along with the caller's database and
    /// criteria.
    /// </summary>
    public class BeliefCollection : GoalChildCollection
    { public BeliefCollection( PlannerDatabase Db, RecordSelectCriteria SC)
        : base( Db, SC, DataSetBase.RecordType.GoalEmpoweringBeliefsTable )
      {}
    }
