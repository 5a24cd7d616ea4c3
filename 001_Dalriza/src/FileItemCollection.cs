/// <summary>
/// Record collection over the database's file-items table, filtered by the given selection
/// criteria.
/// </summary>
public class FileItemCollection : RecordCollectionBase {
    public FileItemCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {}

    public override IRecordTable GetTable() {
        // Yields null rather than throwing when no database is set.
        return database != null ? database.TableOf(DataSetBase.RecordType.FileItemsTable) : null;
    }
}
