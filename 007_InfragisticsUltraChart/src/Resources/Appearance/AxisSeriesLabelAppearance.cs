using System;
using Infragistics.UltraChart.Shared.Styles;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Infragistics.UltraChart.Resources.Appearance
{
	#region AxisSeriesLabelAppearance
	/// <summary>
	/// AxisLabelAppearance specifies the appearance of the labels for a data-series being grouped
	/// on an Axis.
	/// </summary>
	public class AxisSeriesLabelAppearance : AxisLabelAppearanceBase
	{
		#region Private Variables

		private string _formatString = "<SERIES_LABEL>";

		#endregion private variables

		#region Constructors

		/// <summary>
		/// Creates a new instance of AxisLabelAppearance
		/// </summary>
		public AxisSeriesLabelAppearance()
			:
			base()
		{
			// Series group labels are centred horizontally by default, unlike the base label
			// default; both constructors apply this.
			this.LabelStyle.HorizontalAlign = StringAlignment.Center;
		}
		
		/// <summary>
		/// Creates a new instance of AxisLabelAppearance and specifies to which axis the appearance applies.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="property"></param>
		/// <param name="axisNumber"></param>
		/// <param name="component">Chart Component</param>
		internal AxisSeriesLabelAppearance( ChartAppearance parent, string property, AxisNumber axisNumber, IChartComponent component )
			: base( parent, property, axisNumber, component )
		{
			this.LabelStyle.HorizontalAlign = StringAlignment.Center;
		}

		#endregion constructors

		#region Format

		/// <summary>
		/// Gets or sets the format for the axis labels.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[NotifyParentProperty( true )]
		public AxisSeriesLabelFormat Format
		{
			get
			{
				switch ( this.FormatString )
				{
					// The format is derived from the string each time, so FormatString is the only
					// stored state.
					case "<SERIES_LABEL>": return AxisSeriesLabelFormat.SeriesLabel;
					case "": return AxisSeriesLabelFormat.None;
					default: return AxisSeriesLabelFormat.Custom;
				}

			}
			set
			{
				AxisSeriesLabelFormat format = value;
				switch ( format )
				{
					case AxisSeriesLabelFormat.SeriesLabel:
						this.FormatString = "<SERIES_LABEL>";
						break;
					case AxisSeriesLabelFormat.None:
						this.FormatString = "";
						break;
					case AxisSeriesLabelFormat.Custom:
					default:
						// Appending a space makes the string differ from the presets, so the
						// getter then reports Custom; repeated Custom assignments keep adding
						// spaces.
						this.FormatString += " "; // "tickles" the value so it updates the UI
						break;
				}

				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Gets or sets the format-string for the axis labels.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty( true )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public string FormatString
		{
			get
			{
				return this._formatString;
			}
			set
			{
				this._formatString = value;
				this.UpdateParentProperty( );
			}
		}

		/// <summary>
		/// Serializer for the FormatString property
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFormatString()
		{
			// Must match the initial value of _formatString, or a fresh appearance would be saved
			// needlessly.
			return ( this.FormatString != "<SERIES_LABEL>" );
		}

		/// <summary>
		/// Resets the format-string
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFormatString()
		{
			this.FormatString = "<SERIES_LABEL>";
		}

		#endregion Format

		#region ShouldSerialize

		/// <summary>
		/// Determines whether the appearance has anything to be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || this.ShouldSerializeFormatString();
		}

		#endregion

		#region Reset

		/// <summary>
		/// Resets the appearance
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Reset()
		{
			base.Reset();
			// Run after the base reset so the format-string default is not overwritten.
			this.ResetFormatString();
		}

		#endregion Reset

		#region Orientation-related

		/// <summary>
		/// Serializer for the Orientation property based upon the defaults.
		/// </summary>
		/// <returns></returns>
		protected override bool ShouldSerializeOrientation()
		{
			switch ( this.AxisNumber )
			{
				case AxisNumber.X2_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisX2GroupLabelStyle.Orientation );

				case AxisNumber.Y_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisYGroupLabelStyle.Orientation );

				case AxisNumber.Y2_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisY2GroupLabelStyle.Orientation );

				case AxisNumber.Z_Axis:
					return ( this.Orientation != DefaultConstants.D_AxisZGroupLabelStyle.Orientation );

				// Unlisted axes fall back to X axis group-label defaults, matching
				// ResetOrientation.
				default: // X_Axis: 
					return ( this.Orientation != DefaultConstants.D_AxisXGroupLabelStyle.Orientation );

			}

		}

		/// <summary>
		/// Resets the orientation
		/// </summary>
		public override void ResetOrientation()
		{
			switch ( this.AxisNumber )
			{
				case AxisNumber.X2_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisX2GroupLabelStyle.Orientation;
					break;

				case AxisNumber.Y_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisYGroupLabelStyle.Orientation;
					break;

				case AxisNumber.Y2_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisY2GroupLabelStyle.Orientation;
					break;

				case AxisNumber.Z_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisZGroupLabelStyle.Orientation;
					break;

				case AxisNumber.X_Axis:
				default:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisXGroupLabelStyle.Orientation;
					break;

			}
		}
	

		#endregion Orientation-related

		#region Cloneable

		/// <summary>
		/// Clones the AxisLabelAppearance instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			AxisSeriesLabelAppearance temp = new AxisSeriesLabelAppearance(this.parentAppearance, this.appearanceProperty, this.AxisNumber, this.component)
				{
					ClipText = this.ClipText,
					Flip = this.Flip,
					Font = this.Font.Clone() as Font,
					FontColor = this.FontColor,
					FontSizeBestFit = this.FontSizeBestFit,
					HorizontalAlign = this.HorizontalAlign,
					FormatString = this.FormatString,
					Orientation = this.Orientation,
					OrientationAngle = this.OrientationAngle,
					VerticalAlign = this.VerticalAlign,
					Visible = this.Visible,
					WrapText = this.WrapText,
				};

			// Layout is copied separately since the initializer does not cover it.
			temp.SetLayout( this.Layout.Clone() );

			return temp;
		}


		#endregion cloneable
	}

	#endregion AxisSeriesLabelAppearance
}
