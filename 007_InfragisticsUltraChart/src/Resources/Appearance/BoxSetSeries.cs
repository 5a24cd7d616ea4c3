using System;
using Infragistics.UltraChart.Data.Series;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Web.UI;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Provides for the charting of <see cref="BoxSet"/>s.
    /// </summary>
    public class BoxSetSeries : SeriesBase
    {
        private BoxSetCollection _BoxSets;
        private BoxSetSeriesDataAppearance _Data;





        /// <summary>
        /// Provides a mapping hook from the derived this BoxSetSeries class to its base classes data appearance (see SeriesBase.DataAppearance and SeriesDataAppearance).
        /// Why?  The idea is that each derived series class (say BoxSetSeries) will need to define the underlying data columns that
        /// serve as the data source for the charting.  
        /// </summary>
        /// <remarks>Derived BoxSetSeries will use the <see cref="BoxSetSeries.Data"/> property to both satisfy base SeriesBase class functionality (this method)
        /// and provide a place where the data mappings can be specified.  Simply said, Data is the Data Applearance for this series and the mappings
        /// are a subset of the information that can be specified (along with other stuff like random data population on testing, etc.)</remarks>
        /// <returns></returns>
        protected override SeriesDataAppearance GetDataAppearance()
        {
            return this.Data;
        }

        /// <summary>
        /// Creates a new BoxSetSeries.
        /// </summary>
        public BoxSetSeries() : this(null) { }

        /// <summary>
        /// Creates a new BoxSetSeries.
        /// </summary>
        public BoxSetSeries(IChartComponent chartComponent) 
            : base(chartComponent)
        {
            // Both the data appearance and the box sets get the same chart component, which may be
            // null from the default constructor.
            _Data = new BoxSetSeriesDataAppearance(chartComponent);
            _BoxSets = new BoxSetCollection(chartComponent);    
        }
        
       
        /// <summary>
        /// Gets the BoxSets for this series.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public BoxSetCollection BoxSets
        {
            get
            {
                return _BoxSets;
            }
        }


        /// <summary>
        /// Creates a clone of this Series
        /// </summary>
        /// <returns>A cloned copy of this Series</returns>
        protected override ISeries OnClone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a clone of this Series
        /// </summary>
        /// <returns>A BoxSetSeries object</returns>
        public BoxSetSeries Clone()
        {
            BoxSetSeries copy = new BoxSetSeries(ChartComponent);
            // The copy gets its own Data object with the same source and columns, so rebinding
            // either series leaves the other as it is.
            if (this.Data != null)
            {
                copy.Data.DataSource = this.Data.DataSource;
                copy.Data.MinColumn = this.Data.MinColumn;
                copy.Data.MaxColumn = this.Data.MaxColumn;
                copy.Data.Q1Column = this.Data.Q1Column;
                copy.Data.Q2Column = this.Data.Q2Column;
                copy.Data.Q3Column = this.Data.Q3Column;
                copy.Data.LabelColumn = this.Data.LabelColumn;
            }
            else
                copy.Data = null;
            // Box sets are cloned point by point, so the copy's points are independent of the
            // original's.
            copy._BoxSets = this.BoxSets.Clone();
            copy.Key = this.Key;
            copy.Label = this.Label;
            copy.SetPEs(this.PEs.Clone());
            return copy;
        }

        /// <summary>
        /// Provides access to the collection of BoxSets of this series.
        /// </summary>
        /// <returns>A collection of BoxSets for this series.</returns>
        public override IProvideDataPoints ProvidePoints()
        {
            return BoxSets;
        }

        
        /// <summary>
        /// Provides access to this series' <see cref="BoxSetSeriesDataAppearance"/> object.
        /// </summary>
        [NotifyParentPropertyAttribute(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [BrowsableAttribute(false)]
        public BoxSetSeriesDataAppearance Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        /// <summary>
        /// Fills the data from the data source according to the specified data mappings.
        /// </summary>
        protected override void InitializeData()
        {
            base.InitializeData();

            // Only a DataTable source is loaded; any other kind of source adds no points here.
            if (Data != null && Data.DataSource != null && Data != null && Data.DataSource is DataTable)
            {
                DataTable dtbl = (DataTable)Data.DataSource;

                // Points are appended to BoxSets, which is not cleared here, so loading again adds
                // rows on top of existing points.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Deleted rows are skipped, as in NumericSeries, since reading their values throws.
                    if (dtbl.Rows[i].RowState == DataRowState.Deleted)
                        continue;

                    BoxSet point = new BoxSet();

                    // A column name that is null or missing from the table makes this row lookup
                    // throw.
                    object minColumn = dtbl.Rows[i][Data.MinColumn];
                    object maxColumn = dtbl.Rows[i][Data.MaxColumn];
                    object q1Column = dtbl.Rows[i][Data.Q1Column];
                    object q2Column = dtbl.Rows[i][Data.Q2Column];
                    object q3Column = dtbl.Rows[i][Data.Q3Column];
                    string labelColumn = "";
                    // Without a label column every point is given an empty label.
                    if (Data.LabelColumn != null) 
                    {
                        labelColumn = dtbl.Rows[i][Data.LabelColumn].ToString();
                    }
                    // Any missing quartile or extreme marks the point Empty, but it is still added
                    // with the values parsed below.
                    point.Empty = minColumn is System.DBNull || minColumn == null || maxColumn is System.DBNull || maxColumn == null ||
                                    q1Column is System.DBNull || q1Column == null || q2Column is System.DBNull || q2Column == null || q3Column is System.DBNull || q3Column == null;
                    point.Label = labelColumn;

                    double min = 0, max = 0, q1 = 0, q2 = 0, q3 = 0;
                    // A failed parse leaves the value at 0, so DBNull or text that is not a number
                    // becomes 0. A null provider uses the current culture.
                    Double.TryParse(minColumn.ToString(), System.Globalization.NumberStyles.Any, null, out min);
                    Double.TryParse(maxColumn.ToString(), System.Globalization.NumberStyles.Any, null, out max);
                    Double.TryParse(q1Column.ToString(), System.Globalization.NumberStyles.Any, null, out q1);
                    Double.TryParse(q2Column.ToString(), System.Globalization.NumberStyles.Any, null, out q2);
                    Double.TryParse(q3Column.ToString(), System.Globalization.NumberStyles.Any, null, out q3);
                    point.Min = min;
                    point.Max = max;
                    point.Q1 = q1;
                    point.Q2 = q2;
                    point.Q3 = q3;
                    // DataBound marks points that came from the data source rather than ones added
                    // by hand.
                    point.DataBound = true;
                    this.BoxSets.Add(point);
                }
            }
        }


        /// <summary>
        /// Data-binds this BoxSetSeries to the specified DataTable.
        /// </summary>
        /// <param name="dataTable">The DataTable to bind with.</param>
        /// <param name="minColumn">The column name that will serve as the underlying source of data for the minimum values.</param>
        /// <param name="maxColumn">The column name that will serve as the underlying source of data for the maximum values.</param>
        /// <param name="q1Column">The column name that will serve as the underlying source of data for the first quartiles.</param>
        /// <param name="q2Column">The column name that will serve as the underlying source of data for the medians.</param>
        /// <param name="q3Column">The column name that will serve as the underlying source of data for the third quartiles.</param>
        /// <param name="labelColumn">The column name that will serve as the underlying source of data for the labels.</param>
        public void DataBind(DataTable dataTable, string minColumn, string maxColumn, string q1Column, string q2Column, string q3Column,
            string labelColumn)
        {
            Data.DataSource = dataTable;
            Data.MinColumn = minColumn;
            Data.MaxColumn = maxColumn;
            Data.Q1Column = q1Column;
            Data.Q2Column = q2Column;
            Data.Q3Column = q3Column;
            Data.LabelColumn = labelColumn;
            // Column mappings are set before DataBind runs, because loading reads them from Data.
            DataBind();
        }

        /// <summary>
        /// Data-binds this BoxSetSeries to the specified DataTable.
        /// </summary>
        /// <param name="dataTable">The DataTable to bind with.</param>
        /// <param name="minColumn">The column name that will serve as the underlying source of data for the minimum values.</param>
        /// <param name="maxColumn">The column name that will serve as the underlying source of data for the maximum values.</param>
        /// <param name="q1Column">The column name that will serve as the underlying source of data for the first quartiles.</param>
        /// <param name="q2Column">The column name that will serve as the underlying source of data for the medians.</param>
        /// <param name="q3Column">The column name that will serve as the underlying source of data for the third quartiles.</param>
        public void DataBind(DataTable dataTable, string minColumn, string maxColumn, string q1Column, string q2Column, string q3Column)
        {
            // This overload leaves LabelColumn as it was, so an earlier mapping still applies.
            Data.DataSource = dataTable; 
            Data.MinColumn = minColumn;
            Data.MaxColumn = maxColumn;
            Data.Q1Column = q1Column;
            Data.Q2Column = q2Column;
            Data.Q3Column = q3Column;
            DataBind();
        }

        /// <summary>
        /// Data-binds this BoxSetSeries to the specified table inside the specified DataSet.
        /// </summary>
        /// <param name="dataSet">The DataSet to bind with.</param>
        /// <param name="tableIndex">The index of the table within the <see cref="DataSet"/>.</param>
        /// <param name="minColumn">The column name that will serve as the underlying source of data for the minimum values.</param>
        /// <param name="maxColumn">The column name that will serve as the underlying source of data for the maximum values.</param>
        /// <param name="q1Column">The column name that will serve as the underlying source of data for the first quartiles.</param>
        /// <param name="q2Column">The column name that will serve as the underlying source of data for the medians.</param>
        /// <param name="q3Column">The column name that will serve as the underlying source of data for the third quartiles.</param>
        /// <param name="labelColumn">The column name that will serve as the underlying source of data for the labels.</param>
        public void DataBind(DataSet dataSet, int tableIndex, string minColumn, string maxColumn, string q1Column, string q2Column, string q3Column
            , string labelColumn)
        {
            // The tableIndex must exist in dataSet.Tables, or the indexer throws before any
            // mapping is set.
            Data.DataSource = dataSet.Tables[tableIndex]; 
            Data.MinColumn = minColumn;
            Data.MaxColumn = maxColumn;
            Data.Q1Column = q1Column;
            Data.Q2Column = q2Column;
            Data.Q3Column = q3Column;
            Data.LabelColumn = labelColumn;
            DataBind();
        }

        /// <summary>
        /// Data-binds this BoxSetSeries to the specified table inside the specified DataSet.
        /// </summary>
        /// <param name="dataSet">The DataSet to bind with.</param>
        /// <param name="tableIndex">The index of the table in the <see cref="DataSet"/>.</param>
        /// <param name="minColumn">The column name that will serve as the underlying source of data for the minimum values.</param>
        /// <param name="maxColumn">The column name that will serve as the underlying source of data for the maximum values.</param>
        /// <param name="q1Column">The column name that will serve as the underlying source of data for the first quartiles.</param>
        /// <param name="q2Column">The column name that will serve as the underlying source of data for the medians.</param>
        /// <param name="q3Column">The column name that will serve as the underlying source of data for the third quartiles.</param>
        public void DataBind(DataSet dataSet, int tableIndex, string minColumn, string maxColumn, string q1Column, string q2Column, string q3Column)
        {
            // Like the DataTable overload without a label, this keeps any LabelColumn mapping
            // already set.
            Data.DataSource = dataSet.Tables[tableIndex];
            Data.MinColumn = minColumn;
            Data.MaxColumn = maxColumn;
            Data.Q1Column = q1Column;
            Data.Q2Column = q2Column;
            Data.Q3Column = q3Column;
            DataBind();
        }
    }
}
