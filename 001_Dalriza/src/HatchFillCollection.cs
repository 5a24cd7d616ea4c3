/// <summary>
/// Holds records picked from a PlannerDatabase by criteria; the constructor simply forwards both to
/// RecordCollectionBase.
/// </summary>
public class HatchFillCollection : RecordCollectionBase {
    public HatchFillCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
