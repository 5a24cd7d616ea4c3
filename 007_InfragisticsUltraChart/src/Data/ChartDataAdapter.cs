using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Data
{
    /// <summary>
    /// Summary description for ChartDataAdapter.
    /// </summary>
    public abstract class ChartDataAdapter : IChartData
    {
        #region Private members
        /// <summary>
        /// Sentinels: any real value replaces them. They are reset to 0 by calculateMinMax if no
        /// numeric cell exists.
        /// </summary>
        private double _dataMax = System.Double.MinValue;
        private double _dataMin = System.Double.MaxValue;
        /// <summary>
        /// True by default, so the range is stretched to include zero unless
        /// SetZeroAlignment(false) is called.
        /// </summary>
        private bool _zeroAligned = true;
        private bool _useRowLabel = false;
        private bool _staleMinMax = true;
        /// <summary>
        /// -1 means no column has been chosen for row labels; SetRowLabelsColumn only ever stores a
        /// valid index.
        /// </summary>
        private int _rowLabelsColumn = -1;

        private double[] _dataMaxColumn;
        private double[] _dataMinColumn;
        private double[] _dataMaxRow;
        private double[] _dataMinRow;

        #endregion //Private members

        #region Public methods

        /// <summary>
        /// Returns the number of data rows in <see cref="IChartData"/>. This value does not include a row of column headers,
        /// if one exists.
        /// </summary>
        public abstract int GetRowCount();

        /// <summary>
        /// Returns the number of data columns in <see cref="IChartData"/>. This value does not include a column of row headers,
        /// if one exists.
        /// </summary>
        public abstract int GetColumnCount();

        /// <summary>
        /// Returns the numeric value from <see cref="IChartData"/> at <paramref name="row"/> and <paramref name="column"/>.
        /// </summary>
        public abstract double GetValue(int row, int column);

        /// <summary>
        /// Returns the object value from <see cref="IChartData"/> at <paramref name="row"/> and <paramref name="column"/>.
        /// </summary>
        public abstract object GetObjectValue(int row, int column);

        /// <summary>
        /// Returns the string value from <see cref="IChartData"/> at <paramref name="row"/> and <paramref name="column"/>.
        /// </summary>
        public abstract string GetStringValue(int row, int column);

        /// <summary>
        /// Returns a value from <see cref="IChartData"/> of the label associated with <paramref name="row"/>.
        /// </summary>
        public abstract object GetRowLabel(int row);

        /// <summary>
        /// Returns a value from <see cref="IChartData"/> of the label associated with <paramref name="column"/>.
        /// </summary>
        public abstract object GetColumnLabel(int column);

        /// <summary>
        /// Returns true if <see cref="IChartData"/> column at <paramref name="column"/> contains numeric data.
        /// </summary>
        public abstract bool IsColumnNumeric(int column);

        /// <summary>
        /// Returns true if data point at <paramref name="row"/>, <paramref name="column"/> contains numeric data.
        /// </summary>
        public abstract bool IsColumnNumeric(int row, int column);

        /// <summary>
        /// Returns true if <see cref="IChartData"/> column at <paramref name="column"/> contains datetime data.
        /// </summary>
        public abstract bool IsColumnDateTime(int column);

        /// <summary>
        /// Returns true if <see cref="IChartData"/> column at <paramref name="column"/> contains string data.
        /// </summary>
        public abstract bool IsColumnString(int column);
        #endregion Public methods

        #region Protected properties


        /// <summary>
        /// Gets/sets the maximum value.
        /// </summary>
        protected virtual double dataMax
        {
            get
            {
                return _dataMax;
            }
            set
            {
                _dataMax = value;
            }
        }

        /// <summary>
        /// Gets/sets the minimum value.
        /// </summary>
        protected virtual double dataMin
        {
            get
            {
                return _dataMin;
            }
            set
            {
                _dataMin = value;
            }
        }

        /// <summary>
        /// Gets/sets whether as minimun value is automatically used as the zero value for each axis type.
        /// </summary>
        protected virtual bool zeroAligned
        {
            get
            {
                return _zeroAligned;
            }
            set
            {
                _zeroAligned = value;
            }
        }

        /// <summary>
        /// Gets/sets the maxumim value in each column
        /// </summary>
        protected virtual double[] dataMaxColumn
        {
            get
            {
                return _dataMaxColumn;
            }
            set
            {
                _dataMaxColumn = value;
            }
        }

        /// <summary>
        /// Gets/sets the mininum value in each column
        /// </summary>
        protected virtual double[] dataMinColumn
        {
            get
            {
                return _dataMinColumn;
            }
            set
            {
                _dataMinColumn = value;
            }
        }

        /// <summary>
        /// Gets/sets the maximum value in each row
        /// </summary>
        protected virtual double[] dataMaxRow
        {
            get
            {
                return _dataMaxRow;
            }
            set
            {
                _dataMaxRow = value;
            }
        }

        /// <summary>
        /// Gets/sets the minimum value in each row
        /// </summary>
        protected virtual double[] dataMinRow
        {
            get
            {
                return _dataMinRow;
            }
            set
            {
                _dataMinRow = value;
            }
        }

        /// <summary>
        /// Gets/sets whether the row label will be used.
        /// </summary>
        protected virtual bool useRowLabel
        {
            get
            {
                return _useRowLabel;
            }
            set
            {
                _useRowLabel = value;
            }
        }

        protected virtual int rowLabelsColumn
        {
            get
            {
                return _rowLabelsColumn;
            }
            set
            {
                _rowLabelsColumn = value;
            }
        }

        protected bool staleMinMax
        {
            get
            {
                return _staleMinMax;
            }
            set
            {
                _staleMinMax = value;
            }
        }
        #endregion //Protected properties

        #region CreateAdapter
        /// <summary>
        /// Abstract constructor.
        /// </summary>
        protected ChartDataAdapter()
        {
        }

        /// <summary>
        /// Factory method that creates an <see cref="IChartData"/> wrapper for the given object and may be invoked with additional information to use with a binding manager.
        /// </summary>
        public static IChartData CreateAdapter(object data, string dataMember, BindingManagerBase cm, string relationName)
        {
            // Stays null for arrays whose element type is not numeric, and for strings not ending
            // in ".xml", so callers must handle a null result.
            IChartData chartAdapter = null;

            // Branch order matters: DataSet with relation info must be tested before the plain
            // DataTable/DataSet branch, and IBindingList and object[] before the generic Array and
            // IList branches, because later tests also match those types.
            if (data is GanttDataSource)
            {
                chartAdapter = new GanttDataAdapter((GanttDataSource)data);
            }
            else if (data is string)
            {
                // The extension test is case sensitive and culture sensitive; only the first table
                // read from the file is charted.
                if (data != null && data is String && ((string)data).EndsWith(".xml"))
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml((string)data);
                    XMLToChartAdapter ttAdapter = new XMLToChartAdapter(ds.Tables[0]);
                    chartAdapter = ttAdapter;
                    ttAdapter.calculateMinMax();
                }
            }
            else if (data is DataSet && dataMember != null && cm != null && relationName != null)
            {
                // Charts the child rows of the binding manager's current row. With no children the
                // column layout falls back to the table named by dataMember, giving an empty table
                // with the right columns.
                DataRowView rowView = (DataRowView)cm.Current;
                DataRow dr = rowView.Row;
                DataRow[] childs = dr.GetChildRows(relationName);
                DataTable wholeTable = new DataTable();
                // Invariant culture keeps the copied table's comparisons and formatting
                // independent of the machine locale.
                wholeTable.Locale = System.Globalization.CultureInfo.InvariantCulture;

                DataTable childTable = childs.Length > 0 ? childs[0].Table : ((DataSet)data).Tables[dataMember];
                foreach (DataColumn datacolumn in childTable.Columns)
                {
                    DataColumn nuDataColumn = new DataColumn();
                    nuDataColumn.ColumnName = datacolumn.ColumnName;
                    nuDataColumn.DataType = datacolumn.DataType;
                    wholeTable.Columns.Add(nuDataColumn);
                }

                for (int i = 0; i < childs.Length; i++)
                {
                    wholeTable.Rows.Add(childs[i].ItemArray);
                }

                DataTableToChartAdapter ttAdapter = new DataTableToChartAdapter(wholeTable);
                chartAdapter = ttAdapter;
                ttAdapter.calculateMinMax();
            }
            else if (data.GetType().Name.IndexOf("UltraDataSource") > -1)
            {
                IBindingList bindingList = (IBindingList)((IListSource)data).GetList();
                ITypedList typedBindingList = (ITypedList)bindingList;

                PropertyDescriptorCollection collection = typedBindingList.GetItemProperties(null);
                PropertyDescriptor pd = collection[0];

                PropertyDescriptor[] pdArray = (PropertyDescriptor[])Array.CreateInstance(typeof(PropertyDescriptor), collection.Count);
                collection.CopyTo(pdArray, 0);

                // Passing the first property's descriptors asks the typed list for the child
                // band's properties, which become the table columns.
                collection = typedBindingList.GetItemProperties(pdArray);

                DataTable table = new DataTable();
                table.Locale = System.Globalization.CultureInfo.InvariantCulture;

                foreach (PropertyDescriptor property in collection)
                {
                    table.Columns.Add(property.Name, property.PropertyType);
                }

                IBindingList bindingListChild = (IBindingList)pd.GetValue(bindingList[0]);
                foreach (object childItem in bindingListChild)
                {
                    // Create a new row and assign cell values
                    DataRow row = table.NewRow();
                    foreach (PropertyDescriptor property in collection)
                    {
                        object cellValue = property.GetValue(childItem);
                        // Null cells become DBNull because DataRow does not accept null as a
                        // value.
                        if (cellValue == null)
                        {
                            row[property.Name] = DBNull.Value;
                        }
                        else
                        {
                            row[property.Name] = cellValue;
                        }
                    }
                    // Add row to the DataTable
                    table.Rows.Add(row);
                }

                DataTableToChartAdapter ttAdapter = new DataTableToChartAdapter(table);
                chartAdapter = ttAdapter;
                ttAdapter.calculateMinMax();
            }
            else if (data is System.Data.DataView)
            {
                DataViewToChartAdapter ttAdapter = new DataViewToChartAdapter((System.Data.DataView)data);
                chartAdapter = ttAdapter;
                ttAdapter.calculateMinMax();
            }
            else if (data is IBindingList)
            {
                // Binding lists go to the row-per-item adapter without precomputing extremes; they
                // are computed lazily on first query while staleMinMax is still true.
                chartAdapter = new IListToChartAdapter2((IList)data);
            }
            else if (data is System.Collections.CollectionBase)
            {
                CollectionToChartAdapter ttAdapter = new CollectionToChartAdapter((System.Collections.CollectionBase)data);
                chartAdapter = ttAdapter;
                ttAdapter.calculateMinMax();
            }
            else if (data is System.IO.StreamReader)
            {
                FileStreamToChartAdapter ttAdapter = new FileStreamToChartAdapter((System.IO.StreamReader)data);
                chartAdapter = ttAdapter;
                ttAdapter.calculateMinMax();
            }
            else if (data is DataTable || data is DataSet)
            {
                DataTable dt;

                if (data is DataSet)
                {
                    if (dataMember != null && dataMember.Length > 0)
                    {
                        dt = ((DataSet)data).Tables[dataMember];
                    }
                    else
                    {
                        dt = ((DataSet)data).Tables[0];
                    }
                }
                else
                {
                    dt = (DataTable)data;
                }

                DataTableToChartAdapter ttAdapter = new DataTableToChartAdapter(dt);
                chartAdapter = ttAdapter;
                ttAdapter.calculateMinMax();
            }
            else if (data is object[])
            {
                ChartDataAdapter ttAdapter;
                object[] result = (object[])data;
                // Only the first element decides the shape: if it is an array the data is treated
                // as jagged rows. An empty object[] goes to the list adapter.
                if (result.Length > 0 && result[0] is System.Array)
                {
                    ttAdapter = new ArrayToChartAdapter2((object[])data);
                }
                else
                {
                    ttAdapter = new IListToChartAdapter2(new System.Collections.ArrayList(result));
                }
                chartAdapter = ttAdapter;
                ttAdapter.calculateMinMax();
            }
            else if (data is System.Array)
            {
                Type typ;
                ArrayToChartAdapter ttAdapter = null;

                typ = ((System.Array)data).GetType().GetElementType();
                // Non-numeric element types leave chartAdapter null rather than throwing.
                if (Util.NumericTypes[typ].Equals(true))
                {
                    ttAdapter = new ArrayToChartAdapter((System.Array)data);
                }

                if (ttAdapter != null)
                {
                    chartAdapter = ttAdapter;
                    ttAdapter.calculateMinMax();
                }
            }
            else if (data is IList)
            {
                IList data1 = (IList)data;
                // Reference-type items are read as records by property; value-type items, or an
                // empty list, go to the plain list adapter.
                if (data1.Count > 0 && !data1[0].GetType().IsValueType)
                {
                    chartAdapter = new IListToChartAdapter2(data1);
                }
                else
                {
                    chartAdapter = new IListToChartAdapter(data1);
                }
            }
            else
            {
                throw new ArgumentException(DataConstString.DataExcpText);
            }
            return chartAdapter;
        }
        #endregion //CreateAdapter

        #region Protected methods

        /// <summary>
        /// Recalculates all min/max values based on whether the charts should treat a null value as zero
        /// for an axis color.
        /// </summary>
        /// <param name="zero"></param>
        public void SetZeroAlignment(bool zero)
        {
            // Recomputes only when the setting changes; calling with the current value does
            // nothing.
            if (zero != zeroAligned)
            {
                zeroAligned = zero;
                calculateMinMax();
            }
        }

        /// <summary>
        /// Calculates the minimum and maximum values that <see cref="ChartDataAdapter"/> returns.
        /// <para> Sets <see cref="dataMax"/> to the maximum value contained in <see cref="IChartData"/> .</para>
        /// <para> Sets <see cref="dataMin"/> to the minimum value contained in <see cref="IChartData"/> .</para>
        /// <para> Sets <see cref="dataMaxColumn"/> to each maximum value contained in each <see cref="IChartData"/>
        /// column respectively.</para>
        /// <para> Sets <see cref="dataMinColumn"/> to each minimum value contained in each <see cref="IChartData"/>
        /// column respectively.</para>
        /// <para> Sets <see cref="dataMaxRow"/> to each maximum value contained in each <see cref="IChartData"/>
        /// row respectively.</para>
        /// <para> Sets <see cref="dataMinRow"/> to each minimum value contained in each <see cref="IChartData"/>
        /// row respectively.</para>
        /// </summary>
        protected void calculateMinMax()
        {
            calculateMinMax(true);
        }

        /// <summary>
        /// Calculates the minimum and maximum values that <see cref="ChartDataAdapter"/> returns.
        /// <para> Sets <see cref="dataMax"/> to the maximum value contained in <see cref="IChartData"/> .</para>
        /// <para> Sets <see cref="dataMin"/> to the minimum value contained in <see cref="IChartData"/> .</para>
        /// <para> Sets <see cref="dataMaxColumn"/> to each maximum value contained in each <see cref="IChartData"/>
        /// column respectively.</para>
        /// <para> Sets <see cref="dataMinColumn"/> to each minimum value contained in each <see cref="IChartData"/>
        /// column respectively.</para>
        /// <para> Sets <see cref="dataMaxRow"/> to each maximum value contained in each <see cref="IChartData"/>
        /// row respectively.</para>
        /// <para> Sets <see cref="dataMinRow"/> to each minimum value contained in each <see cref="IChartData"/>
        /// row respectively.</para>
        /// </summary>
        protected void calculateMinMax(bool treatNullAsZero)
        {
            // Single pass over every cell updates six results at once: global, per-column and
            // per-row maxima and minima.
            int columns = GetColumnCount();
            int rows = GetRowCount();

            dataMax = double.MinValue;
            dataMin = double.MaxValue;

            dataMaxColumn = new double[columns];
            dataMinColumn = new double[columns];
            dataMaxRow = new double[rows];
            dataMinRow = new double[rows];

            for (int i = 0; i < rows; i++)
            {
                dataMaxRow[i] = double.MinValue;
                dataMinRow[i] = double.MaxValue;
            }

            double val3;
            for (int i = 0; i < columns; i++)
            {
                dataMaxColumn[i] = double.MinValue;
                dataMinColumn[i] = double.MaxValue;
                for (int j = 0; j < rows; j++)
                {
                    // Non-numeric cells are skipped entirely, so a column with none keeps its
                    // sentinels and is then altered by the zero alignment below.
                    if (IsColumnNumeric(j, i))
                    {
                        // With treatNullAsZero false, a null cell is excluded instead of
                        // contributing whatever GetValue returns for it.
                        if (!treatNullAsZero)
                        {
                            object val2 = GetObjectValue(j, i);
                            if (val2 == null)
                                continue;
                        }
						
                        val3 = GetValue(j, i);
						
                        if (val3 > dataMax)
                        {
                            dataMax = val3;
                        }
                        if (val3 < dataMin)
                        {
                            dataMin = val3;
                        }

                        if (val3 > dataMaxColumn[i])
                        {
                            dataMaxColumn[i] = val3;
                        }
                        if (val3 < dataMinColumn[i])
                        {
                            dataMinColumn[i] = val3;
                        }

                        if (val3 > dataMaxRow[j])
                        {
                            dataMaxRow[j] = val3;
                        }
                        if (val3 < dataMinRow[j])
                        {
                            dataMinRow[j] = val3;
                        }
                    }
                }
            }

            // No numeric cells at all gives a 0..0 range, which the step below widens to 0..1.
            if (dataMin == double.MaxValue || dataMax == double.MinValue)
            {
                dataMin = 0;
                dataMax = 0;
            }

            // When both bounds share a sign, the bound nearer zero is moved to zero. Example: 3..8
            // becomes 0..8, and -5..-2 becomes -5..0. A range already spanning zero is unchanged.
            if (zeroAligned == true)
            {
                if (dataMin < 0 && dataMax < 0)
                {
                    dataMax = 0;
                }
                else if (dataMin > 0 && dataMax > 0)
                {
                    dataMin = 0;
                }

                for (int i = 0; i < dataMinColumn.Length; i++)
                {
                    if (dataMinColumn[i] < 0 && dataMaxColumn[i] < 0)
                    {
                        dataMaxColumn[i] = 0;
                    }
                    else if (dataMinColumn[i] > 0 && dataMaxColumn[i] > 0)
                    {
                        dataMinColumn[i] = 0;
                    }
                }

                for (int i = 0; i < dataMinRow.Length; i++)
                {
                    if (dataMinRow[i] < 0 && dataMaxRow[i] < 0)
                    {
                        dataMaxRow[i] = 0;
                    }
                    else if (dataMinRow[i] > 0 && dataMaxRow[i] > 0)
                    {
                        dataMinRow[i] = 0;
                    }
                }


            }
            // A flat range such as 4..4 becomes 4..5, so later scaling never divides by zero. The
            // threshold is below the smallest subnormal step, so this fires only on an exact
            // match.
            if (Math.Abs(dataMax - dataMin) < 1e-323)
            {
                dataMax = dataMin + 1;
            }

            // Cleared last, so an exception midway leaves the cache marked stale and the next
            // query retries.
            staleMinMax = false;
        }
        #endregion Protected methods

        #region Public Methods

        /// <summary>
        /// Returns the maximum value contained in <see cref="IChartData"/>.
        /// </summary>
        /// <returns>A double containing the maximum value in <see cref="IChartData"/></returns>
        public virtual double GetDataMax()
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            return dataMax;
        }

        /// <summary>
        /// Returns the minimum value contained in <see cref="IChartData"/>.
        /// </summary>
        /// <returns>A double containing the minimum value in <see cref="IChartData"/></returns>
        public virtual double GetDataMin()
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            return dataMin;
        }

        /// <summary>
        /// Returns the maximum value from <see cref="IChartData"/> at <paramref name="column"/>.
        /// </summary>
        /// <param name="column">Index of data column to fetch value of</param>
        /// <returns>A double containing the maximum value of <see cref="IChartData"/> at <paramref name="column"/></returns>
        public double GetDataMaxColumn(int column)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }

            // Out-of-range indices return 0 instead of throwing, because the cached arrays are
            // sized to the counts seen at the last calculation.
            if (column < 0 || column >= GetColumnCount())
            {
                return 0;
            }
            return dataMaxColumn[column];
        }

        /// <summary>
        /// Returns the minimum value from <see cref="IChartData"/> at <paramref name="column"/>.
        /// </summary>
        /// <param name="column">Index of data column to fetch value of</param>
        /// <returns>A double containing the minimum value of <see cref="IChartData"/> at <paramref name="column"/></returns>
        public double GetDataMinColumn(int column)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }

            if (column < 0 || column >= GetColumnCount())
            {
                return 0;
            }
            return dataMinColumn[column];
        }

        /// <summary>
        /// Returns the maximum value from <see cref="IChartData"/> at <paramref name="row"/>.
        /// </summary>
        /// <param name="row">Index of data row to fetch value of</param>
        /// <returns>A double containing the maximum value of <see cref="IChartData"/> at <paramref name="row"/></returns>
        public double GetDataMaxRow(int row)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }

            if (row < 0 || row >= GetRowCount())
            {
                return 0;
            }
            return dataMaxRow[row];
        }

        /// <summary>
        /// Returns the minumum value from <see cref="IChartData"/> at <paramref name="row"/>.
        /// </summary>
        /// <param name="row">Index of data row to fetch value of</param>
        /// <returns>A double containing the minimum value of <see cref="IChartData"/> at <paramref name="row"/></returns>
        public double GetDataMinRow(int row)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }

            if (row < 0 || row >= GetRowCount())
            {
                return 0;
            }
            return dataMinRow[row];
        }

        /// <summary>
        /// <para>
        /// Sets the value of <see cref="rowLabelsColumn"/> to the value of <paramref name="column"/>.</para>
        /// <para>If <paramref name="column"/> is not valid in the context of <see cref="IChartData"/> the value
        /// of <see cref="rowLabelsColumn"/> will be unaltered.</para>
        /// </summary>
        /// <param name="column"></param>
        public void SetRowLabelsColumn(int column)
        {
            // Invalid indices are ignored silently, keeping the previous value, -1 if never set.
            if (column >= 0 && column < this.GetColumnCount())
            {
                rowLabelsColumn = column;
            }
        }

        /// <summary>
        /// Returns the value of <see cref="rowLabelsColumn"/>. If <see cref="IChartData"/> is used in the context of a chart
        /// it will be the column whose value is to be used as the row label for the chart series.
        /// </summary>
        /// <returns>The value of <see cref="rowLabelsColumn"/>.</returns>
        public int GetRowLabelsColumn()
        {
            return rowLabelsColumn;
        }

        /// <summary>
        /// <para>
        /// Sets the value of <see cref="useRowLabel"/> to the value of <paramref name="use"/>.</para>
        /// </summary>
        /// <param name="use"></param>
        public void SetUseRowLabels(bool use)
        {
            useRowLabel = use;
        }

        /// <summary>
        /// Returns the value of <see cref="useRowLabel"/>. If <see cref="IChartData"/> is used in the context of a chart
        /// it indicates whether or not to use a value from <see cref="IChartData"/> for the data labels for a given
        /// chart series, or what label is assigned by default(null).
        /// </summary>
        /// <returns>The value of <see cref="useRowLabel"/>.</returns>
        public bool GetUseRowLabels()
        {
            return useRowLabel;
        }

        /// <summary>
        /// Creates a string that represents the <see cref="IChartData"/> object.
        /// </summary>
        /// <returns>A string that represents the <see cref="IChartData"/> object.</returns>
        public override String ToString()
        {
            // Debug dump of everything the adapter reports. It reads every cell several times and
            // may trigger a min/max recalculation.
            String nl = "\n";

            // Used for numeric values
            double dmax;
            double dmin;

            // Used for object values
            object o;

            // Convenience
            int rows = GetRowCount();
            int cols = GetColumnCount();

            // Build the string
            System.Text.StringBuilder buf = new System.Text.StringBuilder();

            int r, c;

            buf.Append("int    GetRowCount()        =" + GetRowCount());
            buf.Append(nl + "int    GetColumnCount()     =" + GetColumnCount());
            buf.Append(nl + "double GetDataMax()         =" + GetDataMax());
            buf.Append(nl + "double GetDataMin()         =" + GetDataMin());
            buf.Append(nl + "int    GetRowLabelsColumn() =" + GetRowLabelsColumn());
            buf.Append(nl + "bool   GetUseRowLabels()    =" + GetUseRowLabels());

            buf.Append("\ndouble GetValue      ={");
            for (r = 0; r < rows; r++)
            {
                buf.Append("{");
                for (c = 0; c < cols; c++)
                {
                    buf.Append("" + GetValue(r, c) + ",");
                }
                buf.Append("}, ");
            }
            buf.Append("}\n");

            buf.Append("object GetObjectValue={");
            for (r = 0; r < rows; r++)
            {
                buf.Append("{");
                for (c = 0; c < cols; c++)
                {
                    o = GetObjectValue(r, c);
                    if (o == null)
                    {
                        buf.Append("null");
                    }
                    else
                    {
                        buf.Append(o.ToString());
                    }
                    buf.Append(",");
                }
                buf.Append("}, ");
            }
            buf.Append("}\n");

            buf.Append("string GetStringValue={");
            for (r = 0; r < rows; r++)
            {
                buf.Append("{");
                for (c = 0; c < cols; c++)
                {
                    o = GetStringValue(r, c);
                    if (o == null)
                    {
                        buf.Append("null");
                    }
                    else
                    {
                        buf.Append(o.ToString());
                    }
                    buf.Append(",");
                }
                buf.Append("}, ");
            }
            buf.Append("}\n");

            buf.Append("object GetRowLabel   ={");
            for (r = 0; r < rows; r++)
            {
                o = GetRowLabel(r);
                if (o == null)
                {
                    buf.Append("null");
                }
                else
                {
                    buf.Append(o.ToString());
                }
                buf.Append(",");
            }
            buf.Append("}\n");

            buf.Append("object GetColumnLabel={");
            for (c = 0; c < cols; c++)
            {
                o = GetColumnLabel(c);
                if (o == null)
                {
                    buf.Append("null");
                }
                else
                {
                    buf.Append(o.ToString());
                }
                buf.Append(",");
            }
            buf.Append("}\n");

            buf.Append("double Col {min, max}={");
            for (c = 0; c < cols; c++)
            {
                dmax = GetDataMaxColumn(c);
                dmin = GetDataMinColumn(c);
                buf.Append("{" + dmin + ", " + dmax + "}, ");
            }
            buf.Append("}\n");

            buf.Append("double Row {min, max}={");
            for (r = 0; r < rows; r++)
            {
                dmax = GetDataMaxRow(r);
                dmin = GetDataMinRow(r);
                buf.Append("{" + dmin + ", " + dmax + "}, ");
            }
            buf.Append("}\n");

            buf.Append("bool IsColumnNumeric={");
            for (c = 0; c < cols; c++)
            {
                buf.Append(IsColumnNumeric(c));
                buf.Append(", ");
            }
            buf.Append("}\n");

            buf.Append("bool IsColumnDateTime={");
            for (c = 0; c < cols; c++)
            {
                buf.Append(IsColumnDateTime(c));
                buf.Append(", ");
            }
            buf.Append("}\n");

            buf.Append("bool IsColumnString={");
            for (c = 0; c < cols; c++)
            {
                buf.Append(IsColumnString(c));
                buf.Append(", ");
            }
            buf.Append("}\n");

            return buf.ToString();
        }
        #endregion // Public methods        

        #region Internal methods

        /// <summary>
        /// Public entry for recomputing with an explicit null policy, where the lazy path always
        /// treats nulls as zero.
        /// </summary>
        public void ReCalculateMinMax(bool treatNullAsZero)
        {
            calculateMinMax(treatNullAsZero);
        }

        #endregion Internal methods
    }
}
