using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;
using Infragistics.UltraChart.Shared.Styles;
namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Base class for the appearance settings of axis labels.
	/// </summary>
	public abstract partial class AxisLabelAppearanceBase : AppearanceHelper, ICloneable, ITextOrientation, ITextAlignment, IDisposable
	{
		#region Virtual methods that must be overriden
		/// <summary>
		/// Returns true if the Orientation property should be persisted.
		/// </summary>
		protected abstract bool ShouldSerializeOrientation();


		/// <summary>
		/// Resets the Orientation property to default value.
		/// </summary>
		public abstract void ResetOrientation();
	
		#endregion //Virtual methods that must be overriden

		#region Dispose

		/// <summary>
		/// Releases all previously allocated resources
		/// </summary>
		public virtual void Dispose()
		{
			// The label style holds the font and is disposed only when present; the layout and
			// format source are not released here.
			if (null != this.labelStyle)
				this.labelStyle.Dispose();
		}		
		#endregion //Dispose

		#region Private Members
		private AxisNumber axisNumber;
		private ChartAxisFormatSource cafs;
		private bool visible = true;
		Infragistics.UltraChart.Shared.Styles.LabelStyle labelStyle;

		#endregion //Private Members

		#region Private Properties
		/// <summary>
		/// The applicable axis number 
		/// </summary>
		protected AxisNumber AxisNumber
		{
			get
			{
				return this.axisNumber;
			}
			set
			{
				this.axisNumber = value;
			}
		}

		/// <summary>
		/// The applicable formatting properties
		/// </summary>
		protected ChartAxisFormatSource AxisFormatSource
		{
			get
			{
				return this.cafs;
			}
			set
			{
				this.cafs = value;
			}
		}
		#endregion //Private Properties

		#region Constructor
		/// <summary>
		/// Intializes Axl with its default values
		/// </summary>
		protected AxisLabelAppearanceBase()
		{
			// Each constructor builds its own label style, format source and layout, so no two
			// label appearances share mutable state; the layout is given whatever component is set
			// at this point.
			this.labelStyle = new Infragistics.UltraChart.Shared.Styles.LabelStyle();
			this.cafs = new ChartAxisFormatSource();
			this._Layout = new AxisLabelLayoutAppearance( this.component );
		}

		/// <summary>
		/// Initializes a new Axl width with the specified values
		/// </summary>

		internal AxisLabelAppearanceBase(ChartAppearance parent, string property, AxisNumber axisNumber)
			: base(parent, property)
		{
			this.labelStyle = new Infragistics.UltraChart.Shared.Styles.LabelStyle();
			this.axisNumber = axisNumber;
			this.cafs = new ChartAxisFormatSource();
			this._Layout = new AxisLabelLayoutAppearance( this.component );
		}

		/// <summary>
		/// Creates an instance of Axl
		/// </summary>
		internal AxisLabelAppearanceBase(ChartAppearance parent, string propertyName, AxisNumber axisNumber, IChartComponent component)
			: base(parent, propertyName, component)
		{
			this.labelStyle = new Infragistics.UltraChart.Shared.Styles.LabelStyle();
			this.axisNumber = axisNumber;
			this.cafs = new ChartAxisFormatSource();
			this._Layout = new AxisLabelLayoutAppearance( this.component );
		}
		#endregion Constructor

		/// <summary>
		/// Used when an item is moved to another axis, so the per-axis alignment defaults in
		/// ShouldSerialize and Reset methods follow the new axis number.
		/// </summary>
		internal void SetAxisNumber( AxisNumber axis )
		{
			this.axisNumber = axis;
		}

		#region OrientationAngle

		/// <summary>
		/// Gets/sets the rotation angle of the item labels.
		/// </summary>
		[LocalizedDescription("SR261")]
		[DefaultValue(0)]
		[Editor("Infragistics.UltraChart.Resources.Editor.ShadowControlEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public int OrientationAngle
		{
			get 
			{
				return this.labelStyle.RotationAngle;
			}
			set
			{
				this.labelStyle.RotationAngle = value;
				// Every label setter stores into the shared LabelStyle and then notifies the
				// parent, so designer and chart see the change; setting labelStyle directly skips
				// that notification.
				this.UpdateParentProperty();
			}
		}
		#endregion//OrientationAngle

		#region Flip


		/// <summary>
		/// Gets/sets the whether to flip the label.
		/// </summary>
		[LocalizedDescription("SR_260")]
		[DefaultValue(false)]
		public bool Flip
		{
			get 
			{
				return this.labelStyle.Flip;
			}
			set
			{
				this.labelStyle.Flip = value;
				this.UpdateParentProperty();
			}

		}
		#endregion//Flip

		#region LabelStyle
		/// <summary>
		/// Gets A LabelStyle object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable (false) ]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Infragistics.UltraChart.Shared.Styles.LabelStyle LabelStyle
		{
			get
			{
				return this.labelStyle;
			}
		}
		#endregion //LabelStyle

		#region Visible

		/// <summary>
		/// Specifies the visibility of the object
		/// </summary>
		[LocalizedDescription("SR_19")]
		[NotifyParentProperty(true)]
		public bool Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				this.visible = value;
				this.UpdateParentProperty();
			}
		}
		/// <summary>
		/// Returns true if the Visibile property is should be persisted.
		/// </summary>
		protected bool ShouldSerializeVisible()
		{
			bool returnValue = true;
			return (this.visible != returnValue);
		}


		/// <summary>
		/// Resets the Visible property to default value.
		/// </summary>
		public void ResetVisible()
		{
			this.Visible = true;
		}

		#endregion //Visible

		#region Font
		/// <summary>
		/// Gets/sets the font for the text in the object.
		/// </summary>
		[LocalizedDescription("SR_24")]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Drawing.Font), "Microsoft Sans Serif, 7.8pt")]
		public Font Font
		{
			get
			{
				return this.labelStyle.Font;
			}
			set
			{
				this.labelStyle.Font = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns true if the Font property should be persisted.
		/// </summary>
		protected bool ShouldSerializeFont()
		{
			// Font is compared by value with the axis label default, so an equal but separate Font
			// object is not persisted.
			return false == this.labelStyle.Font.Equals( DefaultConstants.D_AxisLabelFont );
		}


		/// <summary>
		/// Resets the Font property to default value.
		/// </summary>
		public void ResetFont()
		{
			this.Font = DefaultConstants.D_AxisLabelFont;
		}
		#endregion Font

		#region FontColor

		/// <summary>
		/// Gets/sets the color of the font to be used.
		/// </summary>		
		[LocalizedDescription("SR_25")]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "Black")]
		public Color FontColor
		{
			get
			{
				return this.labelStyle.FontColor;
			}
			set
			{
				this.labelStyle.FontColor = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns true if the FontColor property should be persisted.
		/// </summary>
		protected bool ShouldSerializeFontColor()
		{
			// The default color used here is the title font color; ShouldSerializeFontColor and
			// ResetFontColor both use it, so changing one without the other would persist a value
			// right after a reset.
			return this.labelStyle.FontColor != DefaultConstants.D_TitleFontColor;
		}

		/// <summary>
		/// Resets the FontColor property to default value.
		/// </summary>
		public void ResetFontColor()
		{
			// This writes the label style directly and skips UpdateParentProperty, unlike the
			// FontColor setter.
			this.labelStyle.FontColor = DefaultConstants.D_TitleFontColor;
		}
		#endregion //FontColor

		#region WrapText		
		/// <summary>
		/// Gets/sets whether to wrap the text. 
		/// </summary>
		[LocalizedDescription("SR_26")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool WrapText
		{
			get
			{
				return this.labelStyle.WrapText;
			}
			set
			{
				this.labelStyle.WrapText = value;
				this.UpdateParentProperty();
			}
		}


		/// <summary>
		/// Resets the WrapText property to default value.
		/// </summary>
		public void ResetWrapText()
		{
			this.WrapText = false;
		}
		#endregion

		#region HorizontalAlign

		/// <summary>
		/// Gets/sets the horizontal alignment of the object.
		/// </summary>
		[LocalizedDescription("SR_27")]
		[NotifyParentProperty(true)]
		public StringAlignment HorizontalAlign
		{
			get
			{
				return this.labelStyle.HorizontalAlign;
			}
			set
			{
				this.labelStyle.HorizontalAlign = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns true if the HorizontalAlign property should be persisted.
		/// </summary>
		protected bool ShouldSerializeHorizontalAlign()
		{
			bool returnValue = true;
			// Alignment defaults differ per axis, so the comparison uses the default style for
			// this item's axis; any axis number not listed falls back to the X axis defaults.
			switch(this.axisNumber)
			{
				case AxisNumber.X_Axis:
				default:
				{
					returnValue = this.labelStyle.HorizontalAlign != DefaultConstants.D_AxisXLabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.X2_Axis:
				{
					returnValue = this.labelStyle.HorizontalAlign != DefaultConstants.D_AxisX2LabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.Y_Axis:
				{
					returnValue = this.labelStyle.HorizontalAlign != DefaultConstants.D_AxisYLabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.Y2_Axis:
				{
					returnValue = this.labelStyle.HorizontalAlign != DefaultConstants.D_AxisY2LabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.Z_Axis:
				{
					returnValue = this.labelStyle.HorizontalAlign != DefaultConstants.D_AxisZLabelStyle.HorizontalAlign;
					break;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Resets the HorizontalAlign property to default value.
		/// </summary>
		public void ResetHorizontalAlign()
		{
			// The reset cases must match ShouldSerializeHorizontalAlign case for case, or a reset
			// value would still be reported as changed.
			switch(this.axisNumber)
			{
				case AxisNumber.X_Axis:
				default:
				{
					this.labelStyle.HorizontalAlign = DefaultConstants.D_AxisXLabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.X2_Axis:
				{
					this.labelStyle.HorizontalAlign = DefaultConstants.D_AxisX2LabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.Y_Axis:
				{
					this.labelStyle.HorizontalAlign = DefaultConstants.D_AxisYLabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.Y2_Axis:
				{
					this.labelStyle.HorizontalAlign = DefaultConstants.D_AxisY2LabelStyle.HorizontalAlign;
					break;
				}
				case AxisNumber.Z_Axis:
				{
					this.labelStyle.HorizontalAlign = DefaultConstants.D_AxisZLabelStyle.HorizontalAlign;
					break;
				}
			}
		}
		#endregion //HorizontalAlign

		#region VerticalAlign

		/// <summary>
		/// Gets/sets the vertical alignment of the object.
		/// </summary>
		[LocalizedDescription("SR_28")]
		[NotifyParentProperty(true)]
		public StringAlignment VerticalAlign
		{
			get
			{
				return this.labelStyle.VerticalAlign;
			}
			set
			{
				this.labelStyle.VerticalAlign = value;
				this.UpdateParentProperty();
			}
		}


		/// <summary>
		/// Returns true if the VerticalAlign property should be persisted.
		/// </summary>
		protected bool ShouldSerializeVerticalAlign()
		{
			// Every path returns, including default, which is why no trailing return is needed
			// after the switch.
			switch(this.axisNumber)
			{
				case AxisNumber.X_Axis:
				default:
				{
					return this.labelStyle.VerticalAlign != DefaultConstants.D_AxisXLabelStyle.VerticalAlign;
				}
				case AxisNumber.X2_Axis:
				{
					return this.labelStyle.VerticalAlign != DefaultConstants.D_AxisX2LabelStyle.VerticalAlign;
				}
				case AxisNumber.Y_Axis:
				{
					return this.labelStyle.VerticalAlign != DefaultConstants.D_AxisYLabelStyle.VerticalAlign;
				}
				case AxisNumber.Y2_Axis:
				{
					return this.labelStyle.VerticalAlign != DefaultConstants.D_AxisY2LabelStyle.VerticalAlign;
				}
				case AxisNumber.Z_Axis:
				{
					return this.labelStyle.VerticalAlign != DefaultConstants.D_AxisZLabelStyle.VerticalAlign;
				}
			}
		}

		/// <summary>
		/// Resets the VerticalAlign property to default value.
		/// </summary>
		public void ResetVerticalAlign()
		{
			switch(this.axisNumber)
			{
				case AxisNumber.X_Axis:
				default:
				{
					this.labelStyle.VerticalAlign = DefaultConstants.D_AxisXLabelStyle.VerticalAlign;
					break;
				}
				case AxisNumber.X2_Axis:
				{
					this.labelStyle.VerticalAlign = DefaultConstants.D_AxisX2LabelStyle.VerticalAlign;
					break;
				}
				case AxisNumber.Y_Axis:
				{
					this.labelStyle.VerticalAlign = DefaultConstants.D_AxisYLabelStyle.VerticalAlign;
					break;
				}
				case AxisNumber.Y2_Axis:
				{
					this.labelStyle.VerticalAlign = DefaultConstants.D_AxisY2LabelStyle.VerticalAlign;
					break;
				}
				case AxisNumber.Z_Axis:
				{
					this.labelStyle.VerticalAlign = DefaultConstants.D_AxisZLabelStyle.VerticalAlign;
					break;
				}
			}
		}
		#endregion //VerticalAlign

		#region ClipText

		/// <summary>
		/// Gets/sets whether to clip the text that does not fit in the span provided.
		/// </summary>
		[LocalizedDescription("SR_29")]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ClipText
		{
			get
			{
				return this.labelStyle.ClipText;
			}
			set
			{
				this.labelStyle.ClipText = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns true if the ClipText property should be persisted.
		/// </summary>
		protected bool ShouldSerializeClipText()
		{
			// ClipText and FontSizeBestFit are never persisted and their Reset methods do nothing,
			// so values set in code are lost when the designer reloads the form.
			return false;
		}

		/// <summary>
		/// Resets the ClipText property to default value.
		/// </summary>
		public void ResetClipText()
		{
		}
		#endregion //ClipText

		#region Orientation

		/// <summary>
		/// Gets/sets the text orientation. Possible values are Horizontal, Vertical Right-Facing or Vertical Left-Facing.
		/// </summary>
		[LocalizedDescription("SR_30")]
		[NotifyParentProperty(true)]
		public TextOrientation Orientation		
		{
			get
			{
				return this.labelStyle.Orientation;
			}
			set
			{
				this.labelStyle.Orientation = value;
				this.UpdateParentProperty();
			}
		}
		#endregion//Orientation

		#region FontSizeBestFit

		/// <summary>
		/// Determines if the font's size should automatically shrink so the text fits within the span of its bounding rectangle.
		/// The font size of text can be automatically reduced to fit the text within the bounding rectangle. 
		/// The reduction size is one half the specified Font's font size units.
		/// </summary>
		[LocalizedDescription("SR_31")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool FontSizeBestFit
		{
			get
			{
				return this.labelStyle.FontSizeBestFit;
			}
			set
			{
				this.labelStyle.FontSizeBestFit = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines if the FontSizeBestFit property should be persisted or not.
		/// </summary>
		protected bool ShouldSerializeFontSizeBestFit()
		{
			return false;
		}

		/// <summary>
		/// Resets the FontSizeBestFit property to respective default value.
		/// </summary>
		public void ResetFontSizeBestFit()
		{
		}
		#endregion //FontSizeBestFit

		#region ReverseText		
		/// <summary>
		/// Returns or sets whether the characters in the text should be reversed when drawing it.
		/// </summary>
		[LocalizedDescription("SR_20062_3")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public virtual bool ReverseText
		{
			get
			{
				return this.labelStyle.ReverseText;
			}
			set
			{
				this.labelStyle.ReverseText = value;
				this.UpdateParentProperty();
			}
		}
		/// <summary>
		/// Determines if the ReverseText property should be persisted or not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeReverseText()
		{
			// ReverseText defaults to false, so it is persisted exactly when it is true.
			return this.ReverseText;
		}
		/// <summary>
		/// Resets the ReverseText property to respective default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetReverseText()
		{
			this.ReverseText = false;
		}
		#endregion //ReverseText

		#region ShouldSerialize
		/// <summary>
		/// Determines if any property of the AxisLabelAppearance should be persisted or not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool ShouldSerialize()
		{
			// Any single property differing from its default makes the whole label appearance
			// persist; the short-circuit stops at the first one found. Layout is not part of this
			// check.
			if (this.ShouldSerializeReverseText() ||
				this.ShouldSerializeClipText() ||   
				this.ShouldSerializeFont() ||
				this.ShouldSerializeFontColor() ||
				this.ShouldSerializeFontSizeBestFit() ||
				this.ShouldSerializeHorizontalAlign() ||
				this.ShouldSerializeOrientation() ||
				this.ShouldSerializeVerticalAlign() ||
				this.ShouldSerializeVisible() ||
				this.ShouldSerializeWrapText())
				{
					return true;
				}
			return false;
		}
		#endregion //ShouldSerialize

		#region Reset
		/// <summary>
		/// Resets all properties of the AxisLabelAppearance to their respective default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			// Layout is not reset here; ResetLayout must be called separately.
			this.ResetClipText();
			this.ResetFont();
			this.ResetFontColor();
			this.ResetFontSizeBestFit();
			this.ResetHorizontalAlign();
			this.ResetOrientation();
			this.ResetVerticalAlign();
			this.ResetVisible();
			this.ResetWrapText();
			this.ResetReverseText();
		}
		#endregion //Reset

		#region Clone
		/// <summary>
		/// Creates a deep, copy of the AxisLabelAppearance.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public virtual object Clone()
		{
			// MemberwiseClone shares every reference field, including the layout and format
			// source, between the original and the copy; only the label style and its font are
			// replaced below.
			object clone= base.MemberwiseClone();
			// The deep part runs for every subclass, so no copy shares the original's label style.
			AxisLabelAppearanceBase axAp = clone as AxisLabelAppearanceBase;
			if(axAp!=null)
			{
				axAp.labelStyle = this.labelStyle.Copy();
				// The font is cloned separately so that disposing one label appearance does not
				// dispose the font still used by its copy.
				axAp.labelStyle.Font = this.labelStyle.Font.Clone() as Font;
			}
			return clone;
		}
		#endregion //Clone

		#region Layout
		/// <summary>
		/// Gets/sets AxisLabelLayoutStrategy. The AxisLabelLayoutStrategy specifies additional configuration details affecting the placement of the Axis labels.
		/// </summary>
		[LocalizedDescription("SR_20062_1")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual AxisLabelLayoutAppearance Layout
		{
			get 
			{
				return this._Layout;
			}
		} private AxisLabelLayoutAppearance _Layout;

		/// <summary>
		/// Determines if the AxisLabelLayoutAppearance property should be persisted or not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLayout()
		{
			return this.Layout.ShouldSerialize();
		}

		/// <summary>
		/// Resets AxisLabelLayoutAppearance to their respective default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLayout()
		{
			this.Layout.Reset();
		}

		/// <summary>
		/// Sets Layout to specified value
		/// </summary>
		/// <param name="value">The new layout appearance.</param>
		protected virtual void SetLayout( AxisLabelLayoutAppearance value )
		{
			// A null layout is ignored so Layout never returns null; the new layout is attached to
			// this component before the chart refreshes.
			if ( value != null )
			{
				this._Layout = value;
				this._Layout.SetComponent( this.component );
				UpdateAll( false, true );
			}
		}
		#endregion //Layout
	
		#region SetComponent
		/// <summary>
		/// Specifies chart component to be associated with the object.
		/// </summary>
		/// <param name="chartComponent">The chart component.</param>
		public override void SetComponent( IChartComponent chartComponent )
		{
			base.SetComponent( chartComponent );
			// The layout keeps its own component reference, so it has to be moved along with this
			// object or it would still point at the old chart.
			this.Layout.SetComponent( chartComponent );
		}
		#endregion
	}
}
