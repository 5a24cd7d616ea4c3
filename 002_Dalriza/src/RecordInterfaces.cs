/// <summary>
/// Declares the record-data contracts. IRecordTable exposes a System.Data.DataTable with GridRecord
/// lookup, selection by RecordSelectCriteria, column lookup by field id and change events, and
/// belongs to an IRecordDatabase that lists tables by index or name. IRecordIndex answers criteria
/// queries and takes updated DataTables. The other interfaces filter visibility, describe search
/// options, prioritise records and evaluate filters.
/// </summary>
public interface IRecordTable
{
    string Name
    {
        get;
    }
    System.Guid TableId
    {
        get;
    }
    IRecordIndex GetMatchingIndex(Dalriza.Record.RecordSelectCriteria criteria);
    GridRecord GetBaseRecordWithId(object id);
    /// <summary>
    /// SelectBase returns an untyped ArrayList, while GetRecordCollection returns a
    /// RecordCollection for the same criteria type.
    /// </summary>
    System.Collections.ArrayList SelectBase(Dalriza.Record.RecordSelectCriteria criteria);
    RecordCollection GetRecordCollection(Dalriza.Record.RecordSelectCriteria criteria);
    void NotifyParentChanged(GridRecord record);
    /// <summary>
    /// keepId controls whether the imported record keeps its id.
    /// </summary>
    GridRecord ImportRecord(GridRecord record, bool keepId);
    event System.EventHandler ParentChildChanged;
    System.Data.DataTable Table
    {
        get;
    }
    IRecordDatabase Database
    {
        get;
    }
    long TableRevision
    {
        get;
    }
    int TableVersion
    {
        get;
    }
    int RecordType
    {
        get;
    }
    int Count
    {
        get;
    }
    event RecordChangedHandler RecordChanged;
    event RecordChangedHandler DetailRecordChanged;
    event RecordChangedHandler MasterRecordChanged;
    /// <summary>
    /// GetColumnIndex and GetDataColumn are both keyed by a field id, not a column name or ordinal.
    /// </summary>
    int GetColumnIndex(int fieldId);
    System.Data.DataColumn GetDataColumn(int fieldId);
    System.Data.DataColumn GetOrdinalColumn();
    /// <summary>
    /// Takes the DataTable as an argument instead of using the Table property.
    /// </summary>
    System.Data.DataRow FindRowByPrimaryKey(System.Data.DataTable table, object key);
    void EditCancelled(GridRecord record);
    bool DelayDataViewChangedEventHandling
    {
        get;
    }
    /// <summary>
    /// Sits beside DelayDataViewChangedEventHandling and takes the ListChangedEventArgs for a
    /// DataViewRecordList.
    /// </summary>
    void DelayedDataViewChangeNotification(DataViewRecordList recordList, System.ComponentModel.ListChangedEventArgs e);
    /// <summary>
    /// BeginAddingNewRecord and CompleteAddingNewRecord form a begin/complete pair.
    /// </summary>
    void BeginAddingNewRecord();
    void CompleteAddingNewRecord();
}

public interface IRecordIndex
{
    /// <summary>
    /// CanSelect lets a caller test an index before calling Select with the same criteria.
    /// </summary>
    bool CanSelect(Dalriza.Record.RecordSelectCriteria criteria);
    System.Collections.ICollection Select(Dalriza.Record.RecordSelectCriteria criteria);
    void UpdateDataTable(System.Data.DataTable table);
    void Rebuild();
    void EditCancelled(GridRecord record);
}

public interface IMasterSelector
{
    void SetSelectedMasterId(RecordKey masterId);
    /// <summary>
    /// Only this overload exposes the notify flag.
    /// </summary>
    void SetSelectedMasterId(RecordKey masterId, bool notify);
    void RestoreClientFocus();
}

public interface IRecordDatabase
{
    int TableCount
    {
        get;
    }
    IRecordTable GetTable(int index);
    IRecordTable GetTable(string name);
    void SetDirty();
    void ClearDirty();
    RecordStrategy Strategy
    {
        get;
    }
}

public interface IRecordVisibilityFilter
{
    bool IsRecordVisible(GridRecord record);
    bool ShowChildrenOfHiddenParents
    {
        get;
    }
}

public interface ISearchCriteria
{
    /// <summary>
    /// Takes five strings and three objects by position.
    /// </summary>
    void FindMatches(string text1, string text2, string text3, string text4, string text5, object data1, object data2, object data3);
    bool SearchQuickFields
    {
        get;
    }
    bool SearchTextFields
    {
        get;
    }
    bool SearchDateFields
    {
        get;
    }
    bool SearchNoteFields
    {
        get;
    }
    bool SearchCompleted
    {
        get;
    }
    bool SearchPast
    {
        get;
    }
    bool SearchSubrecords
    {
        get;
    }
    bool ContinueSearch
    {
        get;
    }
}

public interface IRecordGridNotifications
{
    bool HasRecordGridCellNotifications
    {
        get;
    }
    /// <summary>
    /// Returned as a short array, with the bool HasRecordGridCellNotifications beside it.
    /// </summary>
    short[] RecordGridCellNotifications
    {
        get;
    }
}

public interface IRecordPrioritizer
{
    bool IsCompleted(GridRecord record);
    bool AreRelated(GridRecord record, GridRecord otherRecord);
    bool IsRankPrioritized(GridRecord record);
    System.Collections.ArrayList GetRelatedRecords(GridRecord record, System.Collections.ArrayList records);
    bool EqualRankedPriority(GridRecord record, GridRecord otherRecord);
    /// <summary>
    /// The Shift and Set methods return an ExpansionBatch and take a notify flag.
    /// </summary>
    ExpansionBatch ShiftPriorityDown(GridRecord record, GridRecord stopRecord, int priority, bool notify);
    ExpansionBatch ShiftOrdinalDown(GridRecord record, GridRecord stopRecord, bool notify);
    int GetPriority(GridRecord record);
    int GetOrdinal(GridRecord record);
    int GetOrdinalIndex(GridRecord record);
    Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(GridRecord record, bool includeCompleted);
    /// <summary>
    /// SetPriority is overloaded with and without an ordinal.
    /// </summary>
    ExpansionBatch SetPriority(GridRecord record, int priority, int ordinal, bool notify);
    ExpansionBatch SetPriority(GridRecord record, int priority, bool notify);
    ExpansionBatch SetOrdinal(GridRecord record, int ordinal, bool notify);
}

public interface IRecordFilter
{
    bool EvaluateFilter(Dalriza.Record.RecordSelectFilter filter);
}

public delegate void RecordChangedHandler(object sender, RecordChangedArgs e);
