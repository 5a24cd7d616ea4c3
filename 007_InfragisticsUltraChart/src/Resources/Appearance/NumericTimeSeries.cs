#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Describes the Series Data for a Numeric Time series.
	/// </summary>
	public class NumericTimeSeries : SeriesBase
	{
		#region Constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public NumericTimeSeries() : this( null )
		{

		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="chartComponent">The Associated Chart Component.</param>
		public NumericTimeSeries( IChartComponent chartComponent ) :
			base( chartComponent )
		{
			// Both objects are required by the Points getter and InitializeData, which do not
			// check for null.
			this._Points = new Data.Series.NumericTimeDataPointCollection( chartComponent );
			this.Data = new Data.Series.NumericTimeSeriesDataAppearance( chartComponent );
		}

		#endregion // Constructors

		#region Private Members

		#region Points

		private Data.Series.NumericTimeDataPointCollection _Points;

		/// <summary>
		/// Describes the data points values for the series.
		/// <p class="body">Returns the collection of the <b>NumericTimeDataPoint</b> objects in the current series. When data is bound to a series, there is one <b>NumericTimeDataPoint</b> object for each data point in the chart. <b>NumericTimeDataPoint</b> objects can also be explicitly defined to set specific values for the chart up to the limits of the system resources.</p>
		/// </summary>
		[
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
			LocalizedDescription("SR_20053_34")
		]
		public Data.Series.NumericTimeDataPointCollection Points
		{
			get
			{
				return _Points;
			}
		}

		#endregion // Points

		#endregion //Private Members

		#region Methods
		
		#region ProvidePoints
		/// <summary>
		/// Gets the collection of data points for the series.
		/// </summary>
		/// <returns>An object that provides the data points.</returns>
		public override IProvideDataPoints ProvidePoints()
		{
			// Returns the live collection.
			return Points;
		}

		#endregion // ProvidePoints

		#region Clone
		/// <summary>
		/// Returns the NumericTimeSeries Object that is a clone of this object.
		/// </summary>
		/// <returns>NumericTimeSeries</returns>
		public NumericTimeSeries Clone()
		{
			NumericTimeSeries cloneObject = new NumericTimeSeries( this.ChartComponent );

			// The copy gets its own Data object with the same source and columns, so rebinding
			// either series leaves the other as it is.
			if (this.Data != null)
			{
				cloneObject.Data.DataSource = this.Data.DataSource;
				cloneObject.Data.TimeValueColumn = this.Data.TimeValueColumn;
				cloneObject.Data.ValueColumn = this.Data.ValueColumn;
				cloneObject.Data.LabelColumn = this.Data.LabelColumn;
			}
			else
				cloneObject.Data = null;
			cloneObject.Key = this.Key;
			cloneObject.Label = this.Label;
			cloneObject.Visible = this.Visible;
			cloneObject.SetPEs( this.PEs.Clone( ) );

			// Each point is cloned, so the point lists do not share objects.
			foreach (NumericTimeDataPoint numericTimeDataPoint in this.Points)
			{
				cloneObject.Points.Add(numericTimeDataPoint.Clone());
			}


			return cloneObject;
		}



		/// <summary>
		/// Returns the NumericTimeSeries Object that is a clone of this object.
		/// </summary>
		/// <returns>NumericTimeSeries</returns>
		protected override ISeries OnClone()
		{
			return this.Clone();
		}

		#endregion //Clone
		
		#region GetDataAppearance

		/// <summary>
		/// Returns the series data appearance window at design time.
		/// </summary>
		/// <returns>A <see cref="SeriesDataAppearance"/> object containing the data information.</returns>
		protected override Data.Series.SeriesDataAppearance GetDataAppearance()
		{
			return Data;
		}

		#endregion // GetDataAppearance

		#endregion // Methods

		#region Actual Properties

		#region Data
		
		private Data.Series.NumericTimeSeriesDataAppearance _Data;

		/// <summary>
		/// Data structure associated with the plotting
		/// <p class="body">Returns or sets the <b>NumericTimeSeriesDataAppearance</b> object through which data to binding is specified.<b><copyTempate key="Data"/></p>
		/// </summary>
		[
			Browsable(false), 
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		]
		public Data.Series.NumericTimeSeriesDataAppearance Data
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
		/// Initializes data points from data specified.
		/// </summary>
		protected override void InitializeData()
		{
			// The base class runs first. Bound points are then added to Points.
			base.InitializeData();

			// Requires a DataTable source and a value column. TimeValueColumn is not checked here.
			if (null != this.Data && null != this.Data.DataSource && null != this.Data.ValueColumn &&  this.Data.DataSource is System.Data.DataTable )
			{
				System.Data.DataTable dt = (System.Data.DataTable)this.Data.DataSource;

				// Worked out once per table. A label column name missing from the table is ignored
				// rather than throwing.
				bool useLabelColumn = (null != this.Data.LabelColumn && 
										dt.Columns.Contains( this.Data.LabelColumn ));

				// Deleted rows are skipped, as in NumericSeries, since reading a deleted row's
				// values throws.
				for (int r = 0; r < dt.Rows.Count; r++)
				{
					if (dt.Rows[r].RowState == System.Data.DataRowState.Deleted)
						continue;

					NumericTimeDataPoint dp = new NumericTimeDataPoint();

					object Value = dt.Rows[r][this.Data.ValueColumn];					

					string lbl;
					
					if ( useLabelColumn )
						lbl = dt.Rows[r][this.Data.LabelColumn].ToString( );
					else
						lbl = "";

					// The emptiness rule is the same as in NumericSeries: DBNull, null, or a
					// SqlTypes value whose IsNull is true.
					dp.Empty = Value is System.DBNull || Value == null || (Value is System.Data.SqlTypes.INullable && ((System.Data.SqlTypes.INullable)Value).IsNull);					
					
					dp.Label = lbl;					

					double d = 0;
					// A failed parse leaves 0. For example, "12.5" gives 12.5 in en-US, and an
					// empty string gives 0.
					Double.TryParse(Value.ToString(), System.Globalization.NumberStyles.Any, null, out d );

					dp.NumericValue = d;
					// DateTime values are used as they are. A null time marks the point empty.
					// Other values go through DateTime.Parse, which uses the current culture and
					// throws on text it cannot read.
					object timeValue = dt.Rows[r][this.Data.TimeValueColumn];
					if (timeValue is System.DateTime)
						dp.TimeValue = (System.DateTime)timeValue;
					else if (timeValue is System.DBNull || timeValue == null)
						dp.Empty = true;
					else
						dp.TimeValue = System.DateTime.Parse( timeValue.ToString() );
					dp.DataBound = true;					
					this.Points.Add(dp);
				}
			}
		}

		/// <summary>
		/// Binds the data information from the specified DataTable to associated properties of the object.
		/// </summary>
		/// <param name="dataTable">DataTable object from which information is to be read.</param>
		/// <param name="timeValueColumn">Column Name from which data for Data.TimeValueColumn is read.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		/// <param name="labelColumn">Column Name from which data for Data.LabelColumn is read.</param>
		public void DataBind(System.Data.DataTable dataTable
							,string timeValueColumn 
							,string valueColumn 
							,string labelColumn )
		{
			// Sets the table and all three columns, then rebuilds the points.
			this.Data.DataSource = dataTable;
			this.Data.TimeValueColumn = timeValueColumn;
			this.Data.ValueColumn = valueColumn;
			this.Data.LabelColumn = labelColumn;

			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataTable to associated properties of the object.
		/// </summary>
		/// <param name="dataTable">DataTable object from which information is to be read.</param>
		/// <param name="timeValueColumn">Column Name from which data for Data.TimeValueColumn is read.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		public void DataBind(System.Data.DataTable dataTable
			,string timeValueColumn 
			,string valueColumn )
		{
			// The label column keeps its previous value. It is used only if that name exists in
			// the new table.
			this.Data.DataSource = dataTable;
			this.Data.TimeValueColumn = timeValueColumn;
			this.Data.ValueColumn = valueColumn;

			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataSet to associated properties of the object.
		/// </summary>
		/// <param name="dataSet">A DataSet object from which index of the DataTable object is returned.</param>
		/// <param name="tableIndex">An integer value indication the index value of the DataTable object.</param>
		/// <param name="timeValueColumn">Column Name from which data for Data.TimeValueColumn is read.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		/// <param name="labelColumn">Column Name from which data for Data.LabelColumn is read.</param>
		public void DataBind(System.Data.DataSet dataSet
			,int tableIndex 
			,string timeValueColumn 
			,string valueColumn 
			,string labelColumn )
		{
			// A null dataSet throws NullReferenceException here, with no explicit argument check.
			// An out-of-range tableIndex also throws.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.TimeValueColumn = timeValueColumn;
			this.Data.ValueColumn = valueColumn;
			this.Data.LabelColumn = labelColumn;
			
			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataSet to associated properties of the object.
		/// </summary>
		/// <param name="dataSet">A DataSet object from which index of the DataTable object is returned.</param>
		/// <param name="tableIndex">An integer value indication the index value of the DataTable object.</param>
		/// <param name="timeValueColumn">Column Name from which data for Data.TimeValueColumn is read.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		public void DataBind(System.Data.DataSet dataSet
			,int tableIndex 
			,string timeValueColumn 
			,string valueColumn )
		{
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.TimeValueColumn = timeValueColumn;
			this.Data.ValueColumn = valueColumn;
			
			this.DataBind( );
		}

		#endregion // Data
		
		#endregion // Actual Properties
	}
}
