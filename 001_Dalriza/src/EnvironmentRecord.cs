/*
 * Defines a record class for environment entries, each carrying an EnvironmentId and a GoalId.
 * Construction, copying and lookups are handed to chained a() calls on the data set, after which
 * any unset EnvironmentId is filled with a new Guid. The Goal property reuses the goal fetched for
 * the current GoalId until that id changes. Searches default their prompt to RecordDisplayName,
 * which is always empty here.
 */
using System;
using System.Collections;
using System.Data;

using Dalriza;
using Dalriza.Record;

public partial class EnvironmentRecord : RecordBase
   { public EnvironmentRecord( DataSetBase S )
     { S.a().a().a( this );
       // A new Guid is assigned only when EnvironmentId is still unset after the chained call.
       if( !RecordBase.IsSet( EnvironmentId ) )
         EnvironmentId = Guid.NewGuid();
     }
     
     public EnvironmentRecord( EnvironmentRecord T )
     {   PlannerDatabase Db = T.Database;
         // Throws ArgumentException when the source record has no database, before anything is
         // copied.
         if( Db == null )
           throw new ArgumentException( StringDecoder.DecodeString(@"") );

         ((DataSetBase)Db).a().a().a( T, this );

         // A copied EnvironmentId is kept; a new one is assigned only when it is unset.
         if( !RecordBase.IsSet( EnvironmentId ) )
            EnvironmentId = Guid.NewGuid();
     }
     
     public EnvironmentRecord( DataRow R )
       : base( R )
     { if( !RecordBase.IsSet( EnvironmentId ) )
         EnvironmentId = Guid.NewGuid();
     }

     // Note: This method *only* copies this object's own values; additional steps must be taken to
     // replicate a child level object as a root level object.

     public override RecordBase CopyShallow()
     { EnvironmentView S = new EnvironmentView( (EnvironmentView)this ); 
       return S;
     }
     
     public override RecordBase CopyDeep( Hashtable H )
     {
        if( H == null )
           H = new Hashtable();

        RecordBase S = this.CopyShallow();
        this.CopyDeepHelper( (EnvironmentView)S, H);

        return S;
     }     
     
     public override void PerformSearch( ISearchCriteria m, ArrayList Title, string FieldPrompt, string TableName, 
        string KeyField, object C, object Prev, object Printer)
     {   
       if (FieldPrompt == null) 
          FieldPrompt = RecordDisplayName;

       // TableName is always replaced by RecordTypeDisplayName; FieldPrompt, Prev and C are only
       // defaulted when null.
       TableName = RecordTypeDisplayName;
       if( Prev == null )
          Prev = this;

      if (C == null)
        C = this;

       base.PerformSearch( m, Title, FieldPrompt, TableName, KeyField, C, Prev, Printer);
     }
     
     public static new EnvironmentView FindEnvironmentById( DataSetBase S, Guid Key )
     {
        // The Guid key is boxed to object before it is passed to the chained call.
        return S.a().a().a( (object)Key );
     }

     public static new System.Collections.ArrayList FindEnvironments( DataSetBase S, RecordSelectCriteria Criteria )
     {
        return S.a().a().a( Criteria );
     }

    public static new object GetEnvironmentDataValue( DataRow T )
    {
      // DBNull is returned as null.
      object X = T[ StringDecoder.DecodeString("\u001F4,3(547?4.\u0013>") ];
      if (X is System.DBNull)
        return null;

      return X;
    }
    
    public static new object GetEnvironmentDataValueForVersion( DataRow T, DataRowVersion Version )
    {
      // ADO.NET throws if the row does not hold the requested version.
      object X = T[ StringDecoder.DecodeString("\u001F4,3(547?4.\u0013>"), Version ];

      if( X is System.DBNull )
        return null;
        
      return X;
    }

    private void CopyDeepHelper( EnvironmentView To, Hashtable H)
    {
     }

     protected override void InitializeDatabaseTable()
     { DataSet S = this.DataSet;

       if( S != null)
       { PlannerDatabase E = (PlannerDatabase)S.ExtendedProperties[ StringDecoder.DecodeString("\u001E;.;8;)?") ];
         if( E != null)
            this.SetDatabaseTable( ((DataSetBase)E).a().a() );
       }
     }
     
     public virtual ProjectGoal Goal
     { get 
       { object N = this.GoalId;
         // A cached goal is returned only if its key equals the current GoalId. For example, a
         // change from A to B drops the entry and sets the key to B before querying again.
         if( cachedGoal != null )
         {  if( N != null && N.Equals( cachedGoalKey ) )
              return cachedGoal;
            cachedGoal = null;
            cachedGoalKey = N;
         }
         PlannerDatabase D = this.Database;
         // With no database the result is null; a null result is not cached, so the next read
         // queries again.
         if( D != null )
         {  cachedGoal = ((DataSetBase)D).a().a().a( N );
            cachedGoalKey = N;
         }   
         return cachedGoal;
       }
     }
     

     public override int RecordType
     { get 
       {
          // Forwards to the static type code.
          return EnvironmentRecord.RecordTypeCode; 
       }
     }
    
    public new static System.Int32 RecordTypeCode
    { get { return 37; } }

    public virtual EnvironmentCollection Collection
    { get
      {
            // The cast throws if the parent collection is not an EnvironmentCollection.
            return (EnvironmentCollection)this.ParentCollection;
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
       { return String.Empty;
       }
     }

    public class EnvironmentRecordMarker
    {
       public EnvironmentRecordMarker(){}
    }
  }
