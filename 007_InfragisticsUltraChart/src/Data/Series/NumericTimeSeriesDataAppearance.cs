#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;

#endregion

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Specifies the name of the column containing the Time value.
	/// </summary>
	public class NumericTimeSeriesDataAppearance : SeriesDataAppearance
	{
		#region Constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public NumericTimeSeriesDataAppearance() : this( null )
		{

		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="chartComponent">The Associated Chart Component.</param>
		public NumericTimeSeriesDataAppearance( IChartComponent chartComponent ) :
			base( chartComponent )
		{

		}

		#endregion // Constructors
		
		#region Actual Properties

		#region ValueColumn

		/// <summary>
		/// The numeric value column. A null here makes NumericTimeSeries.InitializeData add no
		/// points.
		/// </summary>
		private string _ValueColumn = null;

		/// <summary>
		/// Column data is bound to
		/// </summary>
		[
			Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		]
		public string ValueColumn
		{
			get
			{
				return _ValueColumn;
			}
			set
			{
				_ValueColumn = value;
			}
		}

		#endregion // ValueColumn
		
		#region TimeValueColumn

		/// <summary>
		/// Unlike ValueColumn, this column is not null-checked before rows are read. Every row must
		/// hold text that DateTime.Parse accepts.
		/// </summary>
		private string _TimeValueColumn = null;

		/// <summary>
		/// Specifies the column containing the date/time value (unique to this chart type). 
		/// </summary>
		[
			Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		]
		public string TimeValueColumn
		{
			get
			{
				return _TimeValueColumn;
			}
			set
			{
				_TimeValueColumn = value;
			}
		}

		#endregion // TimeValueColumn
		
		#endregion // Actuall Properties
	}
}
