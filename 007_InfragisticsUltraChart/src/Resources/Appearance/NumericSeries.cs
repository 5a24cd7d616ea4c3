#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Describes the Series Data for a numeric series.
	/// </summary>
	public class NumericSeries : SeriesBase
	{


		#region Constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public NumericSeries() : this( null )
		{

		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="chartComponent">The Associated Chart Component.</param>
		public NumericSeries( IChartComponent chartComponent ) :
			base( chartComponent )
		{
			// Created eagerly because Points and InitializeData dereference them without checks.
			this._Points = new NumericDataPointCollection( chartComponent );
			this.Data = new NumericSeriesDataAppearance( chartComponent );
		}

		#endregion // Constructors

		#region Private Members

		#region Points

		private Data.Series.NumericDataPointCollection _Points;

		/// <summary>
		/// Describes the data points values for the series.
		/// <p class="body">Returns the collection of the <b>NumericDataPoint</b> objects in the current series. When data is bound to a series, there is one <b>NumericDataPoint</b> object for each data point in the chart. <b>NumericDataPoint</b> objects can also be explicitly defined to set specific values.</p>
		/// </summary>
		[
			LocalizedDescription("SR_20053_34"),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		]
		public Data.Series.NumericDataPointCollection Points
		{
			get
			{
				return _Points;
			}
		}

		#endregion // Points

		#endregion //Private Members

		#region Actual Properties

		#region Data
		
		private NumericSeriesDataAppearance _Data;

		/// <summary>
		/// Data structure associated with the plotting
		/// <p class="body">Returns or sets the <b>NumericSeriesDataAppearance</b> object through which data to binding is specified.<b><copyTempate key="Data"/></p>
		/// </summary>
		[
			Browsable(false), 
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
			NotifyParentProperty( true )
		]
		public NumericSeriesDataAppearance Data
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

		#endregion // Data

		#endregion // Actual Properties

		#region Methods
		
		#region ProvidePoints
		/// <summary>
		/// Gets the data points for the series.
		/// </summary>
		/// <returns><see cref="Infragistics.UltraChart.Data.Series.NumericDataPoint"/></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override IProvideDataPoints ProvidePoints()
		{
			// Returns the live collection.
			return Points;
		}

		#endregion // ProvidePoints

		#region Clone
		/// <summary>
		/// Returns the NumericSeries Object that is a clone of this object.
		/// </summary>
		/// <returns>NumericSeries</returns>
		public NumericSeries Clone()
		{
			// The new series starts with its own collections, which the assignments below partly
			// replace.
			NumericSeries cloneObject = new NumericSeries( this.ChartComponent );

			// The copy gets its own Data object with the same source and columns, so rebinding
			// either series leaves the other as it is.
			if (this.Data != null)
			{
				cloneObject.Data.DataSource = this.Data.DataSource;
				cloneObject.Data.ValueColumn = this.Data.ValueColumn;
				cloneObject.Data.LabelColumn = this.Data.LabelColumn;
			}
			else
				cloneObject.Data = null;
			cloneObject.Key = this.Key;
			cloneObject.Label = this.Label;
			cloneObject.Visible = this.Visible;
			cloneObject.SetPEs( this.PEs.Clone( ) );

			// Points are cloned one by one, so the two point lists are independent.
			foreach (NumericDataPoint numericDataPoint in this.Points)
			{
				cloneObject.Points.Add(numericDataPoint.Clone());
			}


			return cloneObject;
		}



		/// <summary>
		/// Returns the NumericSeries Object that is a clone of this object.
		/// </summary>
		/// <returns>NumericSeries</returns>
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

		#region InitializeData
		/// <summary>
		/// Initializes data points from data specified.
		/// </summary>
		protected override void InitializeData()
		{
			// Base initialization runs first. Bound points are appended after any points already
			// present.
			base.InitializeData();

			// A null ValueColumn or a source that is not a DataTable adds no points.
			if (null != this.Data && null != this.Data.DataSource && null != this.Data.ValueColumn &&  this.Data.DataSource is System.Data.DataTable )
			{
				System.Data.DataTable dt = (System.Data.DataTable)this.Data.DataSource;

				for (int r = 0; r < dt.Rows.Count; r++)
				{
					NumericDataPoint dp = new NumericDataPoint();

					// Deleted rows are skipped so their values are not read.
					if (dt.Rows[r].RowState == System.Data.DataRowState.Deleted)
						continue;

					// The value column must exist in the table. A missing name throws
					// ArgumentException from the row indexer.
					object Value = dt.Rows[r][this.Data.ValueColumn];
					
					string lbl = "";
					// The label column is not checked with Columns.Contains. A name absent from
					// the table throws.
					if (null != this.Data.LabelColumn)
						lbl = dt.Rows[r][this.Data.LabelColumn].ToString( );

					// A value counts as empty when it is DBNull, null, or a SqlTypes value whose
					// IsNull is true, such as SqlDouble.Null.
					dp.Empty = Value is System.DBNull || Value == null || (Value is System.Data.SqlTypes.INullable && ((System.Data.SqlTypes.INullable)Value).IsNull);
					dp.Label = lbl;

					// TryParse sets d to 0 on failure, so an empty point carries the value 0.
					double d = 0;
					// Uses the current culture. For example, "3.5" gives 3.5 in en-US, but 35 in a
					// culture that uses the comma as the decimal separator and the period as the
					// group separator.
					Double.TryParse( Value.ToString(), System.Globalization.NumberStyles.Any, null, out d );

					dp.Value = d;
					// Marks the point as produced by binding rather than defined explicitly.
					dp.DataBound = true;
					this.Points.Add(dp);
				}
			}
		}

		#endregion // InitializeData

		#region DataBind
		/// <summary>
		/// Binds the data information from the specified DataTable to associated properties of the object.
		/// </summary>
		/// <param name="dataTable">DataTable object from which information is to be read.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		/// <param name="labelColumn">Column Name from which data for Data.LabelColumn is read.</param>
		public void DataBind (System.Data.DataTable dataTable, string valueColumn, string labelColumn)
		{
			// The binding is set first, and then DataBind() rebuilds from it. The label column
			// keeps its old value in overloads that omit it.
			this.Data.DataSource = dataTable;
			this.Data.ValueColumn = valueColumn;
			this.Data.LabelColumn = labelColumn;

			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataTable to associated properties of the object.
		/// </summary>
		/// <param name="dataTable">DataTable object from which information is to be read.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		public void DataBind (System.Data.DataTable dataTable, string valueColumn)
		{
			this.Data.DataSource = dataTable;
			this.Data.ValueColumn = valueColumn;

			this.DataBind( );
		}
		
		/// <summary>
		/// Binds the data information from the specified DataSet to associated properties of the object.
		/// </summary>
		/// <param name="dataSet">A DataSet object from which index of the DataTable object is returned.</param>
		/// <param name="tableIndex">An integer value indication the index value of the DataTable object.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		/// <param name="labelColumn">Column Name from which data for Data.LabelColumn is read.</param>
		public void DataBind (System.Data.DataSet dataSet, int tableIndex, string valueColumn, string labelColumn)
		{
			// Checked explicitly so a null dataSet raises ArgumentNullException rather than
			// NullReferenceException.
			if (null == dataSet)
				throw new System.ArgumentNullException( "dataSet" );

			// Tables[tableIndex] throws if tableIndex is outside the table collection.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.ValueColumn = valueColumn;
			this.Data.LabelColumn = labelColumn;
			
			this.DataBind( );
		}

		/// <summary>
		/// Binds the data information from the specified DataSet to associated properties of the object.
		/// </summary>
		/// <param name="dataSet">A DataSet object from which index of the DataTable object is returned.</param>
		/// <param name="tableIndex">An integer value indication the index value of the DataTable object.</param>
		/// <param name="valueColumn">Column Name from which data for Data.ValueColumn is read.</param>
		public void DataBind (System.Data.DataSet dataSet, int tableIndex, string valueColumn)
		{
			if (null == dataSet)
				throw new System.ArgumentNullException( "dataSet" );

			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.ValueColumn = valueColumn;
			
			this.DataBind( );
		}

		#endregion // DataBind

		#endregion // Methods
	}
}
