using System;
using System.Data;
using System.Reflection;
using Dalriza.Common;
using Dalriza.Record;
using Dalriza.Achieve;
using Infragistics.Shared;

/// <summary>
/// Base record for a team role.
/// </summary>
public partial class TeamRoleBase : RecordBase
{
   #region Fields
   private ProjectGoal goalCache;
   private object goalCacheKey;
   private TeamRole2 masterParentRoleCache;
   private object masterParentRoleKey;
   private Resource2 workResourceCache;
   private object workResourceKey;
   private ChildRoleCollection childRolesCache;
   #endregion

   #region Static Methods

   /// <summary>
   /// Finds the TeamRole with the given RecordId in the specified database.
   /// </summary>
   /// <param name="oDatabase"></param>
   /// <param name="oRecordId"></param>
   /// <returns>The TeamRole in the database with a RecordId of
   /// oRecordId or null if there is no TeamRole with the given RecordId.
   /// </returns>
   public static TeamRole2 GetRoleById(DataSetBase oDatabase, Guid oRecordId)
   {
      return oDatabase.a().a().a(oRecordId);
   }

   /// <summary>
   /// Finds the TeamRoles that match the criteria specified.
   /// </summary>
   /// <param name="oDb"></param>
   /// <param name="oCriteria"></param>
   /// <returns>The TeamRoles that match the criteria passed in.</returns>
   public static TeamRole2[] SelectRoles(DataSetBase oDb, Dalriza.Record.RecordSelectCriteria oCriteria)
   {
      return oDb.a().a().a(oCriteria);
   }

   #endregion

   #region Custom overrides
   /// <summary>
   /// If we have some property a consumer cares about, we need to over
   /// ride the base class behavior to answer those queries.
   /// </summary>
   public override PropertyInfo GetProperty(string strName)
   {
      PlannerDatabase oDatabase = Database;
      return oDatabase.a().a().a(strName);

   }

   /// <summary>
   /// If we have some property a consumer cares about, we need to over
   /// ride the base class behavior to answer those queries.
   /// </summary>
   public override PropertyInfo[] GetProperties(params string[] astrPropertyNames)
   {
      PlannerDatabase oDatabase = Database;
      return oDatabase.a().a().a(astrPropertyNames);
   }
   #endregion

   #region Dealing with DBNulls
   /// <summary>
   /// A simple helper method that converts from DBNull to null.
   /// </summary>
   /// <param name="oRow">The Data Row to convert from.</param>
   public static object GetNullableValue(System.Data.DataRow oRow)
   {
      object oData = oRow[StringDecoder.DecodeString("\u000856?\u0013>")];
      if(oData is System.DBNull)
      {
         return null;
      }
      return oData;
   }

   /// <summary>
   /// A simple helper method that converts from DBNull to null.
   /// </summary>
   /// <param name="oRow">The Data Row to convert from.</param>
   /// <param name="oVersion"></param>
   public static object GetNullableValue(System.Data.DataRow oRow, System.Data.DataRowVersion oVersion)
   {
      object oData = oRow[StringDecoder.DecodeString("\u000856?\u0013>"), oVersion];
      if(oData is System.DBNull)
      {
         return null;
      }
      return oData;
   }
   #endregion

   /// <summary>
   /// In order to leverage off the get/set UI expansion expected by UltraTreeView, we are forced to provide
   /// methods to do so.
   /// </summary>
   /// <param name="oState"></param>
   public override void SetExpansionState(bool oState)
   {
      this.IsExpanded = oState;
   }

   /// <summary>
   /// In order to leverage off the get/set UI expansion expected by UltraTreeView, we are forced to provide
   /// methods to do so.
   /// </summary>
   /// <returns></returns>
   public override bool GetExpansionState()
   {
      return this.IsExpanded;
   }

   /// <summary>
   /// Gives access to the Priority without going through the grid's editors.
   /// </summary>
   /// <returns>The Priority of this TeamRole</returns>
   public override int GetPriority()
   {
      return this.Priority;
   }
   #region PRoTeCtED MEmBeRS

