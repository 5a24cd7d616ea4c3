/*
 * Record query type that adds no behavior of its own, passing database and criteria straight to
 * RecordQueryBase.
 */
using System.Windows.Forms;

using Dalriza.Record;

using Infragistics.Win.UltraWinGrid;

public class RecordCollection : RecordQueryBase
{
    /// <summary>
    /// Forwards both arguments unchanged; this constructor does no checks of its own.
    /// </summary>
    public RecordCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria)
    {
    }

    /// <summary>For lists that fill themselves (DataViewRecordList).</summary>
    protected RecordCollection()
    {
    }
}
