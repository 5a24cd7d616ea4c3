/*
 * Builds a record collection from a planner database and selection criteria, with all behavior
 * coming from the base class.
 */
using Dalriza.Record;

public class RecordSelectQuery : RecordCollectionBase
{
    public RecordSelectQuery(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) { }
    
}
