/*
 * Typed result area collection that passes its database and select criteria straight to
 * ResultAreaCollectionBase.
 */
using System.Data.OleDb;
using Dalriza.Record;

public class ResultAreaCollection : ResultAreaCollectionBase
{
	public ResultAreaCollection(PlannerDatabase database, RecordSelectCriteria select_criteria) : base(database, select_criteria)
	{}
}
