/*
 * A record collection that passes its database and selection criteria unchanged to
 * RecordCollectionBase and adds nothing else.
 */
using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;

//------------------------------------------------------------------------
public class RecordLookup:RecordCollectionBase
{
	public RecordLookup(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria) {}
}
