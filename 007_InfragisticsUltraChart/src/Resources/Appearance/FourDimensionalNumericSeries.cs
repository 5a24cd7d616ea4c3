#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Describes the Series Data for a four dimensional series.
	/// </summary>
	public class FourDimensionalNumericSeries : SeriesBase
	{
		#region Constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public FourDimensionalNumericSeries() : this( null )
		{

		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="chartComponent">The Associated Chart Component.</param>
		public FourDimensionalNumericSeries( IChartComponent chartComponent ) :
			base( chartComponent )
		{
			// Points and Data must be created here because the Points getter and InitializeData
			// use them without a null check.
			this._Points = new FourDimensionalNumericDataPointCollection( chartComponent );
			this.Data = new FourDimensionalNumericSeriesDataAppearance( chartComponent );
		}

		#endregion // Constructors

		#region Points

		private Data.Series.FourDimensionalNumericDataPointCollection _Points;

		/// <summary>
		/// Describes the data points values for the series.
		/// <p class="body">Represents the collection of the <b>FourDimensionalNumericDataPoint</b> objects in the current series. When data is bound to a series, there is one <b>FourDimensionalNumericDataPoint</b> object for each data point in the chart. <b>FourDimensionalNumericDataPoint</b> objects can also be explicitly defined to set specific values for the chart up to the limits of the system resources.</p>
		/// </summary>
		[
			LocalizedDescription("SR_20053_34"),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		]
		public Data.Series.FourDimensionalNumericDataPointCollection Points
		{
			get
			{
				return _Points;
			}
		}

		#endregion // Points

		#region Methods
		
		#region ProvidePoints
		
		/// <summary>
		/// Returns the collection of the data points.
		/// <p class="body">Returns the collection of the <b>FourDimensionalNumericDataPoint</b> objects in the current series .</p>
		/// </summary>
		/// <returns>A <see cref="Infragistics.UltraChart.Data.Series.FourDimensionalNumericDataPointCollection"/> that contains data points of the series.</returns>
		public override IProvideDataPoints ProvidePoints()
		{
			// Hands out the live collection, not a copy.
			return Points;
		}

		#endregion // ProvidePoints

		#region Clone
		/// <summary>
		/// Returns the FourDimensionalNumericSeries Object that is a clone of this object.
		/// </summary>
		/// <returns>FourDimensionalNumericSeries</returns>
		public FourDimensionalNumericSeries Clone()
		{
			// The clone gets fresh point and data objects from the constructor. Data is then
			// replaced below.
			FourDimensionalNumericSeries cloneObject = new FourDimensionalNumericSeries( this.ChartComponent );

			// The copy gets its own Data object with the same source and columns, so rebinding
			// either series leaves the other as it is.
			if (this.Data != null)
			{
				cloneObject.Data.DataSource = this.Data.DataSource;
				cloneObject.Data.ValueWColumn = this.Data.ValueWColumn;
				cloneObject.Data.ValueXColumn = this.Data.ValueXColumn;
				cloneObject.Data.ValueYColumn = this.Data.ValueYColumn;
				cloneObject.Data.ValueZColumn = this.Data.ValueZColumn;
				cloneObject.Data.LabelColumn = this.Data.LabelColumn;
			}
			else
				cloneObject.Data = null;
			cloneObject.Key = this.Key;
			cloneObject.Visible = this.Visible;
			// The paint elements are cloned, so editing the clone's appearance does not touch the
			// original.
			cloneObject.SetPEs( this.PEs.Clone( ) );

			// Each point is cloned, so the clone's points can be edited independently.
			foreach (FourDimensionalNumericDataPoint fourDimensionalNumericDataPoint in this.Points)
			{
				cloneObject.Points.Add(fourDimensionalNumericDataPoint.Clone());
			}

			cloneObject.Label = this.Label;

			return cloneObject;
		}



		/// <summary>
		/// Returns the FourDimensionalNumericSeries Object that is a clone of this object.
		/// </summary>
		/// <returns>FourDimensionalNumericSeries</returns>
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
			return this.Data;
		}

		#endregion // GetDataAppearance

		#endregion // Methods

		#region Actual Properties

		#region Data
		
		private FourDimensionalNumericSeriesDataAppearance _Data;

		/// <summary>
		/// Data structure associated with the plotting
		/// <p class="body">Returns or sets the <b>FourDimensionalNumericSeriesDataAppearance</b> object through which data to binding is specified.<b><copyTempate key="Data"/></p>
		/// </summary>
		[
			Browsable(false), 
			DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public FourDimensionalNumericSeriesDataAppearance Data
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
			// The base class runs first. Bound points are then appended to Points; this method
			// never clears them.
			base.InitializeData();

			// Reads only a DataTable. For any other source, or a null Data or DataSource, no
			// points are added.
			if (null != Data && null != Data.DataSource && Data.DataSource is System.Data.DataTable )
			{
				System.Data.DataTable dt = (System.Data.DataTable)Data.DataSource;
				
				// One point per row, in row order. An empty table adds no points. Deleted rows are
				// skipped, as in NumericSeries, since reading a deleted row's values throws.
				for (int r = 0; r < dt.Rows.Count; r++)
				{
					if (dt.Rows[r].RowState == System.Data.DataRowState.Deleted)
						continue;

					FourDimensionalNumericDataPoint dp = new FourDimensionalNumericDataPoint();

					// An empty or null W column name leaves W at 0. The X, Y and Z column names are not
					// checked against the table, so a missing or null name throws from the row indexer.
					object value = string.IsNullOrEmpty( this.Data.ValueWColumn ) ? (object)System.DBNull.Value : dt.Rows[ r ][ this.Data.ValueWColumn ];
					object objX = dt.Rows[ r ][ this.Data.ValueXColumn ];
					object objY = dt.Rows[ r ][ this.Data.ValueYColumn ];
					object objZ = dt.Rows[ r ][ this.Data.ValueZColumn ];

					string lbl = "";
					// Only a null label column is skipped. The empty string is passed to the
					// indexer like any other name.
					if (null != this.Data.LabelColumn)
						lbl = dt.Rows[ r ][ this.Data.LabelColumn ].ToString( );

					dp.Label = lbl;
					// Only X, Y and Z decide emptiness. A DBNull in the W column still gives a
					// non-empty point with W equal to 0.
					dp.Empty = ( objX is System.DBNull || objX == null ) ||
							( objY is System.DBNull || objY == null ) ||
							( objZ is System.DBNull || objZ == null );

					// These zeros are overwritten by TryParse, which sets its out value to 0
					// whenever parsing fails.
					double fValue    = 0;
					double fValueX	= 0;
					double fValueY	= 0;
					double fValueZ	= 0;

					// NumberStyles.Any with a null provider parses using the current culture. For
					// example, "1,234.5" gives 1234.5 in an en-US culture, and "n/a" gives 0.
					Double.TryParse( value.ToString(), System.Globalization.NumberStyles.Any, null, out fValue);
					Double.TryParse( objX.ToString(), System.Globalization.NumberStyles.Any, null, out fValueX);
					Double.TryParse( objY.ToString(), System.Globalization.NumberStyles.Any,null, out fValueY);
					Double.TryParse( objZ.ToString(), System.Globalization.NumberStyles.Any, null,out fValueZ);

					dp.ValueW = fValue;
					dp.ValueX = fValueX;
					dp.ValueY = fValueY;
					dp.ValueZ = fValueZ;
					// Marks the point as coming from the data source rather than being defined
					// explicitly.
					dp.DataBound = true;
                    
					this.Points.Add(dp);
				}
			}

		}

		/// <summary>
		/// Binds the data information from the specified DataTable to associated properties of the object.
		/// </summary>
		/// <param name="dataTable">DataTable object from which information is to be read.</param>
		/// <param name="valueXColumn">Column Name from which data for Data.ValueXColumn is read.</param>
		/// <param name="valueYColumn">Column Name from which data for Data.ValueYColumn is read.</param>
		/// <param name="valueZColumn">Column Name from which data for Data.ValueZColumn is read.</param>
		/// <param name="labelColumn">Column Name from which data for Data.LabelColumn is read.</param>
		public void DataBind(System.Data.DataTable dataTable
						,string valueXColumn
						,string valueYColumn
						,string valueZColumn
						,string labelColumn )
		{
			// The overloads only set the bindings and then call DataBind(). The columns that are
			// not passed keep their previous values.
			this.Data.DataSource = dataTable;
			this.Data.ValueXColumn = valueXColumn;
			this.Data.ValueYColumn = valueYColumn;
			this.Data.ValueZColumn = valueZColumn;
			this.Data.LabelColumn = labelColumn;

			// Called after every binding is set, so the rebuild sees the new table and columns
			// together.
			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataTable to associated properties of the object.
		/// </summary>
		/// <param name="dataTable">DataTable object from which information is to be read.</param>
		/// <param name="valueXColumn">Column Name from which data for Data.ValueXColumn is read.</param>
		/// <param name="valueYColumn">Column Name from which data for Data.ValueYColumn is read.</param>
		/// <param name="valueZColumn">Column Name from which data for Data.ValueZColumn is read.</param>
		public void DataBind(System.Data.DataTable dataTable
			,string valueXColumn
			,string valueYColumn
			,string valueZColumn )
		{
			// W is never set by these overloads. ValueWColumn keeps its earlier value, which is ""
			// by default.
			this.Data.DataSource = dataTable;
			this.Data.ValueXColumn = valueXColumn;
			this.Data.ValueYColumn = valueYColumn;
			this.Data.ValueZColumn = valueZColumn;

			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataSet to associated properties of the object.
		/// </summary>
		/// <param name="dataSet">A DataSet object from which index of the DataTable object is returned.</param>
		/// <param name="tableIndex">An integer value indication the index value of the DataTable object.</param>
		/// <param name="valueXColumn">Column Name from which data for Data.ValueXColumn is read.</param>
		/// <param name="valueYColumn">Column Name from which data for Data.ValueYColumn is read.</param>
		/// <param name="valueZColumn">Column Name from which data for Data.ValueZColumn is read.</param>
		/// <param name="labelColumn">Column Name from which data for Data.LabelColumn is read.</param>
		public void DataBind(System.Data.DataSet dataSet
			,int tableIndex
			,string valueXColumn
			,string valueYColumn
			,string valueZColumn
			,string labelColumn )
		{
			// A null dataSet throws NullReferenceException here. Tables[tableIndex] throws if the
			// index is out of range.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.ValueXColumn = valueXColumn;
			this.Data.ValueYColumn = valueYColumn;
			this.Data.ValueZColumn = valueZColumn;
			this.Data.LabelColumn = labelColumn;

			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataSet to associated properties of the object.
		/// </summary>
		/// <param name="dataSet">A DataSet object from which index of the DataTable object is returned.</param>
		/// <param name="tableIndex">An integer value indication the index value of the DataTable object.</param>
		/// <param name="valueXColumn">Column Name from which data for Data.ValueXColumn is read.</param>
		/// <param name="valueYColumn">Column Name from which data for Data.ValueYColumn is read.</param>
		/// <param name="valueZColumn">Column Name from which data for Data.ValueZColumn is read.</param>
		public void DataBind(System.Data.DataSet dataSet
			,int tableIndex
			,string valueXColumn
			,string valueYColumn
			,string valueZColumn )
		{
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.ValueXColumn = valueXColumn;
			this.Data.ValueYColumn = valueYColumn;
			this.Data.ValueZColumn = valueZColumn;

			this.DataBind( );
		}

		#endregion // Data
		
		#endregion // Actual Properties
	}
}
