/*
 * Typed category collection that passes its database and select criteria straight to
 * CategoryCollectionBase.
 */
using System.Data.OleDb;
using Dalriza.Record;

public class CategoryCollection : CategoryCollectionBase
{
	public CategoryCollection(PlannerDatabase database, RecordSelectCriteria select_criteria) : base(database, select_criteria)
	{}
}
