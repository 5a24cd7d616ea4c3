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
	/// Describes the data bindings for a candle series.
	/// </summary>
	public class CandleSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// The five price and volume column names start as null, which means the column is unbound.
		/// </summary>
		private string _OpenColumn = null;
		private string _HighColumn = null;
		private string _LowColumn = null;
		private string _CloseColumn = null;
		private string _VolumeColumn = null;
		/// <summary>
		/// The date column has no initializer, so it also starts as null.
		/// </summary>
		private string _DateColumn;

		#region Constructors

		/// <summary>
		/// Chains to the component constructor with null, so the appearance starts with no
		/// associated chart component.
		/// </summary>
		public CandleSeriesDataAppearance() : this( null )
		{
		}

		public CandleSeriesDataAppearance( IChartComponent chartComponent ) :
			base( chartComponent )
		{
		}

		#endregion // Constructors

		#region Actual Properties

		#region DateColumn

		/**
		 <summary>
		 Specifies the datacolumn that stores the Date column.
		 </summary>
		 */
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string DateColumn
		{
			// Returns the stored name as is. Nothing here checks that the table has such a column.
			get
			{
				return this._DateColumn;
			}

			// The value is stored without validation. The designer offers date/time columns
			// through its editor, but code may assign any string.
			set
			{
                this._DateColumn = value;
			}
		}

		#endregion // DateColumn
		
		#region OpenColumns

		/**
		<summary>
		Name of the array that contains the Open column.
		<p class="body">The name of the field or property of the data source that contains the Open values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string OpenColumn
		{ 
			get
			{
				return this._OpenColumn;
			}
			// A plain store with no change notification, so the chart does not rebind when this is
			// set.
			set
			{
				this._OpenColumn = value;
			}
		}

		#endregion //OpenColumns

		#region HighColumn

		/**
		<summary>
		Name of the array that contains the High column.
		<p class="body">The name of the field or property of the data source that contains the High values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string HighColumn
		{ 
			get
			{
				return this._HighColumn;
			}
			set
			{
				this._HighColumn = value;
			}
		}

		#endregion //High Columns

		#region LowColumns

		/**
		<summary>
		Name of the array that contains the Low column.
		<p class="body">The name of the field or property of the data source that contains the Low values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string LowColumn
		{ 
			get
			{
				return this._LowColumn;
			}
			set
			{
				this._LowColumn = value;
			}
		}

		#endregion //LowColumns

		#region CloseColumns

		/**
		<summary>
		Name of the array that contains the Close column.
		<p class="body">The name of the field or property of the data source that contains the Close values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string CloseColumn
		{ 
			get
			{
				return this._CloseColumn;
			}
			set
			{
				this._CloseColumn = value;
			}
		}

		#endregion //CloseColumns

		#region VolumeColumns

		/**
		<summary>
		Name of the array that contains the Volume column.
		<p class="body">The name of the field or property of the data source that contains the Volume values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string VolumeColumn
		{ 
			get
			{
				return this._VolumeColumn;
			}
			// Volume is bound like the price columns. The designer editor offers numeric columns
			// only.
			set
			{
				this._VolumeColumn = value;
			}
		}

        #endregion //VolumeColumns

        #endregion

    }
}