   protected override void InitializeDatabaseTable()
   {
      System.Data.DataSet oDataSet = this.DataSet;
      if(oDataSet != null)
      {
         PlannerDatabase oDb = (PlannerDatabase)oDataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
         if(oDb != null)
         {
            this.SetDatabaseTable(oDb.a().a());
         }
      }
   }


   protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
   {
      RecordSelectCriteria oCriteria = new RecordSelectCriteria(true);
      oCriteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), this.GoalId);
      oCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), StringDecoder.DecodeString("g"), this.ParentRoleId);
      return oCriteria;
   }
   #endregion

   #region PuBLiC inTeRFaCe
   #region Accessor overrides
   /// <summary>
   /// Over ride the base class's RecordId property to expose C# syntax.
   /// </summary>
   [RecurringCalendarEvent("RecordId")]
   public override object RecordId
   {
      get
      {
         return this.RoleId;
      }
      set
      {
         this.RoleId = (Guid)value;
      }
   }

   /// <summary>
   /// Over ride the base class's ParentId property to expose C# syntax.
   /// </summary>
   public override object ParentId
   {
      get
      {
         return this.ParentRoleId;
      }
   }
   #endregion
   #region Optional and system fields
   /// <summary>
   /// Gets or sets the manual Title
   /// </summary>
   [FieldMapping("Title")]
   [PropertyMapping("Title")]
   public virtual string Title
   {
      get
      {
         object oTmp = this[2];
         if(oTmp is System.DBNull)
         {
            return string.Empty;
         }
         else
         {
            return (string)oTmp;
         }
      }
      set
      {
         this[2] = value;
      }
   }

   /// <summary>
   /// Gets or sets the manual Description
   /// </summary>
   [PropertyMapping("Description")]
   [FieldMapping("Description")]
   public virtual string Description
   {
      get
      {
         object oTmp = this[3];
         if(oTmp is System.DBNull)
         {
            return string.Empty;
         }
         else
         {
            return (string)oTmp;
         }
      }
      set
      {
         this[3] = value;
      }
   }

   /// <summary>
   /// Gets or sets the manual Priority.
   /// </summary>
   [FieldMapping("Priority")]
   [PropertyMapping("Priority")]
   public virtual int Priority
   {
      get
      {
         object oObj = this[4];
         if(oObj is System.DBNull)
         {
            return 100000;
         }
         else
         {

            return System.Math.Min((int)	oObj, 100000);
         }
      }
      set
      {
         this[4] = value;
      }
   }

   /// <summary>
   /// Gets or sets the manual IsExpanded
   /// </summary>
   [PropertyMapping("IsExpanded")]
   [FieldMapping("IsExpanded")]
   public virtual bool IsExpanded
   {
      get
      {
         object oTmp = this[6];
         if(oTmp is System.DBNull)
         {
            return true;
         }
         else
         {
            return (bool)oTmp;
         }
      }
      set
      {
         this[6] = value;
      }
   }

   /// <summary>
   /// Gets or sets the manual Type.
   /// </summary>
   [FieldMapping("Type")]
   public virtual TeamRoleType Type
   {
      get
      {
         object oObj = this[7];
         if(oObj is System.DBNull)
         {
            return TeamRoleType.Other;
         }
         else
         {
            return (TeamRoleType)(int)oObj;
         }
      }
      set
      {
         this[7] = (int)value;
      }
   }

   /// <summary>
   /// Gets or sets the manual Type value as an int.
   /// </summary>
   [PropertyMapping("Type")]
   public virtual int TypeAsint
   {
      get
      {
         return (int) this.Type;
      }
      set
      {
         this.Type = (TeamRoleType) value;
      }
   }
   /// <summary>
   /// Returns the spelling of the specified enum value.
   /// </summary>
   /// <param name="eType"></param>
   /// <returns></returns>
   public static string TypeToText(TeamRoleType eType)
   {
      return ResourceAvailability.a(eType);
   }
   /// <summary>
   /// Returns the enum equivilant of the specified string.
   /// </summary>
   /// <param name="eType"></param>
   /// <returns></returns>
   public static TeamRoleType TextToType(string eType)
   {
      return (TeamRoleType)ResourceAvailability.a(typeof(TeamRoleType), eType);
   }

   /// <summary>
   /// Gets or sets the manual Type text.
   /// </summary>
   [FieldMapping("TypeText")]
   [RecurringCalendarEvent("TypeText")]
   public virtual string TypeText
   {
      get
      {
         return TypeToText(this.Type);
      }
      set
      {
         this.Type = TextToType(value);
      }
   }

   [FieldMapping("IdealCandidate")]
   [PropertyMapping("IdealCandidate")]
   public virtual string IdealCandidate
   {
      get
      {
         object oTmp = this[8];
         if(oTmp is System.DBNull)
         {
            return string.Empty;
         }
         else
         {
            return (string)oTmp;
         }
      }
      set
      {
         this[8] = value;
      }
   }

   /// <summary>
   /// Gets or sets the manual Candidates
   /// </summary>
   [PropertyMapping("Candidates")]
   [FieldMapping("Candidates")]
   public virtual string Candidates
   {
      get
      {
         object oTmp = this[9];
         if(oTmp is System.DBNull)
         {
            return string.Empty;
         }
         else
         {
            return (string)oTmp;
         }
      }
      set
      {
         this[9] = value;
      }
   }


   /// <summary>
   /// Gets or sets the manual IsFilled
   /// </summary>
   [FieldMapping("IsFilled")]
   [PropertyMapping("IsFilled")]
   public virtual bool IsFilled
   {
      get
      {
         object oTmp = this[10];
         if(oTmp is System.DBNull)
         {
            return false;
         }
         else
         {
            return (bool)oTmp;
         }
      }
      set
      {
         this[10] = value;
      }
   }

   /// <summary>
   /// Gets or sets the manual PersonName
   /// </summary>
   [PropertyMapping("PersonName")]
   [FieldMapping("PersonName")]
   public virtual string PersonName
   {
      get
      {
         object oTmp = this[11];
         if(oTmp is System.DBNull)
         {
            return string.Empty;
         }
         else
         {
            return (string)oTmp;
         }
      }
      set
      {
         this[11] = value;
      }
   }
   #endregion
   #region Relationship strategies
   public virtual ProjectGoal Goal
   {
      get
      {
         object oMemberId = this.GoalId;
         if(this.goalCache != null)
         {
            if(oMemberId != null && oMemberId.Equals(this.goalCacheKey))
            {
               return this.goalCache;
            }
            else
            {
               this.goalCache = null;
               this.goalCacheKey = oMemberId;
            }
         }
         ProjectGoal oRet = null;
         PlannerDatabase oDb = this.Database;
         if(oDb != null)
         {
            oRet = oDb.a().a().a(oMemberId);
            this.goalCache = oRet;
            this.goalCacheKey = oMemberId;
         }
         return oRet;
      }
   }

   public virtual TeamRole2 MasterParentRole
   {
      get
      {
         object oMemberId = this.ParentRoleId;
         if(this.masterParentRoleCache != null)
         {
            if(oMemberId != null && oMemberId.Equals(this.masterParentRoleKey))
            {
               return this.masterParentRoleCache;
            }
            else
            {
               this.masterParentRoleCache = null;
               this.masterParentRoleKey = oMemberId;
            }
         }
         TeamRole2 oRet = null;
         PlannerDatabase oDb = this.Database;
         if(oDb != null)
         {
            oRet = oDb.a().a().a(oMemberId);
            this.masterParentRoleCache = oRet;
            this.masterParentRoleKey = oMemberId;
         }
         return oRet;
      }
   }

   public virtual Resource2 WorkResource
   {
      get
      {
         object oMemberId = this.WorkResourceId;
         if(this.workResourceCache != null)
         {
            if(oMemberId != null && oMemberId.Equals(this.workResourceKey))
            {
               return this.workResourceCache;
            }
            else
            {
               this.workResourceCache = null;
               this.workResourceKey = oMemberId;
            }
         }
         Resource2 oRet = null;
         PlannerDatabase oDb = this.Database;
         if(oDb != null)
         {
            oRet = oDb.a().a().a(oMemberId);
            this.workResourceCache = oRet;
            this.workResourceKey = oMemberId;
         }
         return oRet;
      }
   }

   public virtual ChildRoleCollection ChildRoles
   {
      get
      {
         if(this.childRolesCache == null)
         {
            this.childRolesCache = CreateChildRolesCollection();
         }
         return this.childRolesCache;
      }
   }

   protected virtual ChildRoleCollection CreateChildRolesCollection()
   {
      return new ChildRoleCollection(this);  
   }

   /// <summary>
   /// Get / Set an object that encapsulates both the Title and IsExpanded properties.  This property
   /// is primarily used to support the ability to edit Title within UltraGrid cells and support the ifrastructure to allow for inherited expansion state.
   /// </summary>
   [PropertyMapping("Title")]
   public virtual NameLevelExpansion NameLevelExpansionCombo
   {
      get
      {
         return new NameLevelExpansion(this);
      }
      set
      {
         if(value != null)
         {
            this.Title = value.Name;
            this.IsExpanded = value.IsExpanded;
         }
         else
         {
            this.Title = String.Empty;
            this.IsExpanded = true;
         }
      }
   }

   /// <summary>
   /// Over ride the base class's Record Type property to expose C# syntax.
   /// </summary>
   public override int RecordType
   {
      get
      {
         return 39;
      }
   }

   /// <summary>
   /// The team role record type code.
   /// </summary>
   /// <returns></returns>
   public static int IsDetailsEnabled()
   {
      return 39;
   }
   public virtual GoalProjectCollection Collection
   {
      get
      {
         return (GoalProjectCollection)this.ParentCollection;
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
         return (PlannerDatabase)this.DatabaseBase;
      }
   }
   /// <summary>
   /// Over ride the base class so we can specify our own prioritizer instead of using the default.
   /// </summary>
   public override IRecordPrioritizer RecordPrioritizer
   {
      get
      {
         return new TeamRolePrioritizer();
      }

   }

   #endregion
   #endregion
   #region Nested classes
   /// <summary>
   /// Provides default (empty) interface for all extensions.
   /// </summary>
   public class TeamRoleBaseItem
   {
   }


   /// <summary>
   /// Extendable class to provide consumer the opportunity to specialize prioritization
   /// of team roles.
   /// </summary>
   protected class TeamRolePrioritizer : RecordPrioritizerBase
   {
   }
   #endregion

   [System.Reflection.DefaultMemberAttribute("Item")]
   public class ChildRoleCollection : RecordCollectionBase
   {
      private PlannerDatabase database;
      private TeamRoleBase parentRole;
      private RecordSelectCriteria parentCriteria;

      public ChildRoleCollection(TeamRoleBase oParentTeamRole) : base()
      {
         this.database = oParentTeamRole.Database;
         this.parentRole = oParentTeamRole;
         this.parentCriteria = new RecordSelectCriteria(true);
         this.parentCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), StringDecoder.DecodeString("g"), this.parentRole.RecordId);
      }

      public TeamRole2[] SelectChildRoles(RecordSelectCriteria oCriteria)
      {
         RecordSelectCriteria oMergedCriteria = new RecordSelectCriteria(true);

         oMergedCriteria.AddCriteria(oCriteria);
         oMergedCriteria.AddCriteria(this.parentCriteria);

         return this.database.a().a().a(oMergedCriteria);
      }

      /// <summary>
      /// Remove a Team Role from the collection.
      /// </summary>
      /// <param name="oTeamRole"></param>
      public void RemoveChildRole(TeamRole2 oTeamRole)
      {
         this.CheckCache();
         int oIndex = jff(oTeamRole);
         if(oIndex >= 0)
         {
            this.RemoveAt(oIndex);
         }
      }

      /// <summary>
      /// Returns true if the Team Role specified is in this collection;
      /// false otherwise.
      /// </summary>
      /// <param name="oTeamRole"></param>
      /// <returns></returns>
      public bool ContainsChildRole(TeamRole2 oTeamRole)
      {
         return (jff(oTeamRole) >= 0);
      }

      /// <summary>
      /// Associate a new Team Role to this Collection.  The Team Role must be out of any other 
      /// collections.
      /// </summary>
      /// <param name="oTeamRole"></param>
      public void AddChildRole(TeamRole2 oTeamRole)
      {
         this.AssociateRecord(oTeamRole);
         this.InvalidateCache();
      }
   }
}
