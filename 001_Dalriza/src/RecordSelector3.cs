/// <summary>
/// Adds nothing to its base, passing the database and select criteria unchanged to the base
/// constructor.
/// </summary>
public class RecordSelector3 : RecordCollectionBase {
    public RecordSelector3(PlannerDatabase on, Dalriza.Record.RecordSelectCriteria @or)
        : base(on, @or) {
    }
}
