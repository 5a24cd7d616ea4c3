/// <summary>
/// Derives from RecordSelectionAlternateBase, not RecordSelectionBase3; adds no members of its own.
/// </summary>
public class HatchFillCollection : RecordSelectionAlternateBase {
    public HatchFillCollection(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
