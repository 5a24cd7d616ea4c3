using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Composite Chart specific appearance properties
	/// </summary>
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public class CompositeChartAppearance : ChartTypeAppearance
	{
		#region Private Members

		/// <summary>
		/// The four collections are created in the constructor and never replaced; they are
		/// read-only properties, so designers edit their contents in place.
		/// </summary>
		private SeriesCollection				_Series;
		private ChartLayerCollection			_ChartLayers;
		private ChartAreaCollection				_ChartAreas;
		private CompositeLegendCollection		_Legends;

		#endregion Private Members

		#region Constructor 

		/// <summary>
		/// Creates a new Composite Chart appearance
		/// </summary>
		public CompositeChartAppearance( ) : this( (IChartComponent)null )
		{
		}

		/// <summary>
		/// Creates a new Composite Chart appearance
		/// </summary>
		/// <param name="chartComponent"></param>
		public CompositeChartAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
			this._Series		= new SeriesCollection( chartComponent );
			this._ChartLayers	= new ChartLayerCollection( chartComponent );
			this._ChartAreas	= new ChartAreaCollection( chartComponent );
			this._Legends		= new CompositeLegendCollection( chartComponent );
		}


		#endregion Constructor 

		#region Properties 
		
		#region Series

		/// <summary>
		/// Returns or sets a collection of series that will be contained by this chart.
		/// </summary>
		[ LocalizedDescription("SR_20053_4") ,
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		Editor( "Infragistics.UltraChart.Resources.Editor.SeriesCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		PersistenceMode( PersistenceMode.InnerProperty ) ]
		public SeriesCollection Series
		{
			get
			{
				return this._Series;
			}
		}

		/// <summary>
		/// Indicates whether the series collection should be serilized.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeSeries( )
		{
			// An empty collection is not saved, so a chart with no series produces no series
			// markup or code.
			return this.Series.Count > 0;
		}

		/// <summary>
		/// Resets the series collection.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetSeries( )
		{
			// Clear empties the existing collection instead of replacing it, keeping the reference
			// held by editors and the chart valid.
			this.Series.Clear( );
		}

		#endregion Series

		#region SetComponent

		/// <summary>
		/// Used by the parent to set its value.
		/// </summary>
		/// <param name="component"></param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );
			// Each collection is rebound to the new component so items added later are tied to the
			// right chart.
			this._Series.SetComponent	( component );
			this._ChartLayers.SetComponent	( component );
			this._ChartAreas.SetComponent	( component );
			this._Legends.SetComponent		( component );
		}

		#endregion SetComponent

		#region ChartLayers

		/// <summary>
		/// Returns or sets a collection of charts that will be constructed ontop of the Axes and 
		/// grids e.g. BarChart, LineChart etc.
		/// </summary>
		[ LocalizedDescription( "SR_20053_6" ) ,
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		Editor( "Infragistics.UltraChart.Resources.Editor.ChartLayerCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ),
		PersistenceMode( PersistenceMode.InnerProperty ) ]
		public ChartLayerCollection ChartLayers
		{
			get
			{
				return this._ChartLayers;
			}
		}

		/// <summary>
		/// Indicates whether the ChartLayers property should be persisted.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeChartLayers( )
		{
			// Layers are saved only when at least one exists; order and content are left to the
			// collection's own serialization.
			return ChartLayers.Count > 0;
		}

		/// <summary>
		/// Resets the ChartLayers collection.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetChartLayers( )
		{
			this.ChartLayers.Clear( );
		}

		#endregion ChartLayers

		#region ChartAreas

		/// <summary>
		/// Returns the collection of chart areas contained by this chart.
		/// </summary>
		[ LocalizedDescription( "SR_20053_7" ) ,
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		PersistenceMode( PersistenceMode.InnerProperty ) ]
		public ChartAreaCollection ChartAreas
		{
			get
			{
				return this._ChartAreas;
			}
		}

		/// <summary>
		/// Indicates whether the ChartAreas property should be persisted.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeChartAreas( )
		{
			// As with layers, an empty area collection is treated as the default and not
			// persisted.
			return ChartAreas.Count > 0;
		}

		/// <summary>
		/// Resets the ChartAreas collection.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetChartAreas( )
		{
			this.ChartAreas.Clear( );
		}

		#endregion ChartAreas

		#region Legends

		/// <summary>
		/// Returns or sets a collection of legends that will be displayed in the CompositeChart control.
		/// </summary>
		[ LocalizedDescription( "SR_20053_8" ) ,
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		PersistenceMode( PersistenceMode.InnerProperty ) ]
		public CompositeLegendCollection Legends
		{
			get
			{
				return _Legends;
			}
		}

		/// <summary>
		/// Indicates whether the Legends property should be persisted.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLegends( )
		{
			// An empty legend collection is treated as the default and not persisted.
			return this.Legends.Count > 0;
		}

		/// <summary>
		/// Resets the Legends collection.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetLegends( )
		{
			this.Legends.Clear( );
		}

		#endregion Legends

		#endregion Properties 

		#region ShouldSerialize 

		/// <summary>
		/// Indicates whether to persist this instance.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public override bool ShouldSerialize()
		{
			// The instance is persisted when any collection has items; with all four empty nothing
			// is written.
			return ShouldSerializeChartAreas() ||
				ShouldSerializeChartLayers() ||
				ShouldSerializeLegends() ||
				ShouldSerializeSeries();
		}

		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets this instance to its default settings
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset( )
		{
			// Reset empties all four collections in place; the order matters only if clearing one
			// collection affects the others, which this class does not control.
			ResetChartAreas();
			ResetChartLayers();
			ResetLegends();
			ResetSeries();
		}

		#endregion Reset 
	}
}
