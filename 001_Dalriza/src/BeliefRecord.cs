/*
 * Wraps a row of the goal-empowering-beliefs table as a record that belongs to a goal through
 * GoalId and may sit under another belief through ParentBeliefId. The constructors bind the record
 * to that table and give it a fresh BeliefId when none is set. Lookups, copying, searching and
 * child selection all go to the table that DataSetBase.TableOf returns for
 * GoalEmpoweringBeliefsTable. When the parent changes, ParentChanged pushes the parent's GoalId
 * down through PropagateValues, so a belief keeps the goal of the belief above it. For
 * prioritization, two beliefs are siblings only when both GoalId and ParentBeliefId match, and the
 * nested prioritizer gets its criteria from the record's protected virtual methods.
 */
using System;
using System.Collections;
using System.Data;

using Dalriza;
using Dalriza.Record;

public partial class BeliefRecord : RecordBase
   { public BeliefRecord( DataSetBase S )
     { S.TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).InitializeRecord( this );
       // InitializeRecord runs first, so a BeliefId it supplies is kept; a new Guid is assigned
       // only when the id is still unset afterwards.
       if( !RecordBase.IsSet( BeliefId ) )
         BeliefId = Guid.NewGuid();
     }
     
     /// <summary>
     /// The source must belong to a database, or ArgumentException is thrown before anything is
     /// copied; the table's DuplicateRecord then fills this instance from T.
     /// </summary>
     public BeliefRecord( BeliefRecord T )
     {   PlannerDatabase Db = T.Database;
         if( Db == null )
           throw new ArgumentException( StringDecoder.DecodeString(@"") );

         ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).DuplicateRecord( T, this );

         // If the duplicate left the id unset, a new Guid is assigned; an id that was copied over
         // is left as it is.
         if( !RecordBase.IsSet( BeliefId ) )
            BeliefId = Guid.NewGuid();
     }
     
     /// <summary>
     /// Wraps an existing row; the id check still runs, so a row with an unset BeliefId gets one on
     /// construction.
     /// </summary>
     public BeliefRecord( DataRow R )
       : base( R )
     { if( !RecordBase.IsSet( BeliefId ) )
         BeliefId = Guid.NewGuid();
     }

     // Note: This method *only* copies this object's own values; additional steps must be taken to
     // replicate a child level object as a root level object.

     public override RecordBase CopyShallow()
     { BeliefView S = new BeliefView( (BeliefView)this ); 
       return S;
     }
     
     public override RecordBase CopyDeep( Hashtable H )
     {
        // One table is created for the top-level call and passed down to every nested copy made in
        // CopyDeepHelper.
        if( H == null )
           H = new Hashtable();

        RecordBase S = this.CopyShallow();
        // Children are copied only after the shallow copy exists, because each copied child's
        // parent column is pointed at the new copy's RecordId.
        this.CopyDeepHelper( (BeliefView)S, H);

        return S;
     }     
     
     public override void PerformSearch( ISearchCriteria m, ArrayList Title, string FieldPrompt, string TableName, 
        string KeyField, object C, object Prev, object Printer)
     {   
       if (FieldPrompt == null) 
          FieldPrompt = RecordDisplayName;

       // TableName is always replaced by RecordTypeDisplayName, whatever the caller passed;
       // FieldPrompt, Prev and C are only defaulted when they are null.
       TableName = RecordTypeDisplayName;
       if( Prev == null )
          Prev = this;

      if (C == null)
        C = this;

       base.PerformSearch( m, Title, FieldPrompt, TableName, KeyField, C, Prev, Printer);
     }
     
     public override object SaveParentState() 
     {
       // Captures ParentBeliefId together with GoalId, so RestoreParentState can put both back as
       // a pair.
       return new BeliefParentStateSnapshot( ParentBeliefId, this );
     }
     
     public override void RestoreParentState( object C )
     {
       // Only a snapshot made by SaveParentState is restored here; any other state object goes to
       // the base implementation.
       if( C is BeliefParentStateSnapshot PS )
         PS.RestoreState( this );
       else
         base.RestoreParentState( C );
     }
     
     public static new BeliefView FindBeliefById( DataSetBase S, Guid Key )
     {
        // The cast throws if the table's indexer returns a record that is not a BeliefView.
        return (BeliefView)S.TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable)[ Key ];
     }

     public static new System.Collections.ArrayList FindBeliefs( DataSetBase S, RecordSelectCriteria Criteria )
     {
        return S.TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).Select( Criteria );
     }

    public static new object GetBeliefDataValue( DataRow T )
    {
      // DBNull from the row is turned into null, so callers need only one test for a missing
      // value.
      object X = T[ StringDecoder.DecodeString("\u0018?63?<\u0013>") ];
      if (X is System.DBNull)
        return null;

      return X;
    }
    
    public static new object GetBeliefDataValueForVersion( DataRow T, DataRowVersion Version )
    {
      // Reads the requested row version, such as the original value before edits; ADO.NET throws
      // if the row does not hold that version.
      object X = T[ StringDecoder.DecodeString("\u0018?63?<\u0013>"), Version ];

      if( X is System.DBNull )
        return null;
        
      return X;
    }

    public override bool HasPotentialParentInCollection()
    {
       // Parent lookups in ParentGoalEmpoweringBelief run only when this returns true.
       return RecordBase.IsSet( ParentBeliefId );
    }
    
    private void CopyDeepHelper( BeliefView To, Hashtable H)
    {
       PlannerDatabase Db = this.Database;
       if( Db != null )
       {
          RecordSelectCriteria Criteria = new RecordSelectCriteria( true );
          // Selects the beliefs whose parent column equals this record's RecordId, which are its
          // direct children in the table.
          Criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), RecordFilterOperator.Equal, this.RecordId );

          foreach( BeliefView C in ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).Select( Criteria ) )
          {  BeliefView To2 = (BeliefView)base.CopyDeep( C, StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), H);
             if( To2 != null )
                To2[StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>")] = To.RecordId;
          }
       }
     }
     
     protected override void DeepSearchHelper( ISearchCriteria m, string Caption, object FirstLoad, object PreviousLoad )
     {    
       PlannerDatabase Db = this.Database;
       // The search descends only when a database is attached, the search has not been stopped,
       // and the database reports the beliefs table as not a top searchable table.
       if( Db != null && m.ContinueSearch && Db.IsNotTopSearchableTable( ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable) ) )
       {
          RecordSelectCriteria Criteria = new RecordSelectCriteria( true );
          // This record is passed to Search as the owner, and the criteria limit the search to
          // rows whose parent column holds this RecordId.
          Criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), RecordFilterOperator.Equal, this.RecordId );
          ((DataSetBase)Db).TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).Search( Criteria, m, Caption, this, FirstLoad, PreviousLoad );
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
     { BeliefRecord B = T as BeliefRecord;

       // Records of any other type are ignored; only GoalId is carried over from a belief parent.
       if( B == null )
          return;

       // GoalId is assigned only when it differs, so a child that already matches is not written
       // again.
       if( !this.GoalId.Equals( B.GoalId ) )
          this.GoalId = B.GoalId;
     }
     
     public override void PropagateRelatedProperties(RecordBase T)
     {
       // Unlike PropagateValues, the direct cast throws InvalidCastException when T is not a
       // BeliefRecord; a null T is skipped.
       if( T != null)
          this.GoalId = ((BeliefRecord)T).GoalId;
     }
     
     public override int GetPriority()
     {
       return this.Priority;
     }
     
     public override ArrayList GetChildRecords()
     {
        // With a table attached, children are the rows whose parent column equals this BeliefId;
        // without a table, the base result is returned.
        if( this.DatabaseTable != null )
        {  
            RecordSelectCriteria c = new RecordSelectCriteria( true );
            c.AddFilter( StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), RecordFilterOperator.Equal, this.BeliefId );
            return this.DatabaseTable.SelectBase( c );
        }
   
        return base.GetChildRecords();
     }

     protected override void InitializeDatabaseTable()
     { DataSet S = this.DataSet;

       if( S != null)
       { PlannerDatabase E = (PlannerDatabase)S.ExtendedProperties[ StringDecoder.DecodeString("\u001E;.;8;)?") ];
         if( E != null)
            this.SetDatabaseTable( ((DataSetBase)E).TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable) );
       }
     }

     protected override void ParentChanged() 
     { base.ParentChanged();
       // ParentRecord is the belief found by ParentGoalEmpoweringBelief; when no parent is found,
       // nothing is propagated.
       BeliefRecord R = (BeliefRecord)this.ParentRecord;
       if( R != null )
         this.PropagateValues(R);
     }
     
     protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
     { RecordSelectCriteria SC = new RecordSelectCriteria(true);
        SC.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, this.GoalId);
        SC.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), RecordFilterOperator.Equal, this.ParentBeliefId);
        return SC;
     }

     protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool  ChildrenIncluded)
     { RecordSelectCriteria SC = new RecordSelectCriteria(true);
        SC.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, this.GoalId);
        // With ChildrenIncluded, the selection covers every belief of the goal; without it, only
        // the siblings under the same parent.
        if( !ChildrenIncluded )
          SC.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), RecordFilterOperator.Equal, this.ParentBeliefId); 

        return SC;
     }
     
     public virtual BeliefView ParentGoalEmpoweringBelief
     { get 
       { RecordBase T = null;
         // The owning collection is asked first; the table lookup by ParentId is the fallback when
         // there is no collection or it finds nothing.
         if( this.HasPotentialParentInCollection() )
         { 
            if( Collection != null )
               T = Collection.GetParentRecord( this );

            DataSetBase D = this.Database;
            if( T == null && D != null )
               T = (RecordBase)D.TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable)[ this.ParentId ];
         }
         // Returns null when ParentBeliefId is unset or neither source finds the parent.
         return (BeliefView) T; 
       }
       
       set { this.SetParent( value ); }
     }
     
     public override RecordBase ParentRecord
     {
       get { return this.ParentGoalEmpoweringBelief; }
     }
     
     public override object ParentId
     {
       get { return this.ParentBeliefId; }
     }
     
     public virtual ProjectGoal ParentGoal
     { get 
       { object N = this.GoalId;
         // A cached goal is returned only when its key equals the current GoalId. For example,
         // after GoalId changes from A to B, the entry is dropped, the key becomes B and the table
         // is queried again.
         if( cachedParentGoal != null )
         {  if( N != null && N.Equals( cachedParentGoalKey ) )
              return cachedParentGoal;
            cachedParentGoal = null;
            cachedParentGoalKey = N;
         }
         PlannerDatabase D = this.Database;
         // With no database the property returns null; a lookup that returns null leaves nothing
         // cached, so the next read queries again.
         if( D != null )
         {  cachedParentGoal = (ProjectGoal)((DataSetBase)D).TableOf(DataSetBase.RecordType.GoalsTable)[ N ];
            cachedParentGoalKey = N;
         }   
         return cachedParentGoal;
       }
     }
     
     public virtual BeliefView MasterParentBelief
     { get
       { 
         // Uses the same caching scheme as ParentGoal, but keyed by ParentBeliefId and looked up
         // in the beliefs table.
         object N = this.ParentBeliefId;
         if( cachedMasterParentBelief != null )
         {  if( N != null && N.Equals( cachedMasterParentBeliefKey ) )
              return cachedMasterParentBelief;
            cachedMasterParentBelief = null;
            cachedMasterParentBeliefKey = N;
         }
         PlannerDatabase D = this.Database;
         if( D != null)
         {  cachedMasterParentBelief = (BeliefView)((DataSetBase)D).TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable)[ N ];
            cachedMasterParentBeliefKey = N;
         }
         return cachedMasterParentBelief;
       }
     }
     
     public virtual BeliefRecord.BeliefChildren ChildBeliefs
     { get 
       {  if( childBeliefsCollection == null )
             childBeliefsCollection = CreateChildBeliefsCollection();
          return childBeliefsCollection;
       }
     }
     
     protected virtual BeliefRecord.BeliefChildren CreateChildBeliefsCollection()
     {
       // Virtual so a subclass can supply its own child collection type.
       return new BeliefRecord.BeliefChildren( this );
     }

     [PropertyMapping(@"Title")]
     public virtual BeliefRecord.BeliefExpansionCombo NameLevelExpansionCombo
     { get { return new BeliefRecord.BeliefExpansionCombo( this ); }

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
          // Forwards to the static code, so the type code can be read with or without an instance.
          return BeliefRecord.RecordTypeCode; 
       }
     }
    
    public new static System.Int32 RecordTypeCode
    { get { return 42; } }

    public virtual BeliefCollection Collection
    { get
      {
            // The cast throws if the parent collection has been set to something other than a
            // BeliefCollection.
            return (BeliefCollection)this.ParentCollection;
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
       { BeliefRecord.BeliefPrioritizer P= new BeliefRecord.BeliefPrioritizer();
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

    public class BeliefRecordMarker
    {
       public BeliefRecordMarker(){}
    }

    public partial class BeliefParentStateSnapshot : ParentStateBase
    {
       public BeliefParentStateSnapshot( object Id, BeliefRecord P ) : base( Id )
       {  SaveState( P );
       }

       /// <summary>
       /// The parent id is stored through the base class, and GoalId is kept in this snapshot.
       /// </summary>
       public virtual void SaveState( BeliefRecord P )
       {  base.SaveState( P.ParentBeliefId );
          savedGoalId = P.GoalId;
       }

       public virtual void RestoreState( BeliefRecord P )
       {  P.ParentBeliefId = (System.Guid)base.RestoreState();
          P.GoalId = savedGoalId;
       }
    }

     protected class BeliefPrioritizer : RecordPrioritizerBase
     {
       public BeliefPrioritizer(){}

       public override bool AreRelated(RecordBase T, RecordBase T2 )
       {  
          // A record that is not a belief is never related; two beliefs are related only when they
          // share both GoalId and ParentBeliefId.
          BeliefRecord P1 = T as BeliefRecord;
          BeliefRecord P2 = T2 as BeliefRecord;

          if( P1 == null || P2 == null )
             return false;

          if( !P1.GoalId.Equals( P2.GoalId ) )
             return false;

          if( !P1.ParentBeliefId.Equals( P2.ParentBeliefId ) )
             return false;

          return true;
       }
       
       protected override RecordSelectCriteria GetRelatedRecordCriteria( RecordBase To )
       { return ((BeliefRecord)To).GetPrioritizationRelatedRecordCriteria();
       }
       
       public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase T, bool  ChildrenIncluded)
       { return ((BeliefRecord)T).GetPrioritizationSelectCriteria( ChildrenIncluded );
       }
     }
  }
