/// <summary>
/// Only forwards both arguments; any null handling is left to the base.
/// </summary>
public class GoalResourceCollection : RecordCollectionBase {
    public GoalResourceCollection(AchieveDatabase Link, Dalriza.Record.RecordSelectCriteria SelectCriteria) : base(Link, SelectCriteria) {
    }
}
