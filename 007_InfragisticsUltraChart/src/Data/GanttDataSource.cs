using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data
{
    /// <summary>
    /// GanttData class holds gantt chart data.
    /// </summary>
    public class GanttDataSource
    {
        /// <summary>
        /// Series
        /// </summary>
        public GanttSeriesCollection Series
        {
            get { return _series; }
            set { _series = value; }
        }
        /// <summary>
        /// Created up front so a new source always has a series collection; the setter can still
        /// replace it with null.
        /// </summary>
        GanttSeriesCollection _series = new GanttSeriesCollection();		

        /// <summary>
        /// Constructor
        /// </summary>
        public GanttDataSource()
        {			
        }
    }
}
