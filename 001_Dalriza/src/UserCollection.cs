/// <summary>
/// Adds no members; all selection behaviour comes from RecordSelectionBase3.
/// </summary>
public class UserCollection : RecordSelectionBase3 {
    public UserCollection(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
