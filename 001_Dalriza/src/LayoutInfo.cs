/*
 * Passes a database and selection criteria unchanged to the base record collection, adding nothing
 * else.
 */
using Dalriza.Record;

public class LayoutInfo : RecordCollectionBase {
	public LayoutInfo(PlannerDatabase ch, RecordSelectCriteria sc) : base(ch,
		sc) {
	}
}
