/// <summary>
/// Adds nothing to RecordTable; db and rsc pass through unchanged.
/// </summary>
public class IRecordPrioritizer: RecordTable
{
    public IRecordPrioritizer(AchieveDatabase db, Dalriza.Record.RecordSelectCriteria rsc) : base(db, rsc)
    {

    }
}
/// <summary>
/// Likewise forwards both arguments unchanged to its base.
/// </summary>
public class DeletionCollectionBase: SecondaryRecordSelectorBase
{
    public DeletionCollectionBase(AchieveDatabase db, Dalriza.Record.RecordSelectCriteria rsc) : base(db, rsc)
    {

    }
}
