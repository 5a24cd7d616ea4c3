/*
 * Adds nothing to RecordCollectionBase; the constructor only passes its database and selection
 * criteria to the base.
 */
using System.Windows.Forms;

using Dalriza.Record;

public class CategoryCollection : RecordCollectionBase 
{
  /// <summary>
  /// Constructor
  /// </summary>
  public CategoryCollection(PlannerDatabase transmitMgr, RecordSelectCriteria recordSelector) 
    : base(transmitMgr, recordSelector) 
  {
  }
}
