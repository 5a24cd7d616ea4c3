using System;
using System.Collections;
using System.Data;
using Dalriza.Record;

public partial class PrincipleRecord : RecordBase
{
    /// <summary>Constructor. Use to create new records.</summary>
    public PrincipleRecord(DataSetBase database)
    {
        database.AchieveCore.GuidingPrinciple.AddRecord(this);

        // Initialize record to default values.
        if (!IsKeyAssigned(PrincipleId))
        {
            PrincipleId = System.Guid.NewGuid();
        }
    }

    /// <summary>Copy constructor.</summary>
    public PrincipleRecord(PrincipleRecord guidingPrincipleRecord): base()
    {
        PlannerDatabase database = guidingPrincipleRecord.Database;

        if (database != null)
        {
            database.AchieveCore.GuidingPrinciple.AddRecord(guidingPrincipleRecord, this);
            // Note: identity generation is handled by the addition of the record to the table.

            // Initialize primary keys
            if (!IsKeyAssigned(PrincipleId))
            {
                PrincipleId = System.Guid.NewGuid();
            }
        }
        else
        {
            throw new System.ArgumentException("\"database\"");
        }
    }

    /// <summary>explicit Constructor.</summary>
    public PrincipleRecord(DataRow dr) : base(dr)
    {
        // Initialize record to default values.
        if (!IsKeyAssigned(PrincipleId))
        {
            PrincipleId = System.Guid.NewGuid();
        }
    }

    /// <summary>Creates a copy of the record.</summary>
    /// <returns>reference to the new record.</returns>
    public override RecordBase CopyShallow()
    {
        GuidingPrinciple guidingPrincipleRecord = new GuidingPrinciple((GuidingPrinciple)this);
        return guidingPrincipleRecord;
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
        GuidingPrinciple guidingPrincipleRecord = (GuidingPrinciple) newRecord;

        // Deal with foreign links:

        CopyMasterParentPrincipleChildren(guidingPrincipleRecord, replacementMap);
        return guidingPrincipleRecord;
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
    public static GuidingPrinciple LoadPrincipleById(DataSetBase database, System.Guid key)
    {
        return database.AchieveCore.GuidingPrinciple.FindBase(key);
    }

    /// <summary>
    /// Returns a set of records matching a search criteria.
    /// </summary>
    public static ArrayList SelectPrinciples(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.AchieveCore.GuidingPrinciple.SelectBase(criteria);
    }

    // -- Static helpers.

    /// <summary>This function exists to get the value whether the record is new or not.</summary>
    public static object GetPrincipleIdOrNull(DataRow dr)
    {
        object retVal = dr[StringDecoder.DecodeString("\n(3493*6?\u0013>")];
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
    public static object GetPrincipleIdOrNullForVersion(DataRow dr, DataRowVersion version)
    {
        object retVal = dr[StringDecoder.DecodeString("\n(3493*6?\u0013>"), version];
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
        if (!IsKeyAssigned(ParentPrincipleId))
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    // --- Copy helpers.

    void CopyMasterParentPrincipleChildren(GuidingPrinciple newParent, Hashtable replacements)
    {
        PlannerDatabase database = Database;
        if (database != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), RecordFilterOperator.Equal, RecordId);
            ArrayList children = database.AchieveCore.GuidingPrinciple.SelectBase(criteria);
            foreach (GuidingPrinciple childRecord in children)
            {
                GuidingPrinciple copiedChildRecord = (GuidingPrinciple) CopyDeep(childRecord, StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), replacements);
                if (copiedChildRecord != null)
                {
                    copiedChildRecord.MasterParentPrinciple = newParent;
                }
            }
        }
    }

    // --- Other.

    /// <summary>Return save parent state.</summary>
    public override object SaveParentState()
    {
        return new PrincipleParentState(ParentPrincipleId, this);
    }

    /// <summary>Restore parent state.</summary>
    public override void RestoreParentState(object stateObj)
    {
        PrincipleParentState parentState = stateObj as PrincipleParentState;
        if (parentState != null)
        {
            parentState.RestoreState(this);
        }
        else
        {
            base.RestoreParentState (stateObj);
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
                if (database.IsNotTopSearchableTable(database.AchieveCore.GuidingPrinciple)) // avoid circular references.
                {
                    RecordSelectCriteria criteria = new RecordSelectCriteria(true);
                    criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), RecordFilterOperator.Equal, RecordId);
                    database.AchieveCore.GuidingPrinciple.Search(criteria, search, path, this, linksFrom, currentHasLinksTo);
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
        PrincipleRecord prioritizedParent = parentRecord as PrincipleRecord;
        if (prioritizedParent != null)
        {
            // Propagate non-foreign key values:
            if (! ResultAreaId.Equals(prioritizedParent.ResultAreaId))
            {
                ResultAreaId = prioritizedParent.ResultAreaId;
            }
        }
    }

