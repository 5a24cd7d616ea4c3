/*
 * Ties a record collection to the metric tracking table, looking that table up through the base
 * class's Database member.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Record;

public class MetricHistory : RecordCollectionBase {
    /// <summary>
    /// Database and criteria go straight to the base constructor; this class adds no filtering of
    /// its own.
    /// </summary>
    public MetricHistory(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
    }

    /// <summary>The tracked entries of the metrics.</summary>
    public override IRecordTable GetTable() {
        return Database.TableOf(DataSetBase.RecordType.MetricTrackingTable);
    }
}
