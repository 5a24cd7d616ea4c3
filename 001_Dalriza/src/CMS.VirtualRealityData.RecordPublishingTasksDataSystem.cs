using Dalriza.Record;
using Dalriza.Data.Device;
using Dalriza.Resource;
using Dalriza.Data;

/// <summary>
/// Adds no members of its own; all behaviour is inherited from TeamRoleFilter.
/// </summary>
public class FilteredRecordCollection : RecordCollectionBase
{

    public FilteredRecordCollection( PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria ) : base( database, criteria )
    {
    }
}
