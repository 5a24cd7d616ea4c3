public class FileItemCollection : RecordCollectionBase {
    /// <summary>
    /// Database and criteria go to the base query unchanged and unchecked.
    /// </summary>
    public FileItemCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {}
}
