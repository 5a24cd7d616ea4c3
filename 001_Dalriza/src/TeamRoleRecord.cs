using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
using Dalriza.Achieve;

public partial class TeamRoleRecord : RecordBase
{
    /// <summary>Constructor. Use to create new records.</summary>
    public TeamRoleRecord(DataSetBase database)
    {
        database.TableOf(DataSetBase.RecordType.GoalTeamTable).InitializeRecord(this);

        // Initialize record to default values.
        if (!IsValidId(RoleId))
        {
            RoleId = System.Guid.NewGuid();
        }
    }

    /// <summary>Copy constructor.</summary>
    public TeamRoleRecord(TeamRoleRecord roleRecord) : base()
    {
        PlannerDatabase database = roleRecord.Database;

        if (database != null)
        {
            database.TableOf(DataSetBase.RecordType.GoalTeamTable).DuplicateRecord(roleRecord, this);
            // Note: identity generation is handled by the addition of the record to the table.

            // Initialize primary keys
            if (!IsValidId(RoleId))
            {
                RoleId = System.Guid.NewGuid();
            }
        }
        else
        {
            throw new System.ArgumentException("\"database\"");
        }
    }

    /// <summary>explicit Constructor.</summary>
    public TeamRoleRecord(DataRow dr) : base(dr)
    {
        // Initialize record to default values.
        if (!IsValidId(RoleId))
        {
            RoleId = System.Guid.NewGuid();
        }
    }

    /// <summary>Creates a copy of the record.</summary>
    /// <returns>reference to the new record.</returns>
    public override RecordBase CopyShallow()
    {
        TeamRole2 roleRecord = new TeamRole2((TeamRole2)this);
        return roleRecord;
    }

    /// <summary>Creates a copy of the record.</summary>
    /// <param name="replacementMap">this is a replacement mapping Hashtable.</param>
    /// <returns>reference to the record created.</returns>
    public override RecordBase CopyDeep(Hashtable replacementMap)
    {
        if (replacementMap == null)
        {
            replacementMap = new Hashtable();
        }

        RecordBase newRecord = CopyShallow();
        TeamRole2 roleRecord = (TeamRole2) newRecord;

        // Deal with foreign links:

        CopyMasterParentRoleChildren(roleRecord, replacementMap);
        return roleRecord;
    }

    /// <summary>Performs a search for the string passed in in all of the table's columns.</summary>
    public override void PerformSearch(ISearchCriteria search, ArrayList resultSet, string recordDisplay,
        string tableDisplay, String path, Object record, Object linksFrom, Object curr)
    {
        if (recordDisplay == null)
        {
            recordDisplay = RecordDisplayName;
        }

        tableDisplay = RecordTypeDisplayName;
        if (linksFrom == null)
        {
            linksFrom = this;
        }
        if (record == null)
        {
            record = this;
        }

        base.PerformSearch(search, resultSet, recordDisplay, tableDisplay, path, record, linksFrom, curr);
    }

    // --- Record retrieval.

    /// <summary>
    /// Returns a record matching a given key.
    /// </summary>
    public static TeamRole2 LoadTeamRoleById(DataSetBase database, System.Guid key)
    {
        return (TeamRole2) database.TableOf(DataSetBase.RecordType.GoalTeamTable)[key];
    }

    /// <summary>
    /// Returns a set of records matching a search criteria.
    /// </summary>
    public static ArrayList SelectTeamRoles(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.TableOf(DataSetBase.RecordType.GoalTeamTable).Select(criteria);
    }

    // -- Static helpers.

    /// <summary>This function exists to get the value whether the record is new or not.</summary>
    public static object GetRoleIdOrNull(DataRow dr)
    {
        object retVal = dr[StringDecoder.DecodeString("\u000856?\u0013>")];
        if (retVal is DBNull)
        {
            return null;
        }
        else
        {
            return retVal;
        }
    }

    /// <summary>Returns the value of the given row version, or null.</summary>
    public static object GetRoleIdOrNullForVersion(DataRow dr, DataRowVersion version)
    {
        object retVal = dr[StringDecoder.DecodeString("\u000856?\u0013>"), version];
        if (retVal is DBNull)
        {
            return null;
        }
        else
        {
            return retVal;
        }
    }

