/*
 * Maps a row of the goal-benefits table to a record that belongs to a goal through GoalId and may
 * sit under another benefit through ParentBenefitId. Creation, lookup, deep copy, search and child
 * selection all go to the table that TableOf returns for GoalBenefitsTable, and every constructor
 * makes sure BenefitId is set. When the parent changes, the parent benefit's GoalId is pushed down
 * through PropagateValues. For prioritization, two benefits are related when GoalId and
 * ParentBenefitId match, and GetPriorityCompleted reports Received. The selection used for
 * reordering is further limited to rows where one more boolean column is false.
 */
using System;
using System.Collections;
using System.Data;

using Dalriza;
using Dalriza.Record;

public partial class BenefitRecord
   { public BenefitRecord( DataSetBase S )
     { S.TableOf(DataSetBase.RecordType.GoalBenefitsTable).InitializeRecord( this );
       // InitializeRecord runs first, so a BenefitId it supplies is kept; a new Guid is assigned
       // only when the id is still unset.
       if( !RecordBase.IsSet( BenefitId ) )
         BenefitId = Guid.NewGuid();
     }
     
     /// <summary>
     /// The source must belong to a database, or ArgumentException is thrown before DuplicateRecord
     /// copies T into this instance.
     /// </summary>
     public BenefitRecord( BenefitRecord T )
     {   PlannerDatabase Db = T.Database;
         if( Db == null )
           throw new ArgumentException( StringDecoder.DecodeString(@"") );

         ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalBenefitsTable).DuplicateRecord( T, this );

         // A new Guid is assigned only if duplication left BenefitId unset.
         if( !RecordBase.IsSet( BenefitId ) )
            BenefitId = Guid.NewGuid();
     }
     
     /// <summary>
     /// Wraps an existing row and still assigns a BenefitId if the row has none.
     /// </summary>
     public BenefitRecord( DataRow R )
       : base( R )
     { if( !RecordBase.IsSet( BenefitId ) )
         BenefitId = Guid.NewGuid();
     }

     // Note: This method *only* copies this object's own values; additional steps must be taken to
     // replicate a child level object as a root level object.

     public override RecordBase CopyShallow()
     { BenefitView S = new BenefitView( (BenefitView)this ); 
       return S;
     }
     
     public override RecordBase CopyDeep( Hashtable H )
     {
        // One table is created for the top-level call and shared by every nested child copy.
        if( H == null )
           H = new Hashtable();

        RecordBase S = this.CopyShallow();
        // Children are copied after the shallow copy exists, because each child copy is attached
        // to the new copy's BenefitId.
        this.CopyDeepHelper( (BenefitView)S, H);

        return S;
     }     
     
     public override void PerformSearch( ISearchCriteria m, ArrayList Title, string FieldPrompt, string TableName, 
        string KeyField, object C, object Prev, object Printer)
     {   
       if (FieldPrompt == null) 
          FieldPrompt = RecordDisplayName;

       // TableName is always replaced by RecordTypeDisplayName; the other arguments are only
       // defaulted when they are null.
       TableName = RecordTypeDisplayName;
       if( Prev == null )
          Prev = this;

      if (C == null)
        C = this;

       base.PerformSearch( m, Title, FieldPrompt, TableName, KeyField, C, Prev, Printer);
     }
     
     public override object SaveParentState() 
     {
       // Saves ParentBenefitId and GoalId together, so RestoreParentState can put both back as a
       // pair.
       return new BenefitParentStateSnapshot( ParentBenefitId, this );
     }
     
     public override void RestoreParentState( object C )
     {
       // A snapshot of any other type is left to the base implementation.
       if( C is BenefitParentStateSnapshot PS )
         PS.RestoreState( this );
       else
         base.RestoreParentState( C );
     }
     
     public static new BenefitView FindBenefitById( DataSetBase S, Guid Key )
     {
        // The key is boxed before indexing, and the cast throws if the result is not a
        // BenefitView.
        return (BenefitView)S.TableOf(DataSetBase.RecordType.GoalBenefitsTable)[ (object)Key ];
     }

     public static new System.Collections.ArrayList FindBenefits( DataSetBase S, RecordSelectCriteria Criteria )
     {
        return S.TableOf(DataSetBase.RecordType.GoalBenefitsTable).Select( Criteria );
     }

    public static new object GetBenefitDataValue( DataRow T )
    {
      // DBNull from the row is returned as null.
      object X = T[ StringDecoder.DecodeString("\u0018?4?<3.\u0013>") ];
      if (X is System.DBNull)
        return null;

      return X;
    }
    
    public static new object GetBenefitDataValueForVersion( DataRow T, DataRowVersion Version )
    {
      // ADO.NET throws if the row does not hold the requested version.
      object X = T[ StringDecoder.DecodeString("\u0018?4?<3.\u0013>"), Version ];

      if( X is System.DBNull )
        return null;
        
      return X;
    }

    public override bool HasPotentialParentInCollection()
    {
       // Parent lookups in ParentGoalBenefit run only when ParentBenefitId is set.
       return RecordBase.IsSet( ParentBenefitId );
    }
    
    private void CopyDeepHelper( BenefitView To, Hashtable H)
    {
       PlannerDatabase Db = this.Database;
       if( Db != null )
       {
          RecordSelectCriteria Criteria = new RecordSelectCriteria( true );
          // Selects the benefits whose parent column equals this RecordId, which are the direct
          // children to copy.
          Criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), RecordFilterOperator.Equal, this.RecordId );

          foreach( BenefitView C in ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalBenefitsTable).Select( Criteria ) )
          {  BenefitView To2 = (BenefitView)base.CopyDeep( C, StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), H);
             if( To2 != null )
                To2.ParentBenefitId = To.BenefitId;
          }
       }
     }
     
     protected override void DeepSearchHelper( ISearchCriteria m, string Caption, object FirstLoad, object PreviousLoad )
     {    
       PlannerDatabase Db = this.Database;
       // The search descends only when a database is attached, the search may continue, and the
       // benefits table is not a top searchable table.
       if( Db != null && m.ContinueSearch && Db.IsNotTopSearchableTable( ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalBenefitsTable) ) )
       {
          RecordSelectCriteria Criteria = new RecordSelectCriteria( true );
          Criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), RecordFilterOperator.Equal, this.RecordId );
          ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalBenefitsTable).Search( Criteria, m, Caption, this, FirstLoad, PreviousLoad );
       }
     }

     public override void SetExpansionState( bool State )
     {
        this.IsExpanded = State;
     }

     public override bool GetExpansionState()
     {
        return this.IsExpanded;
     }
     
     public override void PropagateValues(RecordBase T)
     { BenefitRecord B = T as BenefitRecord;

       if( B == null )
          return;

       // GoalId is written only when it differs from the parent's.
       if( !this.GoalId.Equals( B.GoalId ) )
          this.GoalId = B.GoalId;
     }
     
     public override void PropagateRelatedProperties(RecordBase T)
     {
       // The direct cast throws for a non-benefit T; a null T is skipped.
       if( T != null)
          this.GoalId = ((BenefitRecord)T).GoalId;
     }
     
     public override int GetPriority()
     {
       return this.Priority;
     }
     
     public override bool GetPriorityCompleted()
     {
       // The Received flag is what counts as completion for prioritization.
       return this.Received;
     }
     
     public override ArrayList GetChildRecords()
     {
        // Without a table, the base list of children is returned instead of a query by BenefitId.
        if( this.DatabaseTable != null )
        {  
            RecordSelectCriteria c = new RecordSelectCriteria( true );
            c.AddFilter( StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), RecordFilterOperator.Equal, this.BenefitId );
            return this.DatabaseTable.SelectBase( c );
        }
   
        return base.GetChildRecords();
     }

     protected override void InitializeDatabaseTable()
     { DataSet S = this.DataSet;

       if( S != null)
       { PlannerDatabase E = (PlannerDatabase)S.ExtendedProperties[ StringDecoder.DecodeString("\u001E;.;8;)?") ];
         if( E != null)
            this.SetDatabaseTable( ((DataSetBase)E).TableOf(DataSetBase.RecordType.GoalBenefitsTable) );
       }
     }

     protected override void ParentChanged() 
     { base.ParentChanged();
       BenefitRecord R = (BenefitRecord)this.ParentRecord;
       // A child with a parent benefit takes on that parent's GoalId.
       if( R != null )
         this.PropagateValues(R);
     }
     
     protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
     { RecordSelectCriteria SC = new RecordSelectCriteria(true);
        // Matches the pair that BenefitPrioritizer.AreRelated compares: GoalId and
        // ParentBenefitId.
        SC.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, this.GoalId);
        SC.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), RecordFilterOperator.Equal, this.ParentBenefitId);
        return SC;
     }

     protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool  ChildrenIncluded)
     { RecordSelectCriteria SC = new RecordSelectCriteria(true);
        SC.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, this.GoalId);
        // Siblings only, unless ChildrenIncluded is set, in which case the whole goal is covered.
        if( !ChildrenIncluded )
          SC.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), RecordFilterOperator.Equal, this.ParentBenefitId); 

        // Applied in both cases, so rows whose boolean column is true never enter the selection.
        SC.AddFilter(StringDecoder.DecodeString("\u0008?9?3,?>"), RecordFilterOperator.Equal, false );
        return SC;
     }
     
     public virtual BenefitView ParentGoalBenefit
     { get 
       { RecordBase T = null;
         if( this.HasPotentialParentInCollection() )
         { 
            // The collection is asked first, and the table lookup by ParentId is the fallback.
            if( Collection != null )
               T = Collection.GetParentRecord( this );

            DataSetBase D = this.Database;
            if( T == null && D != null )
               T = (RecordBase)D.TableOf(DataSetBase.RecordType.GoalBenefitsTable)[ this.ParentId ];
         }
         // Null when there is no parent id or no source finds the parent.
         return (BenefitView) T; 
       }
       
       set { this.SetParent( value ); }
     }
     
     public override RecordBase ParentRecord
     {
       get { return this.ParentGoalBenefit; }
     }
     
     public override object ParentId
     {
       get { return this.ParentBenefitId; }
     }
     
     public virtual ProjectGoal MasterGoal
     { get 
       { object N = this.GoalId;
         // A hit requires the cached key to equal the current GoalId. For example, changing GoalId
         // from A to B clears the entry, stores B as the key and queries the goals table.
         if( cachedMasterGoal != null )
         {  if( N != null && N.Equals( cachedMasterGoalKey ) )
              return cachedMasterGoal;
            cachedMasterGoal = null;
            cachedMasterGoalKey = N;
         }
         PlannerDatabase D = this.Database;
         // Without a database the result is null, and a null lookup result is not cached.
         if( D != null )
         {  cachedMasterGoal = (ProjectGoal)((DataSetBase)D).TableOf(DataSetBase.RecordType.GoalsTable)[ N ];
            cachedMasterGoalKey = N;
         }   
         return cachedMasterGoal;
       }
     }
     
     public virtual BenefitView MasterParentBenefit
     { get
       { 
         // Uses the same cache scheme as MasterGoal, keyed by ParentBenefitId against the benefits
         // table.
         object N = this.ParentBenefitId;
         if( cachedMasterParentBenefit != null )
         {  if( N != null && N.Equals( cachedMasterParentBenefitKey ) )
              return cachedMasterParentBenefit;
            cachedMasterParentBenefit = null;
            cachedMasterParentBenefitKey = N;
         }
         PlannerDatabase D = this.Database;
         if( D != null)
         {  cachedMasterParentBenefit = (BenefitView)((DataSetBase)D).TableOf(DataSetBase.RecordType.GoalBenefitsTable)[ N ];
            cachedMasterParentBenefitKey = N;
         }
         return cachedMasterParentBenefit;
       }
     }
     
     public virtual BenefitRecord.BenefitChildren Children
     { get 
       {  if( childrenCollection == null )
             childrenCollection = CreateChildrenCollection();
          return childrenCollection;
       }
     }
     
     protected virtual BenefitRecord.BenefitChildren CreateChildrenCollection()
     {
       return new BenefitRecord.BenefitChildren( this );
     }

     [PropertyMapping(@"Title")]
     public virtual BenefitRecord.BenefitExpansionCombo NameLevelExpansionCombo
     { get { return new BenefitRecord.BenefitExpansionCombo( this ); }

       set 
       { if( value != null )
          { this.Title = value.Name;
            this.IsExpanded = value.IsExpanded;
          }
          else
          { this.Title = string.Empty;
            this.IsExpanded = true; 
          }
       }
     }

     public override int RecordType
     { get 
       {
          // Forwards to the static code, so the type code can be read without an instance.
          return BenefitRecord.RecordTypeCode; 
       }
     }
    
    public new static System.Int32 RecordTypeCode
    { get { return 45; } }

    public virtual BenefitTable Collection
    { get
      {
            // The cast throws if the parent collection is not a BenefitTable.
            return (BenefitTable)this.ParentCollection;
      }
      
      set 
      {
            this.ParentCollection = value;
      }
    }

    public virtual PlannerDatabase Database
    { get 
      { return (PlannerDatabase)this.DatabaseBase; }
    }

    public override IRecordPrioritizer RecordPrioritizer
     { get
       { BenefitRecord.BenefitPrioritizer P= new BenefitRecord.BenefitPrioritizer();
         return P;
       }
     }

     public override string RecordTypeDisplayName
     {
        get
        {
            return StringDecoder.DecodeString( @"" );
        }
     }
     
     public override string RecordDisplayName
     {
       get
       { return this.NameLevelExpansionCombo.Name;
       }
     }

    public class BenefitRecordMarker
    {
       public BenefitRecordMarker(){}
    }

    public partial class BenefitParentStateSnapshot : ParentStateBase
    {
       public BenefitParentStateSnapshot( object Id, BenefitRecord P ) : base( Id )
       {  SaveState( P );
       }

       public virtual void SaveState( BenefitRecord P )
       {  base.BaseParentState = P.ParentBenefitId;
          savedGoalId = P.GoalId;
       }

       public virtual void RestoreState( BenefitRecord P )
       {  P.ParentBenefitId = (System.Guid)base.BaseParentState;
          P.GoalId = savedGoalId;
       }
    }

     protected class BenefitPrioritizer : RecordPrioritizerBase
     {
       public BenefitPrioritizer(){}

       public override bool AreRelated(RecordBase T, RecordBase T2 )
       {  
          BenefitRecord P1 = T as BenefitRecord;
          BenefitRecord P2 = T2 as BenefitRecord;

          // A record that is not a benefit is never related.
          if( P1 == null || P2 == null )
             return false;

          if( !P1.GoalId.Equals( P2.GoalId ) )
             return false;

          if( !P1.ParentBenefitId.Equals( P2.ParentBenefitId ) )
             return false;

          return true;
       }
       
       protected override RecordSelectCriteria GetRelatedRecordCriteria( RecordBase To )
       { return ((BenefitRecord)To).GetPrioritizationRelatedRecordCriteria();
       }
       
       public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase T, bool  ChildrenIncluded)
       { return ((BenefitRecord)T).GetPrioritizationSelectCriteria( ChildrenIncluded );
       }
     }
  }
