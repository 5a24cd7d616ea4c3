/*
 * Models one candlestick series: a collection of CandleDataPoint items plus a
 * CandleSeriesDataAppearance that names the table and columns the points are read from. The
 * DataBind overloads write the source and column names into Data and then call the inherited
 * DataBind. InitializeData runs the base step and then reads a DataTable source row by row into
 * Points. The Get helpers scan Points for the date range and for the price and volume extremes,
 * and Clone copies the settings, PEs and points into a separate series.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using System.Drawing.Design;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class CandleSeries : SeriesBase
	{
		#region Ctor
		public CandleSeries() : this(null)
		{}

		public CandleSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			// The points and the data settings both receive the same chart component as the
			// series.
			this._Points = new CandleDataPointCollection(chartComponent);
			this._Data = new CandleSeriesDataAppearance(chartComponent);
		}
		#endregion Ctor

        #region Data Point Properties - Points, ProvidePoints, Clone 

		#region Points
		/// <summary>
		/// Set in the constructor and replaced only on the copy made by Clone.
		/// </summary>
		private CandleDataPointCollection _Points;

		[LocalizedDescription("SR_20053_34")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CandleDataPointCollection Points { get { return this._Points; } }

		#endregion Points 

		#region ProvidePoints
        /// <summary>
        /// Hands the point collection to callers that read points through IProvideDataPoints.
        /// </summary>
        public override IProvideDataPoints ProvidePoints()
        {
            return this.Points;
        }
		#endregion ProvidePoints 

		#region Clone
        public CandleSeries Clone()
        {
            // The copy gets its own Data appearance object with the same columns and source, so
            // a later change to one series does not show in the other. The points and PEs are cloned.
            CandleSeries re = new CandleSeries(this.ChartComponent);
            if (this.Data != null)
            {
                re.Data.DataSource = this.Data.DataSource;
                re.Data.CloseColumn = this.Data.CloseColumn;
                re.Data.DateColumn = this.Data.DateColumn;
                re.Data.HighColumn = this.Data.HighColumn;
                re.Data.LowColumn = this.Data.LowColumn;
                re.Data.OpenColumn = this.Data.OpenColumn;
                re.Data.VolumeColumn = this.Data.VolumeColumn;
                re.Data.LabelColumn = this.Data.LabelColumn;
            }
            else
            {
                // When the original has no Data settings, the copy drops the object its
                // constructor made, so both series match.
                re.Data = null;
            }
            re.Key = this.Key;
            re.Label = this.Label;
            re.Visible = this.Visible;
            re.SetPEs(PEs.Clone());

			// Replaces the empty collection built by the constructor with a point-by-point copy.
			re._Points = this.Points.Clone();
			return re;
        }

        protected override ISeries OnClone()
        {
            return this.Clone();
        }
		#endregion

		#endregion Data Point Properties - Points, ProvidePoints, Clone 

        #region Data Properties - DataAppearance & GetDataAppearance
		private CandleSeriesDataAppearance _Data;

		/// <summary>Definition for the specific data descriptions and settings.</summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CandleSeriesDataAppearance Data 
		{
			get{return this._Data;}
			set{this._Data=value;}
		}
		/// <summary>
		/// Gives the base class the candle-specific Data settings; it returns null when Data has
		/// been set to null.
		/// </summary>
		protected override SeriesDataAppearance GetDataAppearance()
		{
			return this.Data;
		}
        #endregion Data Properties - DataAppearance & GetDataAppearance

		#region InitializeData
		protected override void InitializeData() 
		{
			// The base step runs first, and then points from the table are appended to Points.
			base.InitializeData();

			// Only a DataTable source is read here; the DataSet overloads of DataBind store the
			// chosen table, so this check passes for them too.
			if (Data != null && Data.DataSource != null && Data.DataSource is System.Data.DataTable)
			{
				System.Data.DataTable table = (System.Data.DataTable)Data.DataSource;
				for(int i=0 ; i<table.Rows.Count; i++)
				{
					// Deleted rows are skipped, as in NumericSeries, since reading their values throws.
					if (table.Rows[i].RowState == System.Data.DataRowState.Deleted)
						continue;

					CandleDataPoint point = new CandleDataPoint();
					// DateTime values are used as they are. Other values go through DateTime.Parse,
					// which uses the current culture and throws on a null or unreadable date, which
					// stops the load partway through.
					object date = table.Rows[i][Data.DateColumn];
					point.Date = date is DateTime ? (DateTime)date : DateTime.Parse(date.ToString());
					double open = 0;
					double low = 0;
					double high = 0;
					double close = 0;
					double volume = 0;
					// TryParse gives 0 when a value cannot be read, so a DBNull cell, whose text
					// is empty, or text such as n/a becomes 0 instead of stopping the load.
					// NumberStyles.Any with a null provider follows the current culture, so
					// 1,234.5 reads as 1234.5 where the comma groups digits. A column name that is
					// not in the table still throws from the row indexer.
					Double.TryParse(table.Rows[i][Data.OpenColumn].ToString(),System.Globalization.NumberStyles.Any,null, out open);
					Double.TryParse(table.Rows[i][Data.LowColumn].ToString(),System.Globalization.NumberStyles.Any,null, out low);
					Double.TryParse(table.Rows[i][Data.HighColumn].ToString(),System.Globalization.NumberStyles.Any,null, out high);
					Double.TryParse(table.Rows[i][Data.CloseColumn].ToString(),System.Globalization.NumberStyles.Any,null, out close);
					Double.TryParse(table.Rows[i][Data.VolumeColumn].ToString(),System.Globalization.NumberStyles.Any,null, out volume);
					point.Open = open;
					point.Low = low;
					point.High = high;
					point.Close = close;
					point.Volume = volume;
					point.DataBound = true;
					Points.Add(point);
				}
			}
		}
		#endregion InitializeData

		#region DataPoint Helper : GetStartDate, GetEndDate, GetDataMaxMinOpenLowHighClose, GetDataMaxMinVolume
		/// <summary>
		/// Starts from DateTime.MaxValue and keeps the earliest date, so an empty series returns
		/// MaxValue; the foreach casts each item to CandleDataPoint.
		/// </summary>
		public DateTime GetStartDate()
		{
			DateTime dtMin = DateTime.MaxValue;
			foreach(CandleDataPoint point in Points)
			{
				if(dtMin.CompareTo(point.Date) > 0)
					dtMin = point.Date;
			}
			return dtMin;
		}

		public DateTime GetEndDate()
		{
			// Works like GetStartDate in reverse, so an empty series returns DateTime.MinValue.
			DateTime dtMax = DateTime.MinValue;
			foreach(CandleDataPoint point in Points)
			{
				if(dtMax.CompareTo(point.Date) < 0)
					dtMax = point.Date;
			}
			return dtMax;
		}

		public double GetDataMaximumForOpenLowHighClose()
		{
			double max = double.MinValue;
			foreach(CandleDataPoint point in Points)
			{
				// Takes the largest of the four prices for each point and keeps the largest
				// overall; for open 10, low 8, high 12 and close 11, the point gives 12. An empty
				// series returns double.MinValue, and any NaN price makes the result NaN, because
				// Math.Max returns NaN.
				max = Math.Max(max,Math.Max(point.Open,Math.Max(point.Low,Math.Max(point.High,point.Close))));
			}
			return max;
		}

		public double GetDataMinimumForOpenLowHighClose()
		{
			// The same scan using Math.Min, seeded with double.MaxValue, which is also what an
			// empty series returns.
			double min = double.MaxValue;
			foreach(CandleDataPoint point in Points)
			{
				min = Math.Min(min,Math.Min(point.Open,Math.Min(point.Low,Math.Min(point.High,point.Close))));
			}
			return min;
		}

		public double GetDataMaximumForVolume()
		{
			// An empty series returns double.MinValue; with volumes 500 and 1200, the result is
			// 1200.
			double max = double.MinValue;
			foreach(CandleDataPoint point in Points)
			{
				max = Math.Max(max,point.Volume);
			}
			return max;
		}

		public double GetDataMinimumForVolume()
		{
			// An empty series returns double.MaxValue.
			double min = double.MaxValue;
			foreach(CandleDataPoint point in Points)
			{
				min = Math.Min(min,point.Volume);
			}
			return min;
		}
		#endregion DataPoint Helper : GetStartDate, GetEndDate, GetDataMaxMinOpenLowHighClose, GetDataMaxMinVolume

        #region Databind - DataTable & DataSet helper

		/// <summary>
		/// Overwrites the Data settings before binding. A series made from this one by Clone
		/// keeps its own Data settings and does not see the new source.
		/// </summary>
		public void DataBind(DataTable dataTable,
			string closeColumn, string dateColumn, 
			string highColumn, string lowColumn,
			string openColumn, string volumeColumn, string labelColumn)
		{
			// Throws NullReferenceException if Data has been set to null, before the parameterless
			// DataBind is reached.
			this.Data.DataSource = dataTable;
			this.Data.CloseColumn = closeColumn;
			this.Data.DateColumn = dateColumn;
			this.Data.HighColumn = highColumn;
			this.Data.LowColumn = lowColumn;
			this.Data.OpenColumn = openColumn;
			this.Data.VolumeColumn = volumeColumn;
			this.Data.LabelColumn = labelColumn;
			this.DataBind();			
		}

		/// <summary>
		/// Works like the overload with a label, but LabelColumn keeps whatever value it already
		/// had.
		/// </summary>
		public void DataBind(DataTable dataTable,
			string closeColumn, string dateColumn, 
			string highColumn, string lowColumn,
			string openColumn, string volumeColumn)
		{
			this.Data.DataSource = dataTable;
			this.Data.CloseColumn = closeColumn;
			this.Data.DateColumn = dateColumn;
			this.Data.HighColumn = highColumn;
			this.Data.LowColumn = lowColumn;
			this.Data.OpenColumn = openColumn;
			this.Data.VolumeColumn = volumeColumn;
			this.DataBind();			
		}

		public void DataBind(DataSet dataSet, int tableIndex,
			string closeColumn, string dateColumn, 
			string highColumn, string lowColumn,
			string openColumn, string volumeColumn, string labelColumn)
		{
			// Only the table at tableIndex becomes the source; an index outside the Tables
			// collection throws before any setting changes.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.CloseColumn = closeColumn;
			this.Data.DateColumn = dateColumn;
			this.Data.HighColumn = highColumn;
			this.Data.LowColumn = lowColumn;
			this.Data.OpenColumn = openColumn;
			this.Data.VolumeColumn = volumeColumn;
			this.Data.LabelColumn = labelColumn;
			this.DataBind();			
		}

		public void DataBind(DataSet dataSet, int tableIndex,
			string closeColumn, string dateColumn, 
			string highColumn, string lowColumn,
			string openColumn, string volumeColumn)
		{
			// Table-index form without a label column, so LabelColumn keeps its earlier value.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.CloseColumn = closeColumn;
			this.Data.DateColumn = dateColumn;
			this.Data.HighColumn = highColumn;
			this.Data.LowColumn = lowColumn;
			this.Data.OpenColumn = openColumn;
			this.Data.VolumeColumn = volumeColumn;
			this.DataBind();			
		}

		#endregion Databind - DataTable & DataSet helper
	}
}
