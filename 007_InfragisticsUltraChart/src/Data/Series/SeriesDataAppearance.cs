#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;
#endregion

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Describes the data bindings for a series.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public abstract class SeriesDataAppearance : ChartAppearance
	{
		#region Constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public SeriesDataAppearance() : this( null )
		{

		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="chartComponent">The Associated Chart Component.</param>
		public SeriesDataAppearance( IChartComponent chartComponent ) :
			base( chartComponent )
		{

		}

		#endregion // Constructors
		
		#region Actual Properties

		#region DataSource

		/// <summary>
		/// Stored as object so the designer can assign any source. The series classes shown read
		/// points only when this is a System.Data.DataTable.
		/// </summary>
		private object _DataSource = null;

		/// <summary>
		/// Data structure the column relates to.
		/// </summary>
		[
			TypeConverter( typeof( SeriesDataSourceConverter ) ),
			NotifyParentProperty( true ),
			PersistenceMode(PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public object DataSource
		{
			// Hidden from designer serialization, so the data source must be assigned at run time
			// for the binding to take effect.
			get
			{
				return _DataSource;
			}
			set
			{
				_DataSource = value;
			}
		}

		#endregion // DataSource
		
		#region LabelColumn

		/// <summary>
		/// A null label column means every point gets the empty string as its label.
		/// </summary>
		private string _LabelColumn;		

		/// <summary>
		/// Column data is bound to that associates with points
		/// </summary>
		[
			Editor( "Infragistics.UltraChart.Resources.Editor.SeriesStringDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
			NotifyParentProperty( true ),
			PersistenceMode(PersistenceMode.Attribute),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
			DefaultValue( null )
		]
		public string LabelColumn
		{
			get
			{
				return _LabelColumn;
			}
			// Stored without checking that the column exists. NumericSeries reads it
			// unconditionally, while NumericTimeSeries first checks dt.Columns.Contains.
			set
			{
				_LabelColumn = value;
			}
		}

		#endregion // LabelColumn

		#endregion // Actual Properties
	}
}
