using Dalriza.Record;

public partial class TimeChart
{
    /// <summary>
    /// The areas of time that belong to a time chart.
    /// </summary>
    public class TimeChartAreaCollection : RecordCollectionBase
    {
        private TimeChart owner;

        public TimeChartAreaCollection( TimeChart timeChart )
            : base( timeChart.Database, null )
        {
            owner = timeChart;
        }

        /// <summary>
        /// Selects the areas whose TimeChartId is the chart's id.
        /// </summary>
        public override RecordSelectCriteria GetSelectCriteria()
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria( true );
            criteria.AddFilter( "TimeChartId", RecordFilterOperator.Equal, owner.RecordId );
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return database == null ? null : database.TableOf(DataSetBase.RecordType.TimeChartAreasTable);
        }
    }
}
