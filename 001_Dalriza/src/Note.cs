/*
 * Note is a record kept in the note items table of a DataSetBase. Each note points at a parent
 * through ParentNoteId, and its children are found by filtering that table on a decoded field name
 * against the note's own id. Constructors register the record with the table and give it a fresh
 * Guid key when none is set. The nested NotePrioritizer treats notes with equal ParentNoteId as
 * related and takes its select criteria from the note itself. The parent is looked up lazily and
 * cached against the id it was found for, and the child collection is built on first use.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using Dalriza.Record;
using Dalriza.Achieve.EFL;
using Dalriza.Achieve.EFL.Notes.Types;

public partial class Note : RecordBase
{
    /// <summary>
    /// Cached parent record, valid only while ParentNoteId still equals _lastParentNoteId;
    /// ParentNote checks this on each read.
    /// </summary>
    private NoteItem _parentNoteItem;
    private object _lastParentNoteId;
    /// <summary>
    /// Child collection, created on the first read of ChildNotes and reused after that.
    /// </summary>
    private NoteChildCollection _noteItems;

    #region Constructors

    /// <summary>
    /// InitializeRecord attaches the record to the note items table before the key check, so
    /// NoteItemId is read from the initialized record.
    /// </summary>
    public Note(DataSetBase epoingDatabaseBase)
    {
        _parentNoteItem = null;

        // Associate the Database with the record
        epoingDatabaseBase.TableOf(DataSetBase.RecordType.NoteItemsTable).InitializeRecord(this);

        // Create a new unique Key?
        if (!RecordBase.IsSet(NoteItemId))
            NoteItemId = Guid.NewGuid();
    }

    /// <summary>
    /// Duplicates through the original's own table, so an original with no Database throws
    /// ArgumentException.
    /// </summary>
    public Note(Note paoriginal)
    {
        _parentNoteItem = null;

        PlannerDatabase tempdbDatabase = paoriginal.Database;
        if (tempdbDatabase != null)
        {
            // Associate the Database with the record
            tempdbDatabase.TableOf(DataSetBase.RecordType.NoteItemsTable).DuplicateRecord(paoriginal, this);

            // Create a new unique Key?
            if (!RecordBase.IsSet(NoteItemId))
                NoteItemId = Guid.NewGuid();
        }
        else
            throw new ArgumentException("");
    }

    public Note(DataRow paoingDataRow)
        : base(paoingDataRow)
    {
        _parentNoteItem = null;

        // Create a new unique Key?
        if (!RecordBase.IsSet(NoteItemId))
            NoteItemId = Guid.NewGuid();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Uses the NoteItem copy constructor, so this instance must be a NoteItem or the cast throws
    /// InvalidCastException.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        NoteItem paRecord = new NoteItem((NoteItem)this);
        return paRecord;
    }

    /// <summary>
    /// Makes the shallow copy first and then re-links children. A null table becomes an empty
    /// Hashtable, and then no child is found and nothing is re-linked.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable paCopied)
    {
        if (paCopied == null) paCopied = new Hashtable();

        RecordBase paResult = CopyShallow();

        CopyDeepByClass((NoteItem)paResult, paCopied);

        return paResult;
    }

    public static NoteItem GetNoteById(DataSetBase pafwDatabase, Guid paid)
    {
        return pafwDatabase.TableOf(DataSetBase.RecordType.NoteItemsTable)[paid] as NoteItem;
    }

    public static ArrayList GetNotes(DataSetBase pafwDatabase, RecordSelectCriteria pacmd)
    {
        return pafwDatabase.TableOf(DataSetBase.RecordType.NoteItemsTable).Select(pacmd);
    }

    /// <summary>
    /// Maps DBNull in the key column to null, so callers can test for a missing key with a null
    /// check.
    /// </summary>
    public static object GetValueOrNull(DataRow poingDataRow)
    {
        object id = poingDataRow["NoteItemId"];
        if (id is System.DBNull)
            return null;
        return id;
    }

    /// <summary>
    /// Reads the given DataRowVersion instead of the current one, for example Original on a row
    /// whose current values are gone.
    /// </summary>
    public static object GetValueOrNull(DataRow poingDataRow, DataRowVersion pirowVersion)
    {
        object id = poingDataRow["NoteItemId", pirowVersion];
        if (id is System.DBNull)
            return null;
        return id;
    }

    public override bool HasPotentialParentInCollection()
    {
        return RecordBase.IsSet(ParentNoteId);
    }

    /// <summary>
    /// Selects the records whose decoded filter field equals this note's RecordId, the same filter
    /// GetChildRecords uses. For each one whose copy is already in paCopied under its RecordId, the
    /// copy's ParentNoteId is pointed at the new record. Records with no entry are left alone, and
    /// with no Database nothing happens.
    /// </summary>
    private void CopyDeepByClass(NoteItem paRecord, Hashtable paCopied)
    {
        PlannerDatabase db = Database;
        if (db != null)
        {
            // Update parent relationships based on copied data
            RecordSelectCriteria tempparaCmd = new RecordSelectCriteria(true);
            tempparaCmd.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"), RecordFilterOperator.Equal, RecordId);
            foreach (NoteItem paRow in db.TableOf(DataSetBase.RecordType.NoteItemsTable).Select(tempparaCmd))
            {
                NoteItem paFind = paCopied[paRow.RecordId] as NoteItem;
                if (paFind != null)
                    paFind.ParentNoteId = paRecord.NoteItemId;
            }
        }
    }

    #endregion

    #region Expansion State

    public override void SetExpansionState(bool pbvalue)
    {
        Expanded = pbvalue;
    }

    public override bool GetExpansionState()
    {
        return Expanded;
    }

    #endregion

    #region Copy Values

    public override void PropagateValues(RecordBase paoriginal)
    {

        Note poriginalNote = paoriginal as Note;
        if (poriginalNote == null) return;

    }

    #endregion

    #region Prioritization

    public override int GetPriority()
    {
        return (int)Priority;
    }

    /// <summary>
    /// Selects children by comparing the decoded filter field with NoteItemId. Without a
    /// DatabaseTable it falls back to the base implementation.
    /// </summary>
    public override ArrayList GetChildRecords()
    {
        if (DatabaseTable != null)
        {
            RecordSelectCriteria tempparaCmd = new RecordSelectCriteria(true);
            tempparaCmd.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"), RecordFilterOperator.Equal, NoteItemId);
            return DatabaseTable.SelectBase(tempparaCmd);
        }
        else
            return base.GetChildRecords();
    }

    /// <summary>
    /// Finds the owning PlannerDatabase in the DataSet's ExtendedProperties under a decoded key.
    /// With no DataSet or no entry no table is bound, and an entry of another type makes the cast
    /// throw.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet tempoingDataSet = DataSet;
        if (tempoingDataSet != null)
        {
            PlannerDatabase tempafwDatabase = (PlannerDatabase)tempoingDataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (tempafwDatabase != null)
                SetDatabaseTable(tempafwDatabase.TableOf(DataSetBase.RecordType.NoteItemsTable));
        }
    }

    /// <summary>
    /// Compares the filter field with ParentNoteId, which gives the records the parent would list
    /// as its children: this note's siblings.
    /// </summary>
    protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        RecordSelectCriteria acmdCriteria = new RecordSelectCriteria(true);

        acmdCriteria.AddFilter(
            StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"),
            RecordFilterOperator.Equal,
            ParentNoteId);

        return acmdCriteria;
    }

    /// <summary>
    /// With pbinFront true the criteria stay empty and match every note in the table.
    /// </summary>
    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool pbinFront)
    {
        RecordSelectCriteria acmdCriteria = new RecordSelectCriteria(true);

        // Only select records within a similar context if insertion point is in middle or end
        if (!pbinFront)
        {
            acmdCriteria.AddFilter(
                StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"),
                RecordFilterOperator.Equal,
                ParentNoteId);
        }

        return acmdCriteria;
    }

    /// <summary>
    /// Passes criteria requests to the Note's protected virtual methods, so a subclass changes
    /// selection by overriding those.
    /// </summary>
    protected class NotePrioritizer : RecordPrioritizerBase
    {
        #region Methods

        /// <summary>
        /// Two records are related only when both are Notes and the modified note's ParentNoteId
        /// Equals the reference note's.
        /// </summary>
        public override bool AreRelated(RecordBase fvModified, RecordBase fvReference)
        {
            Note NoteMod = fvModified as Note;
            Note NoteRef = fvReference as Note;
            if (NoteMod == null ||
                NoteRef == null)
                return false;

            if (!NoteMod.ParentNoteId.Equals(NoteRef.ParentNoteId))
                return false;

            return true;
        }

        // Selects related records directly
        override protected RecordSelectCriteria GetRelatedRecordCriteria(RecordBase fvRecord)
        {
            return ((Note)fvRecord).GetPrioritizationRelatedRecordCriteria();
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase fvRecord, bool pbinFront)
        {
            return ((Note)fvRecord).GetPrioritizationSelectCriteria(pbinFront);
        }
        #endregion
    }
    #endregion

    #region Properties

    /// <summary>
    /// The setter unboxes to Guid, so a non-Guid value throws InvalidCastException and null throws
    /// NullReferenceException.
    /// </summary>
    [IRecordAttributes(Label = "RecordId")]
    public override object RecordId
    {
        get
        {
            return NoteItemId;
        }
        set
        {
            NoteItemId = ((Guid)(value));
        }
    }

    [IRecordAttributes(DefaultProperty = true, SetProperty = "SetParentNoteItem")]
    public virtual NoteItem ParentNoteItem
    {
        get
        {
            return ParentNote;
        }
        set
        {
            SetParent(value);
        }
    }

    public override RecordBase ParentRecord
    {
        get
        {
            return ParentNoteItem;
        }
    }

    public override object ParentId
    {
        get
        {
            return ParentNoteId;
        }
    }

    [IRecordAttributes(Label = "Flag")]
    public virtual int FlagAsint
    {
        get
        {
            return (int)Flag;
        }
        set
        {
            Flag = (NoteFlag)value;
        }
    }

    /// <summary>
    /// Returns the cached parent while ParentNoteId still equals the id it was found for. Otherwise
    /// it looks the id up again: after ParentNoteId changes from A to B, the note for A is dropped
    /// and B is fetched. The result is null when there is no Database and no valid cache, or when
    /// the lookup yields no NoteItem.
    /// </summary>
    public virtual NoteItem ParentNote
    {
        get
        {
            object poingParentNoteId = ParentNoteId;
            if (_parentNoteItem != null)
            {
                if ((poingParentNoteId != null) && (poingParentNoteId.Equals(_lastParentNoteId)))
                    return _parentNoteItem;
                else
                {
                    _parentNoteItem = null;
                    _lastParentNoteId = poingParentNoteId;
                }
            }

            PlannerDatabase pafwDatabase = Database;
            if (pafwDatabase != null)
            {
                _parentNoteItem = pafwDatabase.TableOf(DataSetBase.RecordType.NoteItemsTable)[poingParentNoteId] as NoteItem;
                _lastParentNoteId = poingParentNoteId;
            }

            return _parentNoteItem;
        }
    }

    /// <summary>
    /// Setting null clears the title and leaves the note expanded.
    /// </summary>
    [IRecordAttributes(Label = "Title")]
    public virtual NameLevelExpansion NameLevelExpansionCombo
    {
        get
        {
            return new NameLevelExpansion(this);
        }
        set
        {
            if (value != null)
            {
                Title = value.Name;
                Expanded = value.IsExpanded;
            }
            else
            {
                Title = string.Empty;
                Expanded = true;
            }
        }
    }

    /// <summary>
    /// Must stay equal to the value returned by RecordTypeCode.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 60;
        }
    }

    public static int RecordTypeCode()
    {
        return 60;
    }

    public virtual ITimeChartArea Collection
    {
        get
        {
            return (ITimeChartArea)ParentCollection;
        }
        set
        {
            ParentCollection = value;
        }
    }

    public virtual PlannerDatabase Database
    {
        get
        {
            return (PlannerDatabase)DatabaseBase;
        }
    }

    public override IRecordPrioritizer RecordPrioritizer
    {
        get
        {
            NotePrioritizer prioritizer = new NotePrioritizer();
            return prioritizer;
        }
    }

    public override string RecordTypeDisplayName
    {
        get
        {
            return StringDecoder.DecodeString("\u00145.?");
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            return NameLevelExpansionCombo.Name;
        }
    }

    #endregion

    #region Collections
    public virtual NoteChildCollection ChildNotes
    {
        get
        {
            if (_noteItems == null)
                _noteItems = CreateChildNotesCollection();

            return _noteItems;
        }
    }

    /// <summary>
    /// ChildNotes calls this factory once; a subclass can override it to supply its own collection.
    /// </summary>
    protected virtual NoteChildCollection CreateChildNotesCollection()
    {
        return new NoteChildCollection(this);
    }
    #endregion

    #region Local Class Definitions

    public class NoteDescriptor
    {
    }

    /// <summary>
    /// Child collection of one note. It lists the records whose decoded filter field equals the
    /// parent's RecordId and links added records by setting their ParentNoteId.
    /// </summary>
    public class NoteChildCollection : RecordCollectionBase
    {
        private PlannerDatabase atdatabase;
        private Note atparentRecord;

        public NoteChildCollection(Note aparentRecord)
        {
            // The database is captured once here and used by every GetTable call.
            this.atdatabase = aparentRecord.Database;
            this.atparentRecord = aparentRecord;
        }

        public override RecordSelectCriteria GetSelectCriteria()
        {
            RecordSelectCriteria acmdCriteria = new RecordSelectCriteria( true );

            acmdCriteria.AddFilter(
                StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"),
                RecordFilterOperator.Equal,
                this.atparentRecord.RecordId );

            return acmdCriteria;
        }

        public override IRecordTable GetTable( )
        {
            return this.atdatabase.TableOf(DataSetBase.RecordType.NoteItemsTable);
        }

        /// <summary>
        /// Points the child at the parent's NoteItemId and then invalidates the cache, so the next
        /// read reselects with the new link. The cast requires a NoteItem.
        /// </summary>
        protected override void AssociateRecord( GridRecord fvChildRecord )
        {
            NoteItem tempaloChildRecord = (NoteItem)fvChildRecord;

            tempaloChildRecord.ParentNoteId = this.atparentRecord.NoteItemId;

            InvalidateCache( );
        }
    }

    #endregion
}
