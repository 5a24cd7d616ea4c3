using Dalriza.Record;
using System.Windows.Forms;
/// <summary>
/// Adds no members of its own; all behaviour comes from RecordCollectionBase.
/// </summary>
public class RecordCollection3 : RecordCollectionBase
{
	public RecordCollection3(PlannerDatabase plannerDatabase, Dalriza.Record.RecordSelectCriteria RecordSelectCriteria): base(plannerDatabase, RecordSelectCriteria)
	{
	}
}