    /// <summary>This propgates values across the parent child property.</summary>
    public override void PropagateRelatedProperties(RecordBase relatedRecord)
    {
        if (relatedRecord != null)
        {
            ResultAreaId = ((PrincipleRecord) relatedRecord).ResultAreaId;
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
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), RecordFilterOperator.Equal, PrincipleId);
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
                SetDatabaseTable(database.AchieveCore.GuidingPrinciple);
            }
        }
    }

    /// <summary>Used for record that use an inherited id value from the parent in the collection to override the value with the parent's value.</summary>
    protected override void ParentChanged()
    {
        base.ParentChanged();

        // Propagate lower from upper:
        PrincipleRecord parentRecord = (PrincipleRecord) ParentRecord;
        if (parentRecord != null)
        {
            PropagateValues(parentRecord);
        }
    }

    /// <summary>Used for guiding principles to provide a criteria for retrieving prioritization-related records.</summary>
    protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
        criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), RecordFilterOperator.Equal, ParentPrincipleId);
        return criteria;
    }

    /// <summary>
    /// Used for guiding principles to provide a criteria for retrieving records
    /// to be prioritized, includes scope through result area.
    /// </summary>
    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool forVisibility)
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
        if (forVisibility == false)
        {
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), RecordFilterOperator.Equal, ParentPrincipleId);
        }
        return criteria;
    }

    // --- Foreign key members.

    /// <summary>Gets or sets the foreign parent object.</summary>
    public virtual GuidingPrinciple ParentGuidingPrinciple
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
                    retVal = db.AchieveCore.GuidingPrinciple.FindBase(ParentId);
                }
            }
            return (GuidingPrinciple) retVal;
        }

        set
        {
            this.SetParent(value);
        }
    }

    /// <summary>Returns the parent(interface).</summary>
    public override RecordBase ParentRecord
    {
        get {return this.ParentGuidingPrinciple;}
    }

    /// <summary>Gets the foreign parent object by pointing to the ID.</summary>
    public override object ParentId
    {
        get{return ParentPrincipleId;}
    }

    /// <summary>Gets the foreign key for ResultAreaId to ResultArea.</summary>
    public virtual ResultArea ResultArea
    {
        get
        {
            object keyVal = ResultAreaId;
            if (resultAreaChild != null)
            {
                if (keyVal != null && keyVal.Equals(resultAreaChildKeyUsed) )
                {
                    return resultAreaChild;
                }
                resultAreaChild = null;
                resultAreaChildKeyUsed = keyVal;
            }
            PlannerDatabase db = Database;
            if (db != null)
            {
                resultAreaChild = db.AchieveCore.ResultArea.FindBase(keyVal);
                resultAreaChildKeyUsed = keyVal;
            }
            return resultAreaChild;
        }
    }
    private object resultAreaChildKeyUsed = null;
    private ResultArea resultAreaChild = null;

    /// <summary>Gets or sets the foreign key for ParentPrincipleId to GuidingPrinciple.</summary>
    public virtual GuidingPrinciple MasterParentPrinciple
    {
        get
        {
            object keyVal = ParentPrincipleId;
            if (masterParentPrincipleChild != null)
            {
                if (keyVal != null && keyVal.Equals(masterParentPrincipleChildKeyUsed) )
                {
                    return masterParentPrincipleChild;
                }
                masterParentPrincipleChild = null;
                masterParentPrincipleChildKeyUsed = keyVal;
            }
            PlannerDatabase db = Database;
            if (db != null)
            {
                masterParentPrincipleChild = (GuidingPrinciple) db.AchieveCore.GuidingPrinciple.FindBase(keyVal);
                masterParentPrincipleChildKeyUsed = keyVal;
            }
            return masterParentPrincipleChild;
        }
        set
        {
            if (value != null)
            {
                ParentPrincipleId = value.PrincipleId;
            }
        }
    }
    private object masterParentPrincipleChildKeyUsed = null;
    private GuidingPrinciple masterParentPrincipleChild = null;

    /// <summary>Child Principles property - children are those records that specify me as their key parent.</summary>
    public virtual PrincipleChildCollection ChildPrinciples
    {
        get
        {
            if (this.childPrinciples == null)
            {
                this.childPrinciples = CreateChildPrinciplesCollection();
            }
            return this.childPrinciples;
        }
    }
    private PrincipleChildCollection childPrinciples;

    /// <summary>Clients hook in their own editors by overriding this method</summary>
    protected virtual PrincipleChildCollection CreateChildPrinciplesCollection()
    {
        return new PrincipleChildCollection(this);
    }

    /// <summary>Used to set the combines the NameLevelExpansion components.</summary>
    [PropertyMapping("Title")]
    public virtual PrincipleNameLevelCombo NameLevelExpansionCombo
    {
        get {return new PrincipleNameLevelCombo(this);}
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
    public override int RecordType {get { return 41;}}

    /// <summary>Gets a number used to describe this record.</summary>
    public static int PrincipleTypeCode() {return 41;}

    // --- Properties.

    /// <summary>Gets the parent collection in an strongly type format.</summary>
    public virtual GuidingPrincipleCollection Collection
    {
        get
        {
            return (GuidingPrincipleCollection) base.ParentCollection;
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
        get {return new PrinciplePrioritizer();}
    }

    /// <summary>Returns the name to display for a type.</summary>
    public override string RecordTypeDisplayName {get {return "";}}

    /// <summary>Returns the name to display for this record.</summary>
    public override string RecordDisplayName {get {return NameLevelExpansionCombo.Name;}}

    // --- Inner classes.

    /// <summary>Extension point for guiding principle records.</summary>
    public class PrincipleExtensionBase
    {
        /// <summary>Constructor.</summary>
        public PrincipleExtensionBase()
        {
        }
    }

    /// <summary>Inner class for previous state of the parent - used for copy operations.</summary>
    public class PrincipleParentState : ParentStateBase
    {
        private Guid resultAreaIdState;

        /// <summary>Constructor.</summary>
        public PrincipleParentState(Object provideParentState, PrincipleRecord guidingPrincipleRecord) : base(provideParentState)
        {
            SaveState(guidingPrincipleRecord);
        }

        /// <summary>Saves the state.</summary>
        public virtual void SaveState(PrincipleRecord guidingPrincipleRecord)
        {
            Save(guidingPrincipleRecord.ParentPrincipleId);
            resultAreaIdState = guidingPrincipleRecord.ResultAreaId;
        }

        /// <summary>Restores the state.</summary>
        public virtual void RestoreState(PrincipleRecord guidingPrincipleRecord)
        {
            guidingPrincipleRecord.ParentPrincipleId = (System.Guid) Parent();
            guidingPrincipleRecord.ResultAreaId = resultAreaIdState;
        }
    }

    /// <summary>Inner prioritizing record scheme.</summary>
    protected class PrinciplePrioritizer : RecordPrioritizerBase
    {
        /// <summary>Constructor.</summary>
        public PrinciplePrioritizer()
        {
        }

        /// <summary>Used to determine if two records are "related".
        /// Each class that is instantiated can implement a different version of this function.</summary>
        public override bool AreRelated(RecordBase a, RecordBase b)
        {
            PrincipleRecord guidingPrincipleRecordA = a as PrincipleRecord;
            PrincipleRecord guidingPrincipleRecordB = b as PrincipleRecord;
            if (guidingPrincipleRecordA == null || guidingPrincipleRecordB == null)
            {
                return false;
            }
            if (!guidingPrincipleRecordA.ResultAreaId.Equals(guidingPrincipleRecordB.ResultAreaId))
            {
                return false;
            }
            if (!guidingPrincipleRecordA.ParentPrincipleId.Equals(guidingPrincipleRecordB.ParentPrincipleId))
            {
                return false;
            }
            return true;
        }

        /// <summary>Returns a criteria for accessing the target group of records to prioritize.</summary>
        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase parentRecord)
        {
            return ((PrincipleRecord) parentRecord).GetPrioritizationRelatedRecordCriteria();
        }

        /// <summary>Returns a criteria for accessing the target group of records to prioritize.</summary>
        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase parentRecord, bool forVisibility)
        {
            return ((PrincipleRecord) parentRecord).GetPrioritizationSelectCriteria(forVisibility);
        }
    }
}

/// <summary>This is another extension</summary>
public class GuidingPrinciple : PrincipleRecord
{
    /// <summary>Constructor.</summary>
    public GuidingPrinciple(PlannerDatabase database) : base(database)
    {
        Constructor();
    }

    /// <summary>Copy constructor.</summary>
    public GuidingPrinciple(GuidingPrinciple guidingPrincipleRecord) : base(guidingPrincipleRecord)
    {
        Constructor();
    }

    /// <summary>Explicit constructor.</summary>
    public GuidingPrinciple(System.Data.DataRow row) : base(row)
    {
    }

    private void Constructor()
    {
    }

    /// <summary>Extension point for guiding principle records.</summary>
    public class GuidingPrincipleExtension : PrincipleRecord.PrincipleExtensionBase
    {
        /// <summary>Constructor.</summary>
        public GuidingPrincipleExtension()
        {
        }
    }
}
