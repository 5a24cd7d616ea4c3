/*
 * Holds the single value column that NumericSeries reads from each row of its bound DataTable,
 * alongside the DataSource and LabelColumn kept by SeriesDataAppearance. NumericSeries creates one
 * in its constructor, its DataBind overloads set the column here, and Clone copies it into the new
 * series' own instance.
 */
#region Using directives

using System;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;

using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

#endregion

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Describes the data bindings for a numeric series.
	/// </summary>
	public class NumericSeriesDataAppearance : SeriesDataAppearance
	{
		#region Constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public NumericSeriesDataAppearance() : this( null )
		{

		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="chartComponent">The Associated Chart Component.</param>
		public NumericSeriesDataAppearance( IChartComponent chartComponent ) :
			base( chartComponent )
		{

		}

		#endregion // Constructors
		
		#region Actual Properties
		
		#region ValueColumn

		/// <summary>
		/// Null means unbound: NumericSeries.InitializeData builds no points while it is null, and
		/// DefaultValue(null) keeps an unset name out of serialized output.
		/// </summary>
		private string _ValueColumn = null;

		/// <summary>
		/// Column data is bound to
		/// </summary>
		[
			Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
			NotifyParentProperty( true ),
			PersistenceMode(PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			DefaultValue( null )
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
		
		#endregion // Actuall Properties
	}
}
