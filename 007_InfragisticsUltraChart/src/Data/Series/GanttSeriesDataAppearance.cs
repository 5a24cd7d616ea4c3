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
	/// Column bindings for Gantt series: start and end times, entry and link IDs, percent complete
	/// and owner.
	/// </summary>
	public class GanttSeriesDataAppearance : SeriesDataAppearance
	{
        #region Private Variables

		/// <summary>
		/// Every binding starts as null, which means unbound. The fields without initializers are
		/// null by default.
		/// </summary>
		private string _StartTimeColumn = null;
		private string _EndTimeColumn = null;
		/// <summary>
		/// The designer offers Int32 columns here. The link column below uses the same editor, so
		/// IDs and links share one type.
		/// </summary>
		private string _TimeEntryIDColumn;
		private string _LinkToIDColumn;
		private string _PercentCompleteColumn;
		private string _OwnerColumn;

        #endregion Private Variables

        #region Constructors

		/// <summary>
		/// Creates the appearance with no chart component.
		/// </summary>
		public GanttSeriesDataAppearance() : this( null )
		{
		}

		public GanttSeriesDataAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		#endregion // Constructors

		#region Actual Properties

		#region StartTimeColumn
																
		/**
		 <summary>
		 Specifies the datacolumn that stores the StartTime column.
		<p class="body">The name of the field or property of the data source that contains the StartTime values. Unbound is the default value.</p>
		This property is only avaiable for the Gantt chart
		</summary>
		 */
		[
			Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		]
		public string StartTimeColumn
		{
			get
			{
				return _StartTimeColumn;
			}
			// Stored as given. Whether the start time comes before the end time is never checked
			// here.
			set
			{
				_StartTimeColumn = value;
			}
		}

		#endregion //StartTimeColumn

		#region EndTimeColumn

		/**
		 <summary>
		 Specifies the datacolumn that stores the EndTime column.
		<p class="body">The name of the field or property of the data source that contains the EndTime values. Unbound is the default value.</p>
		This property is only avaiable for the Gantt chart
		</summary>
		 */
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string EndTimeColumn
		{
			get
			{
				return this._EndTimeColumn;
			}

			set
			{
				this._EndTimeColumn = value;
			}
		}

		#endregion // EndTimeColumn

		#region TimeEntryIDColumn

		/**
		<summary>
		Name of the array that contains the TimeEntryID column.
		<p class="body">The name of the field or property of the data source that contains the TimeEntryID values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string TimeEntryIDColumn
		{ 
			get
			{
				return this._TimeEntryIDColumn;
			}
			set
			{
				this._TimeEntryIDColumn = value;
			}
		}

		#endregion //TimeEntryIDColumn

		#region LinkToIDColumn

		/**
		<summary>
		Name of the array that contains the LinkToID column.
		<p class="body">The name of the field or property of the data source that contains the LinkToID values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string LinkToIDColumn
		{
			get
			{
				return this._LinkToIDColumn;
			}
			set
			{
				this._LinkToIDColumn = value;
			}
		}

		#endregion //LinkToIDColumn

		#region PercentCompleteColumn

		/**
		<summary>
		Name of the array that contains the PercentComplete column.
		<p class="body">The name of the field or property of the data source that contains the PercentComplete values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
		]
		public string PercentCompleteColumn
		{
			get
			{
				return this._PercentCompleteColumn;
			}
			// The designer offers numeric columns, but the range of the values is not checked
			// here.
			set
			{
				this._PercentCompleteColumn = value;
			}
		}

		#endregion //PercentCompleteColumn

		#region OwnerColumn

		/**
		<summary>
		Name of the array that contains the Owner column.
		<p class="body">The name of the field or property of the data source that contains the Owner values. Unbound is the default value.</p>
		</summary>
		*/
		[
			Editor("Infragistics.UltraChart.Resources.Editor.SeriesStringDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		]
		public string OwnerColumn
		{ 
			get
			{
				return this._OwnerColumn;
			}
			// The designer offers string columns for the owner.
			set
			{
				this._OwnerColumn = value;
			}
		}

		#endregion //OwnerColumn

		#endregion // Actual Properties
	}
}
