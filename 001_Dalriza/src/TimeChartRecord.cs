/*
 * Concrete time chart record that TimeChart's copy methods produce; its constructors pass straight
 * through to TimeChart, and the database and copy constructors also call InitLocal.
 */
using System.Data;

public partial class TimeChartRecord : TimeChart
{
    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public TimeChartRecord( PlannerDatabase database )
        : base( database )
    {
        InitLocal();
    }

    public TimeChartRecord( TimeChartRecord record )
        : base( record )
    {
        InitLocal();
    }

    public TimeChartRecord( DataRow row )
        : base( row )
    {
    }

    // ===========================================================
    // Other nested classes
    // ===========================================================

    public class TimeChartRecordMarker : TimeChart.TimeChartMarker
    {
    }
}