    // --- Hierarchal retrieval.

    /// <summary>
    /// Returns true if this record has a potential parent in another collection than the one being displayed in.
    /// </summary>
    public override bool HasPotentialParentInCollection()
    {
        if (!IsValidId(ParentRoleId))
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    // --- Copy helpers.

    void CopyMasterParentRoleChildren(TeamRole2 newParent, Hashtable replacements)
    {
        PlannerDatabase database = Database;
        if (database != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, RecordId);
            ArrayList children = database.TableOf(DataSetBase.RecordType.GoalTeamTable).Select(criteria);
            foreach (TeamRole2 childRecord in children)
            {
                TeamRole2 copiedChildRecord = (TeamRole2) CopyDeep(childRecord, StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), replacements);
                if (copiedChildRecord != null)
                {
                    copiedChildRecord.MasterParentRole = newParent;
                }
            }
        }
    }

    // --- Helpers.

    /// <summary>Helper to propagate deep searches.</summary>
    protected override void DeepSearchHelper(ISearchCriteria search, String path, Object linksFrom, Object currentHasLinksTo)
    {
        PlannerDatabase database = Database;
        if (database != null)
        {
            if (search.ContinueSearch)
            {
                if (database.IsNotTopSearchableTable(database.TableOf(DataSetBase.RecordType.GoalTeamTable))) // avoid circular references.
                {
                    RecordSelectCriteria criteria = new RecordSelectCriteria(true);
                    criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, RecordId);
                    database.TableOf(DataSetBase.RecordType.GoalTeamTable).Search(criteria, search, path, this, linksFrom, currentHasLinksTo);
                }
            }
        }
    }

    /// <summary>This method sets the setting.</summary>
    public override void SetExpansionState(Boolean settings)
    {
        IsExpanded = settings;
    }

    /// <summary>This method gets the setting.</summary>
    public override Boolean GetExpansionState()
    {
        return IsExpanded;
    }

    /// <summary>This propgates values down the parent child property.</summary>
    public override void PropagateValues(RecordBase parentRecord)
    {
    }

    /// <summary>This propgates values across the parent child property.</summary>
    public override void PropagateRelatedProperties(RecordBase relatedRecord)
    {
        if (relatedRecord != null)
        {
            GoalId = ((TeamRoleRecord) relatedRecord).GoalId;
        }
    }

    /// <summary>Get the priority of the record.</summary>
    public override int GetPriority()
    {
        return Priority;
    }

    /// <summary>export data for child records.</summary>
    public override ArrayList GetChildRecords()
    {
        if (DatabaseTable != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, RoleId);
            return DatabaseTable.SelectBase(criteria);
        }
        return base.GetChildRecords();
    }

    /// <summary>Initialize this wrapper object to refer to the appropriate table.</summary>
    /// <remarks>The table object may not exist at the time this object is created, since some of these call
    /// parts to be loaded later.</remarks>
    protected override void InitializeDatabaseTable()
    {
        DataSet dataSet = base.DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (database != null)
            {
                SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalTeamTable));
            }
        }
    }

    /// <summary>Used for roles to provide a criteria for retrieving prioritization-related records.</summary>
    protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, GoalId);
        criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, ParentRoleId);
        return criteria;
    }

    /// <summary>
    /// Used for roles to provide a criteria for retrieving records
    /// to be prioritized, includes scope through goal.
    /// </summary>
    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool forVisibility)
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, GoalId);
        if (forVisibility == false)
        {
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, ParentRoleId);
        }
        return criteria;
    }

    // --- Foreign key members.

    /// <summary>Gets or sets the foreign parent object.</summary>
    public virtual TeamRole2 ParentGoalTeamRole
    {
        get
        {
            RecordBase retVal = null;
            if (HasPotentialParentInCollection())
            {
                if (this.Collection != null)
                {
                    retVal = this.Collection.GetParentRecord(this);
                }

                DataSetBase db = this.Database;
                if (retVal == null && db != null)
                {
                    retVal = (RecordBase) db.TableOf(DataSetBase.RecordType.GoalTeamTable)[ParentId];
                }
            }
            return (TeamRole2) retVal;
        }

        set
        {
            this.SetParent(value);
        }
    }

    /// <summary>Returns the parent(interface).</summary>
    public override RecordBase ParentRecord
    {
        get {return this.ParentGoalTeamRole;}
    }

    /// <summary>Gets the foreign parent object by pointing to the ID.</summary>
    public override object ParentId
    {
        get{return ParentRoleId;}
    }

    /// <summary>Gets or sets the enumerated type TypeId by a representative integer.</summary>
    /// <remarks>used for reading record from file.</remarks>
    [PropertyMapping("Type")]
    public virtual int TypeAsint
    {
        get
        {
            return (int) Type;
        }

        set
        {
            Type = (TeamRoleType) value;
        }
    }

    /// <summary>Gets the foreign key for GoalId to Goal.</summary>
    public virtual ProjectGoal Goal
    {
        get
        {
            object keyVal = GoalId;
            if (goalChild != null)
            {
                if (keyVal != null && keyVal.Equals(goalChildKeyUsed) )
                {
                    return goalChild;
                }
                goalChild = null;
                goalChildKeyUsed = keyVal;
            }
            PlannerDatabase db = Database;
            if (db != null)
            {
                goalChild = (ProjectGoal) db.TableOf(DataSetBase.RecordType.GoalsTable)[keyVal];
                goalChildKeyUsed = keyVal;
            }
            return goalChild;
        }
        set
        {
            GoalId = value != null ? value.GoalId : Guid.Empty;
        }
    }
    private object goalChildKeyUsed = null;
    private ProjectGoal goalChild = null;

    /// <summary>Gets or sets the foreign key for ParentRoleId to Role.</summary>
    public virtual TeamRole2 MasterParentRole
    {
        get
        {
            object keyVal = ParentRoleId;
            if (masterParentRoleChild != null)
            {
                if (keyVal != null && keyVal.Equals(masterParentRoleChildKeyUsed) )
                {
                    return masterParentRoleChild;
                }
                masterParentRoleChild = null;
                masterParentRoleChildKeyUsed = keyVal;
            }
            PlannerDatabase db = Database;
            if (db != null)
            {
                masterParentRoleChild = (TeamRole2) db.TableOf(DataSetBase.RecordType.GoalTeamTable)[keyVal];
                masterParentRoleChildKeyUsed = keyVal;
            }
            return masterParentRoleChild;
        }
        set
        {
            if (value != null)
            {
                ParentRoleId = value.RoleId;
            }
        }
    }
    private object masterParentRoleChildKeyUsed = null;
    private TeamRole2 masterParentRoleChild = null;

    /// <summary>Gets the foreign key for WorkResourceId to WorkResource.</summary>
    public virtual Resource2 WorkResource
    {
        get
        {
            object keyVal = WorkResourceId;
            if (workResourceChild != null)
            {
                if (keyVal != null && keyVal.Equals(workResourceChildKeyUsed) )
                {
                    return workResourceChild;
                }
                workResourceChild = null;
                workResourceChildKeyUsed = keyVal;
            }
            PlannerDatabase db = Database;
            if (db != null)
            {
                workResourceChild = (Resource2) db.TableOf(DataSetBase.RecordType.WorkResourcesTable)[keyVal];
                workResourceChildKeyUsed = keyVal;
            }
            return workResourceChild;
        }
    }
    private object workResourceChildKeyUsed = null;
    private Resource2 workResourceChild = null;

    /// <summary>Child Roles property - children are those records that specify me as their key parent.</summary>
    public virtual TeamRoleChildCollection ChildRoles
    {
        get
        {
            if (this.childRoles == null)
            {
                this.childRoles = CreateChildRolesCollection();
            }
            return this.childRoles;
        }
    }
    private TeamRoleChildCollection childRoles;

    /// <summary>Clients hook in their own editors by overriding this method</summary>
    protected virtual TeamRoleChildCollection CreateChildRolesCollection()
    {
        return new TeamRoleChildCollection(this);
    }

    /// <summary>Used to set the combines the NameLevelExpansion components.</summary>
    [PropertyMapping("Title")]
    public virtual TeamRoleNameLevelCombo NameLevelExpansionCombo
    {
        get {return new TeamRoleNameLevelCombo(this);}
        set
        {
            if (value != null)
            {
                Title = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else
            {
                Title = "";
                IsExpanded = true;
            }
        }
    }

    /// <summary>Gets a number used to describe this record.</summary>
    public override int RecordType {get { return 36;}}

    /// <summary>Gets a number used to describe this record.</summary>
    public static int RecordTypeCode() {return 36;}

    // --- Properties.

    /// <summary>Gets the parent collection in an strongly type format.</summary>
    public virtual TeamRoleCollection2 Collection
    {
        get
        {
            return (TeamRoleCollection2) base.ParentCollection;
        }
        set
        {
            base.ParentCollection = value;
        }
    }

    /// <summary>Gets the table in an strongly type format.</summary>
    public virtual PlannerDatabase Database
    {
        get {return (PlannerDatabase) base.DatabaseBase;}
    }

    /// <summary>Returns the first parent related prioritizer object.</summary>
    public override IRecordPrioritizer RecordPrioritizer
    {
        get {return new TeamRolePrioritizer();}
    }

    /// <summary>Returns the name to display for a type.</summary>
    public override string RecordTypeDisplayName {get {return "";}}

    /// <summary>Returns the name to display for this record.</summary>
    public override string RecordDisplayName {get {return NameLevelExpansionCombo.Name;}}

    // --- Inner classes.

    /// <summary>Extension point for team role records.</summary>
    public class TeamRoleExtensionBase
    {
        /// <summary>Constructor.</summary>
        public TeamRoleExtensionBase()
        {
        }
    }

    /// <summary>Inner prioritizing record scheme.</summary>
    protected class TeamRolePrioritizer : RecordPrioritizerBase
    {
        /// <summary>Constructor.</summary>
        public TeamRolePrioritizer()
        {
        }

        /// <summary>Used to determine if two records are "related".
        /// Each class that is instantiated can implement a different version of this function.</summary>
        public override bool AreRelated(RecordBase a, RecordBase b)
        {
            TeamRoleRecord roleRecordA = a as TeamRoleRecord;
            TeamRoleRecord roleRecordB = b as TeamRoleRecord;
            if (roleRecordA == null || roleRecordB == null)
            {
                return false;
            }
            if (!roleRecordA.GoalId.Equals(roleRecordB.GoalId))
            {
                return false;
            }
            if (!roleRecordA.ParentRoleId.Equals(roleRecordB.ParentRoleId))
            {
                return false;
            }
            return true;
        }

        /// <summary>Returns a criteria for accessing the target group of records to prioritize.</summary>
        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase parentRecord)
        {
            return ((TeamRoleRecord) parentRecord).GetPrioritizationRelatedRecordCriteria();
        }

        /// <summary>Returns a criteria for accessing the target group of records to prioritize.</summary>
        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase parentRecord, bool forVisibility)
        {
            return ((TeamRoleRecord) parentRecord).GetPrioritizationSelectCriteria(forVisibility);
        }
    }
}

/// <summary>This is another extension</summary>
public class TeamRole2 : TeamRoleRecord
{
    /// <summary>Constructor.</summary>
    public TeamRole2(PlannerDatabase database) : base(database)
    {
        Constructor();
    }

    /// <summary>Copy constructor.</summary>
    public TeamRole2(TeamRole2 roleRecord) : base(roleRecord)
    {
        Constructor();
    }

    /// <summary>Explicit constructor.</summary>
    public TeamRole2(System.Data.DataRow row) : base(row)
    {
    }

    private void Constructor()
    {
    }

    /// <summary>Extension point for team role records.</summary>
    public class TeamRoleExtension : TeamRoleRecord.TeamRoleExtensionBase
    {
        /// <summary>Constructor.</summary>
        public TeamRoleExtension()
        {
        }
    }
}
