using System;
using Dalriza.Record;
using Infragistics.Shared;

/// <summary>
/// A collection of team roles.
/// </summary>
public class TeamRoleCollection : DataViewRecordList
{
   #region Fields
   private PlannerDatabase database;
   private object defaultGoalId;
   private object defaultParentRoleId;
   private object defaultWorkResourceId;
   #endregion

   #region Constructors

   public TeamRoleCollection(PlannerDatabase oDataset, RecordSelectCriteria oCriteria)
   {
      this.database = oDataset;
      oDataset.TableOf(DataSetBase.RecordType.GoalTeamTable).InitializeList(this, oCriteria);

      this.Initialize();
   }
   #endregion
   /// <summary>
   /// Given a Goal this view operates on, apply a criteria to the results.
   /// </summary>
   /// <remarks>
   /// Passing in a null value will clear the criteria.
   /// </remarks>
   /// <param name="oParentGoalId">Pass null if you don't want to filter on a specific Goal.</param>
   public virtual void FilterOnGoalId(object oParentGoalId)
   {
      this.RemoveSelectCriteria(StringDecoder.DecodeString(""));

      if(oParentGoalId != null)
      {
         RecordSelectCriteria oCriteria = new RecordSelectCriteria(StringDecoder.DecodeString(""), true);
         oCriteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), oParentGoalId);
         this.AddSelectCriteria(oCriteria);
      }

      this.DefaultGoalId = oParentGoalId;
      this.Refresh();
   }
   /// <summary>
   /// Given a Team Role, this view operates on, apply a criteria to the results.
   /// </summary>
   /// <remarks>
   /// Passing in a null value will clear the criteria.
   /// </remarks>
   /// <param name="oParentRoleId">Pass null if you don't want to filter on a specific Team Role.</param>
   public virtual void FilterOnParentRoleId(object oParentRoleId)
   {
      this.RemoveSelectCriteria(StringDecoder.DecodeString(""));

      if(oParentRoleId != null)
      {
         RecordSelectCriteria oCriteria = new RecordSelectCriteria(StringDecoder.DecodeString(""), true);
         oCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), StringDecoder.DecodeString("g"), oParentRoleId);
         this.AddSelectCriteria(oCriteria);
      }

      this.DefaultParentRoleId = oParentRoleId;
      this.Refresh();
   }
   /// <summary>
   /// given a WorkResource this view operates on, apply a criteria to the results.
   /// </summary>
   /// <remarks>
   /// Passing in a null value will clear the criteria.
   /// </remarks>
   /// <param name="oWorkResourceId">Pass null if you don't want to filter on a specific WorkResource.</param>
   public virtual void FilterOnWorkResourceId(object oWorkResourceId)
   {
      this.RemoveSelectCriteria(StringDecoder.DecodeString(""));

      if(oWorkResourceId != null)
      {
         RecordSelectCriteria oCriteria = new RecordSelectCriteria(StringDecoder.DecodeString(""), true);
         oCriteria.AddFilter(StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"), oWorkResourceId);
         this.AddSelectCriteria(oCriteria);
      }

      this.DefaultWorkResourceId = oWorkResourceId;
      this.Refresh();
   }

   public override string GetNameLevelExpansionColumn()
   {
      return StringDecoder.DecodeString("\u000E3.6?");
   }

   protected override System.Type GetRecordComponentType()
   {
      return typeof(TeamRole2);
   }


   public virtual object DefaultGoalId
   {
      get
      {
         return this.defaultGoalId;
      }
      set
      {
         this.defaultGoalId = value;
      }
   }
   public virtual object DefaultParentRoleId
   {
      get
      {
         return this.defaultParentRoleId;
      }
      set
      {
         this.defaultParentRoleId = value;
      }
   }
   public virtual object DefaultWorkResourceId
   {
      get
      {
         return this.defaultWorkResourceId;
      }
      set
      {
         this.defaultWorkResourceId = value;
      }
   }

   public virtual PlannerDatabase Database
   {
      set
      {
         this.database = value;
      }
      get
      {
         return this.database;
      }
   }

   public override bool HasNameLevelExpansionColumn
   {
      get
      {
         return true;
      }
   }

   public override bool SupportsParentChildRelationships
   {
      get
      {
         return true;
      }
   }

   public override IRecordDatabase DatabaseBase
   {
      get
      {
         return this.database;
      }
   }

   public override IRecordTable DatabaseTable
   {
      get
      {
         return this.database.TableOf(DataSetBase.RecordType.GoalTeamTable);
      }
   }
}
