using System.Data.OleDb;
using Dalriza.Record;

public class CategoryCollection : CategoryCollectionBase
{
	public CategoryCollection(RecordDatabase database, RecordSelectCriteria select_criteria) : base(database, select_criteria)
	{}
}
