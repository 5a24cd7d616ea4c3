/*
 * Gives a concrete environment record type, used by copies and lookups, and a plain record
 * collection for environments.
 */
using System.Data;

using Dalriza;
using Dalriza.Record;

    public class EnvironmentView : EnvironmentRecord
    {
        public EnvironmentView( PlannerDatabase Db ) : base( Db )
        { this.Initialize();
        }
        
        public EnvironmentView( EnvironmentView T ) : base( T )
        { this.Initialize();
        }
        
        public EnvironmentView( DataRow R ) : base( R )
        { }
        
        /// <summary>
        /// Called by the database and copy constructors but not the DataRow one; it has an empty
        /// body.
        /// </summary>
        private void Initialize()
        { }
    #region Set Subordinate Classes
      public class EnvironmentViewMarker : EnvironmentRecord.EnvironmentRecordMarker
      {  public EnvironmentViewMarker(){}
      }
    #endregion
    }

    /// <summary>
    /// Passes only the database and criteria to RecordCollectionBase, with no record type.
    /// </summary>
    public class EnvironmentCollection : RecordCollectionBase
    { public EnvironmentCollection( PlannerDatabase Db, RecordSelectCriteria SC)
        : base( Db, SC )
      {}
    }
