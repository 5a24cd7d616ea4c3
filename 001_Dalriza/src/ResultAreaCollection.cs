using Dalriza.Record;

/// <summary>
/// Adds no members; both arguments pass unchanged to BatchRecordSelectorBase.
/// </summary>
public class ResultAreaCollection : RecordCollectionBase 
{
  /// <summary>
  /// Constructor
  /// </summary>
  public ResultAreaCollection(PlannerDatabase publisher, RecordSelectCriteria recordSelector) 
    : base( publisher, recordSelector) 
  {
  }
}
