using System;
using System.Text;
using Infragistics.UltraChart.Shared.Styles;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Text;
using System.Web.UI;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Infragistics.UltraChart.Resources.Appearance
{
	#region AxisLabelAppearance
	/// <summary>
	/// AxisLabelAppearance specifies the appearance of the labels for the axes.  There are
	/// axis-item labels (for the "item" or "main" labels), axis-series labels (for grouped data series),
	/// major-division labels (for the tick mark values along the direction of the value),
	/// and axis "header" labels.
	/// </summary>
	public class AxisLabelAppearance : AxisLabelAppearanceBase
	{
		#region Private Variables

		/// <summary>
		/// Backing field for ItemFormat; it is kept in step with itemFormatString by both setters,
		/// so changing one without the other leaves the designer showing a stale format.
		/// </summary>
		private AxisItemLabelFormat _ItemFormat;
		private AxisSeriesLabelAppearance _seriesLabels;
		private string itemFormatString = string.Empty;

		#endregion private variables

		#region Constructors

		/// <summary>
		/// Creates a new instance of AxisLabelAppearance
		/// </summary>
		public AxisLabelAppearance()
		{
			this._seriesLabels = new AxisSeriesLabelAppearance( );

		}

		/// <summary>
		/// Creates a new instance of AxisLabelAppearance and specifies to which axis the appearance applies.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="property"></param>
		/// <param name="axisNumber"></param>
		internal AxisLabelAppearance( ChartAppearance parent, string property, AxisNumber axisNumber )
			: base( parent, property, axisNumber )
		{
			// The series labels are parented to this appearance under "SeriesLabels" so their
			// changes notify this axis label rather than the chart directly.
			this._seriesLabels = new AxisSeriesLabelAppearance( this, "SeriesLabels", this.AxisNumber, null );
		}

		internal AxisLabelAppearance( ChartAppearance parent, string propertyName, AxisNumber axisNumber, IChartComponent component )
			:
			base( parent, propertyName, axisNumber, component )
		{
			this._seriesLabels = new AxisSeriesLabelAppearance( this, "SeriesLabels", this.AxisNumber,component );

		}


		#endregion constructors

		#region ItemFormat

		/// <summary>
		/// Gets or sets the item format for the axis label appearance.
		/// </summary>
		[LocalizedDescription("SR_20")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[NotifyParentProperty( true )]
		public AxisItemLabelFormat ItemFormat
		{
			get
			{
				return this._ItemFormat;
			}
			set
			{
				this._ItemFormat = value;
				// The preset format is turned into its string before the parent is notified, so
				// listeners see the matching string; Custom leaves the current string untouched.
				this.GenerateItemFormatString( value );
				this.UpdateParentProperty( );
			}
		}

		/// <summary>
		/// Serializer for the ItemFormat
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never ), Browsable( false )]
		protected bool ShouldSerializeItemFormat( )
		{
			// ItemFormat is never persisted on its own; ItemFormatString carries the state and the
			// setter of ItemFormatString rebuilds the enum on load.
			return false;
		}

		/// <summary>
		/// Resets the item format.
		/// </summary>
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetItemFormat( )
		{
			// Without a component there is no chart type to pick defaults from, so the reset is
			// skipped and the current values stay.
			if ( this.component == null )
				return;

			ChartType type = this.component.ChartType;


			if ( this.AxisFormatSource != null)
			{
				// The default item format depends on both chart type and axis, e.g. a different
				// preset for the Y axis than for the X axis of the same chart.
				this.ItemFormat = this.AxisFormatSource.GetItemFormats( type, this.AxisNumber );
			}
			else
			{
				this.ItemFormat = AxisItemLabelFormat.Custom;
			}
		}


		#endregion ItemFormat

		#region ItemFormatString

		/// <summary>
		/// Gets or sets the item-format string for the axis labels.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_21")]
		[NotifyParentProperty( true )]
		public string ItemFormatString
		{
			get
			{
				return this.itemFormatString;
			}
			set
			{
				this.itemFormatString = value;


				// use the current value to see if the current item format can be set
				if ( value == "<DATA_VALUE:00.##>" )
					this._ItemFormat = AxisItemLabelFormat.DataValue;
				else if ( value == "<ITEM_LABEL>" )
					this._ItemFormat = AxisItemLabelFormat.ItemLabel;
				else if ( value == "<ITEM_LABEL> (<DATA_VALUE:00.##>)" )
					this._ItemFormat = AxisItemLabelFormat.Label_and_Data;
				else if ( value == "" )
					this._ItemFormat = AxisItemLabelFormat.None;
				else
					this._ItemFormat = AxisItemLabelFormat.Custom;

				this.UpdateParentProperty( );
			}
		}

		/// <summary>
		/// Serializer for the ItemFormatString property.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeItemFormatString( )
		{
			// With no component the default cannot be known, so the string is always saved rather
			// than risk losing it.
			if ( this.component == null )
				return true;

			ChartType type = this.component.ChartType;

			// Composite charts have no single per-type default, so the string is always saved.
			if ( type == ChartType.Composite )
				return true;

			string str;
			// An empty Guid's text serves as a comparison value that ordinary format strings do
			// not equal, so the string counts as non-default when no format source exists.
			Guid guid = Guid.Empty;
			str = guid.ToString( );

			if ( this.AxisFormatSource != null)
				str = this.AxisFormatSource[ type, this.AxisNumber];


			return this.itemFormatString != str;
		}

		/// <summary>
		/// Re-Generates the appropriate chart-format string for the chart.
		/// </summary>
		public void ResetItemFormatString( )
		{
			// The string is restored through ResetItemFormat, whose ItemFormat setter regenerates
			// the string from the preset.
			this.ResetItemFormat( );
		}

		/// <summary>
		/// Generates a new format string for the given format requested.
		/// </summary>
		/// <param name="format"></param>
		protected void GenerateItemFormatString( AxisItemLabelFormat format )
		{
			// Custom has no generated string, so the user's text is kept as is.
			if ( format != AxisItemLabelFormat.Custom )
			{
				string newFormat = ChartAxisFormatSource.FormatStringFrom(format);
				if ( this.itemFormatString != newFormat )
				{
					this.itemFormatString = newFormat;
				}
			}
		}

		#endregion ItemFormatString

		#region SeriesFormat

		#region SeriesFormat

		/// <summary>
		/// Gets or sets the series label format for the axis.
		/// </summary>
		[LocalizedDescription("SR_22"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("SeriesFormat is obsolete.  Please use SeriesLabels.Format instead.")]
		public AxisSeriesLabelFormat SeriesFormat
		{
			get
			{
				return this.SeriesLabels.Format;
			}
			set
			{
				// SetNoUpdate brackets the change so the obsolete wrapper does not raise the
				// series labels' own notifications; the flag must be cleared afterwards or later
				// edits stay silent.
				this.SeriesLabels.SetNoUpdate( true );

				this.SeriesLabels.Format = value;
				this.SeriesLabels.SetNoUpdate( false );
			}
		}

		/// <summary>
		/// Serializer for the <see cref="SeriesFormat"/>
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeSeriesFormat( )
		{

			// Saved through SeriesLabels instead; persisting this obsolete alias as well would
			// store the value twice.
			return false;
		}

		/// <summary>
		/// Resets the <see cref="SeriesFormat"/>.
		/// </summary>
		public void ResetSeriesFormat( )
		{
			this.SeriesLabels.Format = AxisSeriesLabelFormat.Custom;
		}

		#endregion SeriesFormat

		#region SeriesFormatString

		/// <summary>
		/// Gets or sets the series format-string for the axis labels.
		/// </summary>
		[LocalizedDescription("SR_23"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		[Obsolete("SeriesFormatString is obsolete.  Please use SeriesLabels.FormatString instead.")]
		[NotifyParentProperty( true )]
		public string SeriesFormatString
		{
			get
			{
				return this.SeriesLabels.FormatString;
			}
			set
			{
				this.SeriesLabels.SetNoUpdate( true );

				this.SeriesLabels.FormatString = value;
				this.SeriesLabels.SetNoUpdate( false );
			}
		}

		/// <summary>
		/// Serializer for the <see cref="SeriesFormatString"/>
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeSeriesFormatString( )
		{
			// Like SeriesFormat, this obsolete alias is persisted through SeriesLabels only.
			return false;
		}

		/// <summary>
		/// Resets the SeriesFormatString to its default value.
		/// </summary>
		public void ResetSeriesFormatString( )
		{
			this.ResetSeriesFormat();
		}

		#endregion SeriesFormatString

		#endregion SeriesFormat

		#region Separate Label Appearances

		/// <summary>
		/// Gets or sets the appearance of the labels for a data series being for grouping on this axis.
		/// </summary>
		[System.Web.UI.PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty( true ), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AxisSeriesLabelAppearance SeriesLabels
		{
			get
			{
				return this._seriesLabels;
			}
			set
			{
				// Null is replaced with a fresh default appearance so SeriesLabels is never null
				// for the getters and serializers that dereference it.
				if ( value == null )
				{
					value = new AxisSeriesLabelAppearance( this, "SeriesLabels", this.AxisNumber, this.component );
				}
				this._seriesLabels = value;
				// An assigned appearance may come from elsewhere, e.g. a clone, so its parent and
				// property name are rebound to this instance.
				this._seriesLabels.SetParentAppearance( this );
				this._seriesLabels.SetParentProperty( "SeriesLabels" );
				this.UpdateAll( true, true );
			}
		}

        /// <summary>
        /// Serializer for the SeriesLabels property.
        /// </summary>
        /// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSeriesLabels( )
		{
			return this.SeriesLabels.ShouldSerialize( );

		}

        /// <summary>
        /// Resets the SeriesLabels appearance.
        /// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetSeriesLabels( )
		{
			this.SeriesLabels.Reset( );
		}

		/// <summary>
		/// Resets the appearance
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Reset()
		{
			base.Reset( );
			// Item format is reset after the base so the chart-type default is applied last and is
			// not overwritten by the base reset.
			this.ResetItemFormatString( );
			this.SeriesLabels.Reset( );

		}

		/// <summary>
		/// Determines whether the appearance has anything to be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override bool ShouldSerialize()
		{
			// Item-format and series-label state are not covered by the base check, so each is
			// tested here.
			return base.ShouldSerialize() || this.ShouldSerializeItemFormatString( ) || this.SeriesLabels.ShouldSerialize( );
		}

		/// <summary>
		/// Returns a string based on any of the appearances being different from the defaults.
		/// </summary>
		/// <returns></returns>
		public override string ToString( )
		{
            
			if ( this.Visible )
				return this.ItemFormatString;

			return SR.GetString( "SR_18" );
			
		}

        /// <summary>
        /// Serializer for the Orientation property.
        /// </summary>
        /// <returns></returns>
		protected override bool ShouldSerializeOrientation( )
		{
			// Labels owned by an AxisItem have no per-axis default to compare with, so orientation
			// is always saved.
			if ( this.parentAppearance is AxisItem )
				return true;

			switch ( this.AxisNumber )
			{
				case AxisNumber.X2_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisX2LabelStyle.Orientation );

				case AxisNumber.Y_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisYLabelStyle.Orientation );

				case AxisNumber.Y2_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisY2LabelStyle.Orientation );

				case AxisNumber.Z_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisZLabelStyle.Orientation );

				// Any axis not listed, including X_Axis, uses the X axis defaults;
				// ResetOrientation must use the same mapping.
				default: // X_Axis: 
					return ( this.Orientation != DefaultConstants.D_AxisXLabelStyle.Orientation );

			}
		}

		/// <summary>
		/// Resets the orientation
		/// </summary>
		public override void ResetOrientation( )
		{
			switch ( this.AxisNumber )
			{
				case AxisNumber.X2_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisX2LabelStyle.Orientation;
					break;

				case AxisNumber.Y_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisYLabelStyle.Orientation;
					break;

				case AxisNumber.Y2_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisY2LabelStyle.Orientation;
					break;

				case AxisNumber.Z_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisZLabelStyle.Orientation;
					break;

				case AxisNumber.X_Axis:
				default:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisXLabelStyle.Orientation;
					break;

			}
		}


		#endregion separate label appearances

		#region Cloneable

        /// <summary>
        /// Clones the AxisLabelAppearance instance.
        /// </summary>
        /// <returns></returns>
		public override object Clone()
		{
			AxisLabelAppearance temp = new AxisLabelAppearance( this.parentAppearance, this.appearanceProperty, this.AxisNumber, this.component)
				{
					ClipText = this.ClipText,
					Flip = this.Flip,
					Font = this.Font.Clone() as Font,
					FontColor = this.FontColor,
					FontSizeBestFit = this.FontSizeBestFit,
					HorizontalAlign = this.HorizontalAlign,
					ItemFormatString = this.ItemFormatString,
					Orientation = this.Orientation,
					OrientationAngle = this.OrientationAngle,
					SeriesLabels = this.SeriesLabels.Clone() as AxisSeriesLabelAppearance,
					VerticalAlign = this.VerticalAlign,
					Visible = this.Visible,
					WrapText = this.WrapText,
				};

			// Layout is not among the initializer properties, so it is copied separately.
			temp.SetLayout( this.Layout.Clone() );

			return temp;
		}

		/// <summary>
		/// Sets the ChartComponent
		/// </summary>
		/// <param name="chartComponent"></param>
		public override void SetComponent(IChartComponent chartComponent)
		{
			base.SetComponent (chartComponent);
			// The component is passed down so series labels can look up chart-type defaults the
			// same way as this appearance.
			this.SeriesLabels.SetComponent( chartComponent );
		}

		#endregion cloneable

	}

	#endregion AxisLabelAppearance
}
