using Dalriza.Record;

/// <summary>
/// The result areas of the data that meet the criteria (all with none).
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

  /// <summary>The result areas are the records of the result areas table.</summary>
  public override IRecordTable GetTable()
  {
    return database == null ? null : database.TableOf(DataSetBase.RecordType.ResultAreasTable);
  }
}
