using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using System.Web.UI;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Class to expose Column and Line Chart appearances
    /// </summary>
    public class ColumnLineChartAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// The column style is created with SeriesSpacing forced to zero, unlike a stand-alone
		/// column chart; the Column setter repeats this when given null.
		/// </summary>
		private ColumnChartAppearance	columnAppearance	= null;
		private LineChartAppearance		lineAppearance		= null;
		private DataAppearance			dataAppearanceColumn= null;
		private DataAppearance			dataAppearanceLine	= null;

		#region Constructors
		/// <summary>
		/// Creates a new Column and Line Chart appearance
		/// </summary>
		public ColumnLineChartAppearance( ) : this( (IChartComponent)null ) { }

		/// <summary>
		/// Creates a new Column and Line Chart appearance
		/// </summary>
		/// <param name="component"></param>
		public ColumnLineChartAppearance( IChartComponent component ) : base( component ) 
		{
			columnAppearance	= new ColumnChartAppearance( component );

			// Updates are suppressed while SeriesSpacing is set so the change does not trigger a
			// redraw, then the previous suppression state is restored rather than cleared, in case
			// the caller already had updates off.
			bool oldUpdate = columnAppearance.GetNoUpdate();
			columnAppearance.SetNoUpdate( true );
			columnAppearance.SeriesSpacing = 0;
			columnAppearance.SetNoUpdate( oldUpdate );
			lineAppearance		= new LineChartAppearance( component );
			dataAppearanceColumn= new DataAppearance( component );
			dataAppearanceLine	= new DataAppearance( component );
		}
		#endregion

		#region Line

		/// <summary>
		/// Returns or sets line chart specific appearance settings
		/// </summary>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_17"),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)
		]
		public LineChartAppearance Line
		{
			get
			{
				return this.lineAppearance;
			}

			set
			{
				// Assigning null never leaves the field null; a fresh style bound to this
				// component takes its place, so the getters and ShouldSerialize can dereference
				// without checks.
				if( value == null )
				{
					value = new LineChartAppearance( this.component );
				}

				this.lineAppearance = value;			
				// The assigned object may have been built for another component, so it is rebound
				// to this one before the chart is refreshed.
				this.lineAppearance.SetComponent( this.component );

				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Indicates whether to seriailize the Line property
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLine( )
		{
			return this.lineAppearance.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the Line property to its default value
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetLine( )
		{
			// Only these six line settings are reset; the object itself is kept, so references
			// handed out earlier stay valid.
			this.lineAppearance.ResetDrawStyle( );
			this.lineAppearance.ResetEndStyle( );
			this.lineAppearance.ResetMidPointAnchors( );
			this.lineAppearance.ResetNullHandling( );
			this.lineAppearance.ResetStartStyle( );
			this.lineAppearance.ResetThickness( );
		}

		#endregion

		#region Column

		/// <summary>
		/// Returns or sets column chart specific appearance settings
		/// </summary>
		[
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Web_SR_21"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)
		]
		public ColumnChartAppearance Column
		{
			get
			{
				return this.columnAppearance;
			}

			set
			{
				// A null replacement gets the same zero SeriesSpacing as the constructor sets, so
				// resetting through null matches a newly created appearance.
				if( value == null )
				{
					this.columnAppearance = new ColumnChartAppearance( this.component );

					bool oldUpdate = columnAppearance.GetNoUpdate();
					columnAppearance.SetNoUpdate( true );
					columnAppearance.SeriesSpacing = 0;
					columnAppearance.SetNoUpdate( oldUpdate );
				}
				else
				{
					this.columnAppearance = value;			
					this.columnAppearance.SetComponent( this.component );
				}
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Indicates whether to serialize the Column property
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeColumn( )
		{
			return this.columnAppearance.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the Column property to its default value
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetColumn( )
		{
			// Resetting SeriesSpacing here goes to the column style's own default, which may
			// differ from the zero set when this object was built.
			this.columnAppearance.ResetColumnSpacing( );
			this.columnAppearance.ResetNullHandling( );
			this.columnAppearance.ResetSeriesSpacing( );
		}

		#endregion

		#region Data

		#region Column

		/// <summary>
		/// Returns or sets data appearance settings
		/// </summary>
		[ 
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_13"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)
		]
		public DataAppearance ColumnData
		{
			get
			{
				return this.dataAppearanceColumn;
			}
			set
			{
				if( value == null )
				{
					value = new DataAppearance( this.component );
				}

				this.dataAppearanceColumn = value;
				this.dataAppearanceColumn.SetComponent( this.component );			
				// The new data appearance is marked dirty so that a replacement is picked up on
				// the next update even if its values equal the old ones.
				this.dataAppearanceColumn.SetDirty( true );

				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Indicates whether to serialize the ColumnData property
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeColumnData( )
		{
			return this.dataAppearanceColumn.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ColumnData property to its default value
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetColumnData( )
		{
			// Reset goes through the setter with null, which swaps in a new default object and
			// refreshes the chart; callers holding the old object no longer affect this chart.
			this.ColumnData = null;
		}

		#endregion

		#region Line

		/// <summary>
		/// Returns or sets data appearance settings
		/// </summary>
		[ 
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_13"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)
		]
		public DataAppearance LineData
		{
			get
			{
				return this.dataAppearanceLine;
			}
			set
			{
				if( value == null )
				{
					value = new DataAppearance( this.component );
				}

				this.dataAppearanceLine = value;
				this.dataAppearanceLine.SetComponent( this.component );			
				this.dataAppearanceLine.SetDirty( true );

				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Indicates whether to serialize the LineData property
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLineData( )
		{
			return this.dataAppearanceLine.ShouldSerialize();
		}

		/// <summary>
		/// Resets the LineData property to its default value
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetLineData( )
		{
			this.LineData = null;
		}

		#endregion

		#endregion

		/// <summary>
		/// Used by the parent to set its value.
		/// </summary>
		/// <param name="component"></param>
		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );

			// The null checks are defensive; the setters never store null, so all four children
			// are rebound in practice.
			if( this.Column != null ) this.Column.SetComponent( component );
			if( this.ColumnData != null ) this.ColumnData.SetComponent( component );

			if( this.Line != null ) this.Line.SetComponent( component );
			if( this.LineData != null ) this.LineData.SetComponent( component );
		}

		/// <summary>
		/// Indicates whether to persist this instance.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override bool ShouldSerialize()
		{
			// The whole appearance is saved if any one of the four child settings differs from its
			// defaults.
			return this.columnAppearance.ShouldSerialize() || this.lineAppearance.ShouldSerialize() || this.dataAppearanceColumn.ShouldSerialize() || this.dataAppearanceLine.ShouldSerialize();
		}

	}
}
