/*
 * Defines a record collection that passes its database and criteria unchanged to its base
 * constructor.
 */
using System.Data.SqlClient;
using Dalriza.Record;

public class RecordSelectQuery2 : RecordCollectionBase {
	public RecordSelectQuery2(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria) {
	}
}
