/*
 * Gives a concrete benefit type used by copies and typed lookups, plus a child collection bound to
 * the benefits table and a general selection collection.
 */
using System.Data;

using Dalriza;
using Dalriza.Record;

    public class BenefitView : BenefitRecord
    {
        public BenefitView( PlannerDatabase Db ) : base( Db )
        { this.Initialize();
        }
        
        public BenefitView( BenefitView T ) : base( T )
        { this.Initialize();
        }
        
        public BenefitView( DataRow R ) : base( R )
        { }
        
        /// <summary>
        /// Called by the database and copy constructors only; it has an empty body.
        /// </summary>
        private void Initialize()
        { }
    #region Set Subordinate Classes
      public class BenefitViewMarker : BenefitRecord.BenefitRecordMarker
      {  public BenefitViewMarker(){}
      }
    #endregion
    }

    /// <summary>
    /// Passes the goal-benefits record type to GoalChildCollection together with the criteria.
    /// </summary>
    public class BenefitTable : GoalChildCollection
    { public BenefitTable( PlannerDatabase Db, RecordSelectCriteria SC)
        : base( Db, SC, DataSetBase.RecordType.GoalBenefitsTable )
      {}
    }

    /// <summary>
    /// Unlike BenefitTable, this passes only the database and criteria to its base, with no record
    /// type.
    /// </summary>
    public class BenefitSelectionTable : RecordCollectionBase
    {
       public BenefitSelectionTable( PlannerDatabase  Db, RecordSelectCriteria Criteria)
          : base( Db, Criteria )
       {
       }
    }
