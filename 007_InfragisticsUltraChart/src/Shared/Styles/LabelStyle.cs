#region Using directives

using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

#endregion
namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// Provides for the drawing of a text string. Defines a font, color, 
	/// angle, etc. for text.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class LabelStyle : AppearanceHelper, ICloneable, IDisposable
	{
		/// <summary>
		/// Defaults are the shared constants themselves, so ShouldSerializeFont and Match can
		/// compare the font by reference.
		/// </summary>
		private Font fontStyle				= DefaultConstants.D_TextFont;
		private Color fontColor				= DefaultConstants.D_TextColor;
		private bool wrapText				= false;
		private bool clipText				= true;
		private bool fontSizeBestFit		= false;
		private StringAlignment horizontalAlign = StringAlignment.Near;
		private StringAlignment verticalAlign	= StringAlignment.Center;
		private TextOrientation orientation	= TextOrientation.Horizontal;
		private int rotationAngle			= 0;
		private int dx						= 0;
		private int dy						= 0;
		private StringTrimming _Trimming	= StringTrimming.None;
		private bool _ReverseText			= false;
		private bool flip					= false;

		public LabelStyle()
		{

		}

		/// <summary>
		/// Plain fields are set directly with no parent notification; WrapText goes last through
		/// its setter, so only that one calls UpdateParentProperty.
		/// </summary>
		public LabelStyle(Font font, Color color, bool wrap, 
			bool clip, bool bestFit, StringAlignment h, 
			StringAlignment v, TextOrientation orient)
		{
			this.fontStyle = font;
			this.fontColor = color;
			this.clipText	= clip;
			this.fontSizeBestFit = bestFit;
			this.horizontalAlign = h;
			this.verticalAlign = v;
			this.orientation = orient;
			this.WrapText = wrap;
		}

		/// <summary>
		/// Makes a copy of the current object.
		/// </summary>
		/// <returns></returns>
		public LabelStyle Copy()
		{
			// Copy shares the Font instance with this object rather than cloning it, so disposing
			// the font on one affects the other.
			LabelStyle copy = new LabelStyle( this.fontStyle, this.fontColor,
				this.wrapText, this.clipText, this.fontSizeBestFit,
				this.horizontalAlign, this.verticalAlign, this.orientation);
			copy.rotationAngle	= this.rotationAngle;
			copy.flip			= this.flip;
			copy.dx				= this.dx;
			copy.dy				= this.dy;
			// WrapText is already set by the constructor; this second assignment only repeats the
			// parent notification.
			copy.WrapText		= this.WrapText;
			copy.Trimming		= this.Trimming;
			copy.ReverseText	= this.ReverseText;

			return copy;

		}


		/// <summary>
		/// Orientation wins over RotationAngle unless it is Custom, so a stored angle of 45 yields
		/// 0 while Orientation is Horizontal.
		/// </summary>
		internal int ActualRotationAngle() // used in various calculations to determine angle based on orientation
		{	
		
			switch (this.Orientation)
			{
				case TextOrientation.VerticalLeftFacing:
					return -90;
				case TextOrientation.VerticalRightFacing:
					return 90;
				case TextOrientation.Custom:
					return RotationAngle;
				default:
					return 0;
			}			
		}

		/// <summary>
		/// Cleans resources (notably the font) for derived objects.
		/// </summary>
		public virtual void Dispose()
		{
			// Only drops the reference through the setter, which also notifies the parent; the
			// Font object itself is not disposed here.
			Font = null;
		}

		#region Properties

		/// <summary>
		/// Font to use for the text when drawn.
		/// </summary>
		[LocalizedDescription("SR_344")]
		[NotifyParentProperty(true)]
		public Font Font 
		{ 
			get
			{ 
				return this.fontStyle; 
			}
			set
			{
				this.fontStyle = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeFont()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				// Reference comparison: an equal but distinct Font still counts as changed and is
				// serialized.
				return !object.ReferenceEquals( this.Font, DefaultConstants.D_GanttChartOwnersLabelStyle.Font );
			}
			return !object.ReferenceEquals( this.Font, DefaultConstants.D_TextFont );
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetFont()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.Font = DefaultConstants.D_GanttChartOwnersLabelStyle.Font;
				return;
			}
			this.Font = DefaultConstants.D_TextFont;
		}

		/// <summary>
		/// Color to use for font.
		/// </summary>
		[LocalizedDescription("SR_345")]
		[NotifyParentProperty(true)]
		public Color FontColor 
		{ 
			get
			{ 
				return this.fontColor; 
			}
			set
			{ 
				this.fontColor = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeFontColor()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.FontColor != DefaultConstants.D_GanttChartOwnersLabelStyle.FontColor;
			}
			return this.FontColor != DefaultConstants.D_TextColor; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetFontColor()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.FontColor = DefaultConstants.D_GanttChartOwnersLabelStyle.FontColor;
				return;
			}
			this.FontColor = DefaultConstants.D_TextColor; 
		}

		/// <summary>
		/// Determines whether wrapping is used.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_346")]
		public bool WrapText 
		{ 
			get
			{
				return this.wrapText; 
			}
			set
			{
				this.wrapText = value; 
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// WrapText has no ShouldSerialize method here, yet ShouldSerialize calls
		/// ShouldSerializeWrapText, so it must come from elsewhere in the partial class.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetWrapText()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.WrapText = DefaultConstants.D_GanttChartOwnersLabelStyle.WrapText;
				return;
			}
			this.WrapText = false; 
		}

		/// <summary>
		/// Determines horizontal alignment of text.
		/// </summary>
		[LocalizedDescription("SR_347")]
		[NotifyParentProperty(true)]
		public StringAlignment HorizontalAlign 
		{ 
			get
			{
				return this.horizontalAlign; 
			}
			set
			{
				this.horizontalAlign = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeHorizontalAlign()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.HorizontalAlign != DefaultConstants.D_GanttChartOwnersLabelStyle.HorizontalAlign;
			}
			return this.HorizontalAlign != StringAlignment.Near; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetHorizontalAlign()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.HorizontalAlign = DefaultConstants.D_GanttChartOwnersLabelStyle.HorizontalAlign;
				return;
			}
			this.HorizontalAlign = StringAlignment.Near; 
		}

		/// <summary>
		/// Determines vertical alignment.
		/// </summary>
		[LocalizedDescription("SR_348")]
		public StringAlignment VerticalAlign 
		{ 
			get
			{
				return this.verticalAlign; 
			}
			set
			{
				this.verticalAlign = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeVerticalAlign()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.VerticalAlign != DefaultConstants.D_GanttChartOwnersLabelStyle.VerticalAlign;
			}
			return this.VerticalAlign != StringAlignment.Center; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetVerticalAlign()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.VerticalAlign = DefaultConstants.D_GanttChartOwnersLabelStyle.VerticalAlign;
				return;
			}
			this.VerticalAlign = StringAlignment.Center; 
		}

		/// <summary>
		/// Determines whether text is clipped when it exceeds its rectangle or not.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_349")]
		public bool ClipText 
		{ 
			get
			{
				return this.clipText; 
			}
			set
			{
				this.clipText = value; 
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// The trimming mode that is used for this Label
		/// </summary>
		[LocalizedDescription( "SR_20062_21" ) ]
		[PersistenceMode( PersistenceMode.Attribute ) ]
		[DefaultValue( StringTrimming.None ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[NotifyParentProperty(true)]
		public virtual StringTrimming Trimming
		{
			get 
			{
				return this._Trimming;
			}
			set
			{
				this._Trimming = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected virtual bool ShouldSerializeTrimming()
		{
			return this.Trimming != StringTrimming.None;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public virtual void ResetTrimming()
		{
			this.Trimming = StringTrimming.None;
		}


		/// <summary>
		/// The reverseText property determines wether the text is rendered in its actual direction or the reverse direction
		/// </summary>
		[LocalizedDescription( "SR_20062_17" ) ]
		[PersistenceMode( PersistenceMode.Attribute ) ]
		[DefaultValue( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[NotifyParentProperty(true)]
		public virtual bool ReverseText
		{
			get 
			{
				return this._ReverseText;
			}
			set
			{
				this._ReverseText	= value;
				// Unlike the other setters, this one goes through UpdateAll(false, true) rather
				// than UpdateParentProperty.
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected virtual bool ShouldSerializeReverseText()
		{
			return this.ReverseText;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public virtual void ResetReverseText()
		{
			this.ReverseText = false;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeClipText()
		{				
			// The non-Gantt default for clipping is true, matching the field initializer.
			bool defaultClip = true;
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.ClipText != DefaultConstants.D_GanttChartOwnersLabelStyle.ClipText;
			}
			return this.ClipText != defaultClip;
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetClipText()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.ClipText = DefaultConstants.D_GanttChartOwnersLabelStyle.ClipText;
				return;
			}
			this.ClipText = true;
		}

		/// <summary>
		/// Determines text orientation, which is used instead of rotation angle if not Custom.
		/// </summary>
		[LocalizedDescription("SR_350")]
		[NotifyParentProperty(true)]
		public TextOrientation Orientation 
		{ 
			get
			{
				return this.orientation; 
			}
			set
			{
				this.orientation = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeOrientation()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.Orientation != DefaultConstants.D_GanttChartOwnersLabelStyle.Orientation;
			}
			return this.Orientation != TextOrientation.Horizontal; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetOrientation()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.Orientation = DefaultConstants.D_GanttChartOwnersLabelStyle.Orientation;
				return;
			}
			this.Orientation = TextOrientation.Horizontal; 
		}

		/// <summary>
		/// Determines rotation angle when orientation is set to Custom.
		/// </summary>
		[LocalizedDescription("SR_351")]
		[NotifyParentProperty(true)]
		public int RotationAngle 
		{ 
			get
			{
				return this.rotationAngle; 
			}
			set
			{
				this.rotationAngle = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeRotationAngle()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.RotationAngle != DefaultConstants.D_GanttChartOwnersLabelStyle.RotationAngle;
			}
			return this.RotationAngle != 0; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetRotationAngle()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.RotationAngle = DefaultConstants.D_GanttChartOwnersLabelStyle.RotationAngle;
				return;
			}
			this.RotationAngle = 0; 
		}

		/// <summary>
		/// Enables/disables adjusting text size to fit in the provided rectangle.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_352")]
		public bool FontSizeBestFit 
		{ 
			get
			{
				return this.fontSizeBestFit; 
			}
			set
			{
				this.fontSizeBestFit = value; 
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// FontSizeBestFit is likewise reset here while its ShouldSerialize counterpart is expected
		/// from the rest of the partial class.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetFontSizeBestFit()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.FontSizeBestFit = DefaultConstants.D_GanttChartOwnersLabelStyle.FontSizeBestFit;
				return;
			}
			this.FontSizeBestFit = false; 
		}
		#endregion
		public override string ToString()
		{
			return SR.GetString("SR_56");
		}

		#region Flip
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_353")]
		public bool Flip
		{
			get
			{
				return this.flip;
			}
			set
			{
				this.flip = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeFlip()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.Flip != DefaultConstants.D_GanttChartOwnersLabelStyle.Flip;
			}
			// Flip defaults to false, so it needs serializing only when it is true.
			return this.Flip; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetFlip()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.Flip = DefaultConstants.D_GanttChartOwnersLabelStyle.Flip;
				return;
			}
			this.Flip = false; 
		}

		#endregion

		#region Dx
		/// <summary>
		/// X offset for text in an absolute increment of pixels. -1, 0, 1 etc.
		/// </summary>
		[LocalizedDescription("SR_354")]
		[NotifyParentProperty(true)]
		public int Dx 
		{ 
			get
			{
				return this.dx; 
			}
			set
			{
				this.dx = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeDx()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.Dx != DefaultConstants.D_GanttChartOwnersLabelStyle.Dx;
			}
			return this.Dx != 0; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetDx()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.Dx = DefaultConstants.D_GanttChartOwnersLabelStyle.Dx;
				return;
			}
			this.Dx = 0; 
		}
		#endregion
		#region Dy
		/// <summary>
		/// Y offset for text in an absolute increment of pixels. -1, 0, 1 etc.
		/// </summary>
		[LocalizedDescription("SR_355")]
		[NotifyParentProperty(true)]
		public int Dy
		{ 
			get
			{
				return this.dy; 
			}
			set
			{
				this.dy = value; 
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected bool ShouldSerializeDy()
		{				
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				return this.Dy != DefaultConstants.D_GanttChartOwnersLabelStyle.Dy;
			}
			return this.Dy != 0; 
		}	

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void ResetDy()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				this.Dy = DefaultConstants.D_GanttChartOwnersLabelStyle.Dy;
				return;
			}
			this.Dy = 0; 
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Explicit interface member so callers of the public Clone get a typed LabelStyle.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Returns a deep copy of the current instance
		/// </summary>
		/// <returns></returns>
		public LabelStyle Clone()
		{
			// Properties are set through their setters, so each assignment notifies this new
			// style's parent.
			LabelStyle newLabelStyle = new LabelStyle();
			
			newLabelStyle.ClipText					= this.ClipText				;
			newLabelStyle.Dx						= this.Dx					;
			newLabelStyle.Dy						= this.Dy					;
			newLabelStyle.Flip						= this.Flip					;
			// A null Font stays null on the clone instead of throwing; otherwise the Font is
			// cloned, unlike Copy and CopyTo.
			if (this.Font != null)
				newLabelStyle.Font = this.Font.Clone() as Font;
			newLabelStyle.FontColor					= this.FontColor			;
			newLabelStyle.FontSizeBestFit			= this.FontSizeBestFit		;
			newLabelStyle.HorizontalAlign			= this.HorizontalAlign		;
			newLabelStyle.Orientation				= this.Orientation			;
			newLabelStyle.RotationAngle				= this.RotationAngle		;
			newLabelStyle.VerticalAlign				= this.VerticalAlign		;
			newLabelStyle.WrapText					= this.WrapText				;
			newLabelStyle.Trimming					= this.Trimming				;
			newLabelStyle.ReverseText				= this.ReverseText				;

			return newLabelStyle;
		}

		#endregion

		#region ShouldSerialize and Reset methods

		
		[EditorBrowsable( EditorBrowsableState.Never )]	
		public bool ShouldSerialize()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				// Under a Gantt parent the whole style is compared against the Gantt defaults at
				// once rather than per property.
				return !this.Match( DefaultConstants.D_GanttChartOwnersLabelStyle  );
			}
			return	ShouldSerializeTrimming() ||
					ShouldSerializeReverseText() ||
					ShouldSerializeClipText() ||
					ShouldSerializeDx() ||
					ShouldSerializeDy() ||
					ShouldSerializeFlip() ||
					ShouldSerializeFont() ||
					ShouldSerializeFontColor() ||
					ShouldSerializeFontSizeBestFit() ||
					ShouldSerializeHorizontalAlign() ||
					ShouldSerializeOrientation() ||
					ShouldSerializeRotationAngle() ||
					ShouldSerializeVerticalAlign() ||
					ShouldSerializeWrapText();

		}

		
		[EditorBrowsable( EditorBrowsableState.Never )]	
		public void Reset()
		{
			//We need to see whether this object is a GanttChartAppearance
			//If it is then the Gantt Chart specific defualts should be used //
			if ( this.parentAppearance is GanttChartAppearance )
			{
				// Copies the Gantt defaults, including their Font reference, so afterwards Match
				// against those defaults is true.
				DefaultConstants.D_GanttChartOwnersLabelStyle.CopyTo( this );
				return;
			}
			ResetClipText();
			ResetDx();
			ResetDy();
			ResetFlip();
			ResetFont();
			ResetFontColor();
			ResetFontSizeBestFit();
			ResetHorizontalAlign();
			ResetOrientation();
			ResetRotationAngle();
			ResetVerticalAlign();
			ResetWrapText();
			ResetTrimming();
			ResetReverseText();
		}

		/// <summary>
		/// Determines if this Instance's Property Values Match that of Argument
		/// </summary>
		/// <param name="styleB"></param>
		/// <returns></returns>
		public bool Match( LabelStyle styleB )
		{
			// Font is compared by reference, so two styles with equal but separate fonts do not
			// match.
			return styleB != null	&& 
					this.Trimming == styleB.Trimming &&
					this.ReverseText == styleB.ReverseText &&
					this.ClipText == styleB.ClipText && 
					this.Dx == styleB.Dx && 
					this.Dy == styleB.Dy && 
					this.Flip == styleB.Flip && 
					object.ReferenceEquals ( this.Font, styleB.Font ) && 
					this.FontColor == styleB.FontColor && 
					this.FontSizeBestFit == styleB.FontSizeBestFit && 
					this.HorizontalAlign == styleB.HorizontalAlign && 
					this.Orientation == styleB.Orientation && 
					this.RotationAngle == styleB.RotationAngle && 
					this.VerticalAlign == styleB.VerticalAlign && 
					this.WrapText == styleB.WrapText;
		}

		#endregion
		
		#region DATA PERSISTENCE Support
		
		/// <summary>
		/// Copies the values from the current instance to the destination
		/// </summary>
		/// <param name="destination"></param>
		public void CopyTo( LabelStyle destination )
		{
			// A null destination gets a fresh instance that is local to this method, so the copied
			// values are discarded.
			if (destination == null)			
				destination = new LabelStyle();
			
			destination.ClipText			= this.ClipText			;
			destination.Dx					= this.Dx				;
			destination.Dy					= this.Dy				;
			destination.Flip				= this.Flip				;
			// The Font reference is shared with the destination rather than cloned.
			destination.Font				= this.Font				;
			destination.FontColor			= this.FontColor		;
			destination.FontSizeBestFit		= this.FontSizeBestFit	;
			destination.HorizontalAlign		= this.HorizontalAlign	;
			destination.Orientation			= this.Orientation		;
			destination.RotationAngle		= this.RotationAngle	;
			destination.VerticalAlign		= this.VerticalAlign	;
			destination.WrapText			= this.WrapText			;
			destination.ReverseText			= this.ReverseText		;
			destination.Trimming			= this.Trimming			;
		}

		#endregion

		

	}
}
