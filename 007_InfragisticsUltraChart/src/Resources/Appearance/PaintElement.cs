namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Xml;

	using Infragistics.UltraChart.Resources.Editor;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// The PaintElement class encapsulates the attributes and behaviors commonly
	/// associated with paint elements in a chart.
	/// </summary>
	[TypeConverter(typeof(Infragistics.UltraChart.Resources.Appearance.PaintElementConverter))]
	public class PaintElement : AppearanceHelper, System.ICloneable
	{
		#region constructors

		internal PaintElement(ChartAppearance parent, string property) : base(parent, property) 
		{
			// The template must be assigned before initFields, which reads from it.
			defaultPE = standardPE;
			initFields();
		}

		
		/// <summary>
		/// Creates a new PaintElement
		/// </summary>
		public PaintElement()
		{
			defaultPE = standardPE;
			initFields();
		}


		/// <summary>
		/// Creates a PaintElement with a fill color specified.
		/// </summary>
		/// <param name="fillColor">The color to apply to the element's fill.</param>
		public PaintElement(Color fillColor)
		{
			defaultPE = standardPE;
			initFields();
			// The field is set directly so that the parent is not notified while the object is
			// being constructed.
			this.fill = fillColor;
		}


		/// <summary>
		/// Creates a PaintElement used for creating 2 state gradients.
		/// </summary>
		/// <param name="fillColor">The gradient's starting color.</param>
		/// <param name="fillStopColor">The gradient's stopping color.</param>
		public PaintElement(Color fillColor, Color fillStopColor)
		{
			defaultPE = standardPE;
			initFields();
			this.fill = fillColor;
			this.fill_stop_color = fillStopColor;
		}


		/// <summary>
		/// Creates a 2 state PaintElement using a gradient style.
		/// </summary>
		/// <param name="fillColor">THe gradient's starting color.</param>
		/// <param name="fillStopColor">The gradient's stopping color.</param>
		/// <param name="gradientStyle">the gradient's style.</param>
		public PaintElement(Color fillColor, Color fillStopColor, GradientStyle gradientStyle)
		{
			defaultPE = standardPE;
			initFields();
			this.elementType = PaintElementType.Gradient;
			this.fill = fillColor;
			this.fill_stop_color = fillStopColor;
			this.fill_gradient_style = gradientStyle;
			
		}


		/// <summary>
		/// Creates a PaintElement for an image.
		/// </summary>
		/// <param name="image">The image to fill the element with.</param>
		public PaintElement(Image image)
		{
			defaultPE = standardPE;
			initFields();
			this.fill_image = image;
			this.elementType = PaintElementType.Image;
		}


		/// <summary>
		/// Creates a fully defined PaintElement, only constructor having all
		/// relevant members exposed in the constructor list.
		/// </summary>
		/// <param name="fill"></param>
		/// <param name="fillStopColor"></param>
		/// <param name="fillOpacity"></param>
		/// <param name="fillStopOpacity"></param>
		/// <param name="fillGradientStyle"></param>
		/// <param name="elementType"></param>
		public PaintElement(Color fill, Color fillStopColor, byte fillOpacity, byte fillStopOpacity, GradientStyle fillGradientStyle, PaintElementType elementType)
		{
			// Fields not passed in take the template's values from initFields.
			defaultPE = standardPE;
			initFields();
			this.Fill = fill;
			this.FillStopColor = fillStopColor;
			this.FillOpacity = fillOpacity;
			this.FillStopOpacity = fillStopOpacity;
			this.FillGradientStyle = fillGradientStyle;
			// The setters call UpdateParentProperty, but there is no parent at this point.
			this.ElementType = elementType;			
			
		}

		/// <summary>
		/// Other appearances can supply their own defaults here. The ShouldSerialize and Reset
		/// methods then compare against this template instead of the standard one.
		/// </summary>
		internal PaintElement(DefaultPaintElement defaultPETemplate)
		{
			defaultPE = defaultPETemplate;
			initFields();
		}


		#endregion constructors


		#region overrides

		/// <summary>
		/// Overrides object.ToString()
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return ElementType.ToString();
		}


		#endregion overrides

		
		#region Methods

		/// <summary>
		/// Determines whether all settings of this PaintElement match those of another PaintElement.
		/// </summary>
		/// <param name="paintElementB">The PaintElement to compare with.</param>
		/// <returns>True if all settings are equal.</returns>
		public bool Match(PaintElement paintElementB)
		{
			// Brushes and images are compared by reference, so clones never match. Passing null
			// throws NullReferenceException.
			return this.CustomBrush == paintElementB.CustomBrush &&
				   this.ElementType == paintElementB.ElementType &&
				   this.Fill == paintElementB.Fill &&
				   this.FillGradientStyle == paintElementB.FillGradientStyle &&
				   this.FillImage == paintElementB.FillImage &&
				   this.FillOpacity == paintElementB.FillOpacity &&
				   this.FillStopColor == paintElementB.FillStopColor &&
				   this.FillStopOpacity == paintElementB.FillStopOpacity &&
				   this.Hatch == paintElementB.Hatch &&
				   this.ImageFitStyle == paintElementB.ImageFitStyle &&
				   this.ImagePath == paintElementB.ImagePath &&
				   this.ImageWrapMode == paintElementB.ImageWrapMode &&
				   this.Stroke == paintElementB.Stroke &&
				   this.StrokeOpacity == paintElementB.StrokeOpacity &&
				   this.StrokeWidth == paintElementB.StrokeWidth &&
				   this.Texture == paintElementB.Texture &&
				   this.TextureApplication == paintElementB.TextureApplication;
		}

		private void initFields()
		{
			// Copies every template value, so a new element starts equal to its defaults and
			// ShouldSerialize returns false.
			fill_stop_opacity = defaultPE.FillStopOpacity;
			fill_opacity = defaultPE.FillOpacity;
			stroke_opacity = defaultPE.StrokeOpacity;
			stroke_width = defaultPE.StrokeWidth;
			stroke = defaultPE.Stroke;
			
			shadow = defaultPE.Shadow;
			fill = defaultPE.Fill;
			fill_stop_color = defaultPE.FillStopColor;
			imageWrapMode = defaultPE.ImageWrapMode;
			hatch = defaultPE.Hatch;
			fill_gradient_style = defaultPE.FillGradientStyle;
			elementType = defaultPE.ElementType;
            imageFitStyle = defaultPE.ImageFitStyle;
		}

        #region TextureApplication

        /// <summary>
        /// Specifies whether to use the texture as is or apply it's inverse.
        /// </summary>
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("SR_356")]
        [BrowsableForPaintElementType(PaintElementType.Texture)]
		[DefaultValue(TextureApplicationStyle.Normal)]
        public TextureApplicationStyle TextureApplication
        {
            get
            {
                return this._textureApplication;
            }
            set
            {
                this._textureApplication = value;
            }
        }

        private TextureApplicationStyle _textureApplication = TextureApplicationStyle.Normal;

        /// <summary>
        /// Used by code serializer to determine whether to do serialization of the property or not.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTextureApplication()
        {
            return this.TextureApplication != TextureApplicationStyle.Normal;
        }

        /// <summary>
        /// Resets the property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTextureApplication()
        {
            this.TextureApplication = TextureApplicationStyle.Normal;
        }

        #endregion // TextureApplication

        #region Texture

        /// <summary>
        /// Used to apply a texture to the UI element.  This only applies when ElementType is PaintElementType.Texture is specified.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.UltraChart.Resources.Editor.TextureEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("SR_357")]
        [BrowsableForPaintElementType(PaintElementType.Texture)]
		[DefaultValue(TexturePresets.LightGrain)]
        public TexturePresets Texture
        {
            get { return _texture; }
            set
            {
                _texture = value;
                this.UpdateParentProperty();
            }
        }

        private TexturePresets _texture = TexturePresets.LightGrain;

        /// <summary>
        /// Used by code serializer to determine whether to do serialization of the property or not.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTexture()
        {
            return this.Texture != TexturePresets.LightGrain;
        }

        /// <summary>
        /// Resets the property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTexture()
        {
            this.Texture = TexturePresets.LightGrain;
        }

        #endregion // Texture

        #region ImageFitStyle
        /// <summary>
        /// Used to determine whether or not the image should be stretched to fit the entire region or should
        /// it be rendered at its original size without being stretched.
        /// </summary>
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("SR_244")]
        [WizardBrowsable(false)]
        [BrowsableForPaintElementType(PaintElementType.Image)]
		[DefaultValue(ImageFitStyle.StretchedFit)]
        public ImageFitStyle ImageFitStyle
        {
            get
            {
                return this.imageFitStyle;
            }
            set
            {
                this.imageFitStyle = value;
                this.UpdateParentProperty();
            }
        }

        /// <summary>
        /// Used by code serializer to determine whether to do serialization of the property or not.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeImageFitStyle()
        {
            // Unlike other Reset methods, this one writes the field directly, so the parent is not
            // notified.
            return ! this.imageFitStyle.Equals( this.defaultPE.ImageFitStyle );
        }

        /// <summary>
        /// Resets the property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetImageFitStyle()
        {
            this.imageFitStyle = defaultPE.ImageFitStyle;
        }

        #endregion // ImageFitStyle

		/// <summary>
		/// The ElementType is used to determine what types of Brush objects to
		/// create to create the ui element. The type can be None, SolidFill, Image,
		/// Hatch, Gradient, Texture or CustomBrush.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_221")]
		public PaintElementType ElementType
		{
			get
			{
				return elementType;
			}
			set
			{
				elementType = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeElementType()
		{

            // For an IconAppearance or the GridPE the element type is serialized
            // whenever it is not None.
            if ((this.parentAppearance is IconAppearance) &&
                (this.ElementType != PaintElementType.None))
                return true;

            // The grid element is always serialised when it is not None, even if it matches its
            // template, presumably so that its type survives whatever default applies when the
            // designer code is reloaded.
            if (this.appearanceProperty == "GridPE" &&
                this.ElementType != PaintElementType.None)
                return true;


			return elementType != defaultPE.ElementType;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetElementType()
		{
			ElementType = defaultPE.ElementType;
		}

		/// <summary>
		/// Used to fill a region with an image.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_222")]
        [WizardBrowsable(false)]
		[BrowsableForPaintElementType(PaintElementType.Image)]
		[DefaultValue(WrapMode.Tile)]
		public WrapMode ImageWrapMode
		{
			get
			{
				return imageWrapMode;
			}
			set
			{
				imageWrapMode = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeImageWrapMode()
		{
			return imageWrapMode != defaultPE.ImageWrapMode;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetImageWrapMode()
		{
			ImageWrapMode = defaultPE.ImageWrapMode;
		}

		/// <summary>
		/// Used to specify the hatch style to use to fill a region with.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor("Infragistics.UltraChart.Resources.Editor.HatchEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("SR_223")]
		[BrowsableForPaintElementType(PaintElementType.Hatch)]
		[DefaultValue(FillHatchStyle.None)]
		public FillHatchStyle Hatch
		{
			get
			{
				return hatch;
			}
			set
			{
				hatch = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHatch()
		{
			return hatch != defaultPE.Hatch;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHatch()
		{
			Hatch = defaultPE.Hatch;
		}

		/// <summary>
		/// Used to specify the color of the item to be filled in.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_224")]
		[BrowsableForPaintElementType(
			PaintElementType.SolidFill | 
			PaintElementType.Hatch | PaintElementType.Gradient | PaintElementType.Texture
			)
		
		]
		public Color Fill
		{
			get
			{
				return fill;	
			}
			set
			{
				fill = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFill()
		{
			return fill != defaultPE.Fill;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFill()
		{
			Fill = defaultPE.Fill;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("SR_264")]
		public Brush CustomBrush
		{
			get
			{
				return this._CustomBrush;
			}
			set
			{
				this._CustomBrush = value;
			}
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCustomBrush()
        {
            // Brushes cannot be serialised as designer code, so the custom brush is always left
            // out and has to be set at runtime.
            return false;
        }

		[NonSerialized]
		private Brush _CustomBrush = null;


		/// <summary>
		/// Used to specify the color of the stop in a to stop gradient.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_225")]
		[BrowsableForPaintElementType(
			 PaintElementType.Hatch | PaintElementType.Gradient)]
        [DefaultValue(typeof(Color), "Transparent")]
		public Color FillStopColor
		{
			get
			{
				return this.fill_stop_color;
			}
			set
			{
				fill_stop_color = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillStopColor()
		{
			return fill_stop_color != defaultPE.FillStopColor;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillStopColor()
		{
			FillStopColor = defaultPE.FillStopColor;
		}

		/// <summary>
		/// Used to specify the opacity of the stop in a two stop gradient.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.OpacityEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_226")]
		[BrowsableForPaintElementType(
			PaintElementType.Hatch | 
			 PaintElementType.Gradient
			)]
		[DefaultValue((byte)255)]
		public byte FillStopOpacity
		{
			get
			{
				return fill_stop_opacity;
			}
			set
			{
				fill_stop_opacity = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillStopOpacity()
		{
			return fill_stop_opacity != defaultPE.FillStopOpacity;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillStopOpacity()
		{
			FillStopOpacity = defaultPE.FillStopOpacity;
		}

		/// <summary>
		/// Used to specify the opacity of the main fill color.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.OpacityEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_227")]
		[BrowsableForPaintElementType(
			PaintElementType.SolidFill | 
			PaintElementType.Hatch | 
			PaintElementType.Gradient | 
			PaintElementType.Texture)]
		public byte FillOpacity
		{
			get
			{
				return fill_opacity;
			}
			set
			{
				fill_opacity = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillOpacity()
		{
			return fill_opacity != defaultPE.FillOpacity;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillOpacity()
		{
			FillOpacity = defaultPE.FillOpacity;
		}

		/// <summary>
		/// Used to specify the gradient style to be applied when filling a region.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.GradientEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_229")]
		[BrowsableForPaintElementType(PaintElementType.Gradient)]
		[DefaultValue(GradientStyle.None)]
		public GradientStyle FillGradientStyle
		{
			get
			{
				return fill_gradient_style;
			}
			set
			{
				fill_gradient_style = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillGradientStyle()
		{
			return fill_gradient_style != defaultPE.FillGradientStyle;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillGradientStyle()
		{
			FillGradientStyle = defaultPE.FillGradientStyle;
		}

		/// <summary>
		/// Used to specify the image to fill a region with.
		/// </summary>
		[BrowsableForPaintElementType(PaintElementType.Image | 
			PaintElementType.Texture)]
		[Browsable(true)] 
		[WebBrowsable(false)]
		[WizardBrowsable(false)]
		[LocalizedDescription("SR_265")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Image FillImage
		{
			get
			{
				return fill_image;
			}
			set
			{
				this.fill_image = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// The ImagePath property can be used to specify the path to use to retrieve
		/// an image to be placed into the FillImage property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
		[WizardBrowsable(false)]
		[NotifyParentProperty(true)]
		[WinBrowsable(false)]
		[Editor("System.Windows.Forms.Design.FileNameEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ImagePath
		{
			get
			{
				return _imagePath;
			}
			set
			{
				_imagePath = value;
			}
		}

		/// <summary>
		/// The private GetImage function is used to retrieve the Image either from the FillImage
		/// property, or from an image file at the location specified in the ImagePath property.
		/// </summary>
		private Image GetImage()
		{
			// FillImage takes priority over ImagePath. A file is loaded from ImagePath on every
			// call, so each brush gets its own new Image.
			if (this.FillImage != null)
				return this.FillImage;
			else if (ImagePath != null && ImagePath.Length > 0)
			{
				try
				{
					return Image.FromFile(this._imagePath);
				}
				catch (ArgumentException e)
				{
					// Load errors raised inside Image are rethrown as InvalidOperationException
					// with a localised message, and other errors pass through. Writing "throw e"
					// resets the stack trace.
					if (null != e.TargetSite 
						&& e.TargetSite.DeclaringType == typeof(Image))
					
						throw new System.InvalidOperationException(SR.GetString("SR_377"));
					else								
						throw e;
				}
				catch (OutOfMemoryException oome)
				{
					if (null != oome.TargetSite 
						&& oome.TargetSite.DeclaringType == typeof(Image))
					
						throw new System.InvalidOperationException(SR.GetString("SR_377"));
					else								
						throw oome;
				}
				catch (System.IO.FileNotFoundException fnfe)
				{
					if (null != fnfe.TargetSite 
						&& fnfe.TargetSite.DeclaringType == typeof(Image))
					
						throw new System.InvalidOperationException(SR.GetString("SR_377"));
					else								
						throw fnfe;
				}
			}
			else
				return null;
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillImage()
		{			
			return fill_image != null;
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeImagePath()
		{			
            return ImagePath != "";
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillImage()
		{
			// The field is cleared directly, so the parent is not notified and ImagePath can still
			// supply an image.
			fill_image = null;
		}

		/// <summary>
		/// Used to specify the stroke color to use when outlining a region.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_228")]
		[BrowsableForPaintElementType(
			PaintElementType.SolidFill | 
			PaintElementType.Image | 
			PaintElementType.Hatch | 
			PaintElementType.Gradient | 
			PaintElementType.Texture)]
		[DefaultValue(typeof(Color), "Black")]
		public Color Stroke
		{
			get
			{
				return stroke;
			}
			set
			{
				stroke = value;
				UpdateParentProperty();
			}

		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStroke()
		{
			return stroke != defaultPE.Stroke;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStroke()
		{
			Stroke = defaultPE.Stroke;
		}

		/// <summary>
		/// Used to specify the opacity of the stroke.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.OpacityEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_230")]
		[BrowsableForPaintElementType(
			PaintElementType.SolidFill | 
			PaintElementType.Image | 
			PaintElementType.Hatch | 
			PaintElementType.Gradient | 
			PaintElementType.Texture)]
		[DefaultValue((byte)255)]
		public byte StrokeOpacity
		{
			get
			{
				return stroke_opacity;
			}
			set
			{
				stroke_opacity = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStrokeOpacity()
		{
			return stroke_opacity != defaultPE.StrokeOpacity;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStrokeOpacity()
		{
			StrokeOpacity = defaultPE.StrokeOpacity;
		}

		/// <summary>
		/// Used to specify the width of the stroke to use when drawing.
		/// </summary>
		[LocalizedDescription("SR_231")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[BrowsableForPaintElementType(
			PaintElementType.SolidFill | 
			PaintElementType.Image | 
			PaintElementType.Hatch | 
			PaintElementType.Gradient | 
			PaintElementType.Texture)]
		[DefaultValue(1)]
		public int StrokeWidth
		{
			get
			{
				return stroke_width;
			}
			set
			{
				// Negative widths are silently ignored and the previous width is kept.
				if (value >= 0)
				{
					stroke_width = value;
					UpdateParentProperty();
				}
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStrokeWidth()
		{
			return stroke_width != defaultPE.StrokeWidth;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStrokeWidth()
		{
			StrokeWidth = defaultPE.StrokeWidth;
		}


		/// <summary>
		/// Specifies whether to apply a shadow to the region being drawn.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[LocalizedDescription("SR_266")]
		[Obsolete("PaintElement.Shadow is obsolete.  Please use a shadow Effect or a custom layer to create shadows.")]
		[NotifyParentProperty(true)]
		public bool Shadow
		{
			get
			{
				return shadow;
			}
			set
			{
				shadow = value;
				UpdateParentProperty();
			}
		}


		/// <summary>
		/// Used by code serializer to determine whether to do serialization of the property or not.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeShadow()
		{
			// Shadow is obsolete and is never written by the designer.
			return false;
		}


		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShadow()
		{
			Shadow = defaultPE.Shadow;
		}

		/// <summary>
		/// This method returns a boolean value that indicates whether or not any
		/// sub-objects have been altered from their default settings.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerialize()
		{
			// Every serialisable setting is included, so any change from the defaults is reported.
			return ShouldSerializeElementType() ||
				   ShouldSerializeFill() ||
				   ShouldSerializeFillStopOpacity() ||
				   ShouldSerializeFillImage() ||
				   ShouldSerializeImagePath() ||
				   ShouldSerializeImageFitStyle() ||
				   ShouldSerializeFillGradientStyle() ||
				   ShouldSerializeFillOpacity() ||
				   ShouldSerializeFillStopColor() ||
				   ShouldSerializeStrokeWidth() ||
				   ShouldSerializeStrokeOpacity() ||
				   ShouldSerializeStroke() ||
				   ShouldSerializeHatch() ||
				   ShouldSerializeImageWrapMode() ||
				   ShouldSerializeShadow() ||
                   ShouldSerializeTexture() ||
                   ShouldSerializeTextureApplication() ||
                   ShouldSerializeCustomBrush();
		}


		/// <summary>
		/// This method resets all properties of the UIElement object to their default
		/// values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAll()
		{
			// Texture, TextureApplication, FillStopOpacity, ImageFitStyle, FillImage and ImagePath
			// are not reset here. Each other Reset call goes through its property setter and
			// notifies the parent.
			ResetElementType();
			ResetFill();
			ResetFillGradientStyle();
			ResetFillOpacity();
			ResetFillStopColor();
			ResetStrokeWidth();
			ResetStrokeOpacity();
			ResetStroke();
			ResetHatch();
			ResetImageWrapMode();
			ResetShadow();
		}

		/// <summary>
		/// This static method is used to retrieve a Pen object that represents a PaintElement object.
		/// </summary>
		/// <param name="ele"></param>
		/// <returns></returns>
		public static Pen GetPen(PaintElement ele)
		{
			// The pen ignores StrokeOpacity and uses the stroke colour exactly as stored. The
			// caller owns the returned pen and must dispose it.
			return new Pen(ele.stroke, (float)ele.stroke_width);
		}

		/// <summary>
		/// Gets the texture brush from the paint element.
		/// </summary>
		/// <param name="fillColor">Fill color specified. The texture is generated based on the color.</param>
		/// <param name="ele">Paint element that specifies the texture.</param>
		/// <returns>Brush created from the paint element.</returns>
		private static Brush GetTextureBrush( Color fillColor, PaintElement ele )
		{
			Bitmap mask_bmp;
			byte[,] tex_buf;

            // Get the texture values from the preset or from the image
            if ( TexturePresets.CustomImage == ele.Texture )
            {
                // Get the image
				Image img = ele.GetImage( );
				// If a custom texture has no image, a plain solid brush in the fill colour is
				// used.
				if ( null == img )
					return new SolidBrush( fillColor );

                if ( TextureApplicationStyle.Normal == ele.TextureApplication )
					tex_buf = TextureValues.FromImage( img as Bitmap );
                else
                    tex_buf = TextureValues.Invert( TextureValues.FromImage( img as Bitmap ) );
				if ( img != ele.FillImage )
					img.Dispose( );
            }
            else
            {
                if ( TextureApplicationStyle.Normal == ele.TextureApplication )
                    tex_buf = TextureValues.FromPreset( ele.Texture );
                else
                    tex_buf = TextureValues.Invert( TextureValues.FromPreset( ele.Texture ) );
            }

			// Create a texture 
			int w = tex_buf.GetUpperBound( 1 );
			// The buffer's upper bounds are used as sizes, so the bitmap is one pixel narrower and
			// shorter than the buffer and its last row and column are never read. A 64 by 64
			// buffer gives a 63 by 63 bitmap.
			int h = tex_buf.GetUpperBound( 0 );
			mask_bmp = new Bitmap( w, h );

			Color fc; Color lc;
			byte di;
			if ( TextureApplicationStyle.Normal == ele.TextureApplication )
			{
				// Normalize the paint color given, in other words make sure that one of the
				// color components is 0 so that while applying the texture all the output
				// color components are not maxed out to white. In other words we want max 
				// contrast over the entire range of colors.
				//
				di = Math.Min( fillColor.R, Math.Min( fillColor.G, fillColor.B ) );
				// Subtracting the smallest channel leaves at least one channel at 0, so adding
				// texture deltas never starts from white. For example, a fill of (200, 150, 100)
				// becomes (100, 50, 0).
				fc = Color.FromArgb( ele.FillOpacity, fillColor.R - di, fillColor.G - di, fillColor.B - di );

				for ( int y = 0; y < h; y++ )
				{
					for ( int x = 0; x < w; x++ )
					{
						// Get delta to add to all the color components
						di = tex_buf[ y, x ];

						// Add the delta to the fillColor. Make sure that none of the color components
						// goes beyond 255.
						int r = Math.Min( fc.R + di, 255 );
						// Channels are clamped at 255 because FromArgb throws for values outside 0
						// to 255.
						int g = Math.Min( fc.G + di, 255 );
						int b = Math.Min( fc.B + di, 255 );

						// Create a new color
						lc = Color.FromArgb( ele.FillOpacity, r, g, b );

						// Set the pixel on the image to the new color
						mask_bmp.SetPixel( x, y, lc );
					}
				}
			}
			else
			{
				// Normalize the paint color given, in other words make sure that one of the
				// color components is maxed out to 255 so that while applying the texture 
				// all the output color components are not maxed out to black. In other words we want max 
				// contrast over the entire range of colors.
				//
				di = (byte)Math.Min( 255 - fillColor.R, Math.Min( 255 - fillColor.G, 255 - fillColor.B ) );
				// Adding the smallest headroom pushes at least one channel to 255, so subtracting
				// texture deltas never starts from black. For example, a fill of (100, 50, 20)
				// gains 155 and becomes (255, 205, 175).
				fc = Color.FromArgb( ele.FillOpacity, fillColor.R + di, fillColor.G + di, fillColor.B + di );
				for ( int y = 0; y < h; y++ )
				{
					for ( int x = 0; x < w; x++ )
					{
						// Get delta to add to all the color components
						di = tex_buf[ y, x ];

						// Subtract the delta to the fillColor. Make sure that none of the color components
						// go below 0.
						int r = Math.Max( fc.R - di, 0 );
						// Channels are clamped at 0 because FromArgb throws for negative values.
						int g = Math.Max( fc.G - di, 0 );
						int b = Math.Max( fc.B - di, 0 );

						// Create a new color
						lc = Color.FromArgb( ele.FillOpacity, r, g, b );

						// Set the pixel on the image to the new color
						mask_bmp.SetPixel( x, y, lc );
					}
				}
			}

			// Create a TextureBrush using the bitmap and return it
			return new TextureBrush( mask_bmp );
		}

		/// <summary>
		/// This static method is used to retrieve a Brush object for a PaintElement object.
		/// </summary>
		/// <param name="ele"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static Brush GetBrush(PaintElement ele, GraphicsPath path)
		{
			Brush brush = null;
			GraphicsPath tempGraphicsPath = null;

			Color fillColor = Color.FromArgb(ele.FillOpacity, ele.Fill);
			Color fillStopColor = Color.FromArgb(ele.FillStopOpacity, ele.FillStopColor);

			RectangleF rectOfGraphic = path.GetBounds();

			// A bounding box under 2 units on either side gets a transparent brush, since gradient
			// brushes cannot be built from a zero-sized rectangle. The returned brush is the
			// shared system brush and must not be disposed.
			if ( rectOfGraphic.Width < 2 || rectOfGraphic.Height < 2)
			{
				return Brushes.Transparent;
			}

			double sqrt2 = Math.Sqrt(2);

			switch (ele.ElementType)
			{
				case PaintElementType.CustomBrush:
					// The caller's own brush object is returned as is, not a copy, so disposing it
					// also affects this element.
					return ele.CustomBrush;
				case PaintElementType.Texture:
					// A texture with zero fill opacity would be invisible anyway, so it returns
					// the shared transparent brush instead of building a bitmap.
					if ( ele.FillOpacity <=0 )
						return Brushes.Transparent;

					return GetTextureBrush( fillColor, ele );
				case PaintElementType.Gradient:
				{
					// The fill is only skipped when both stops are fully transparent, because one
					// visible stop still draws something.
					if ( ele.FillOpacity <= 0 && ele.FillStopOpacity <= 0)
						return System.Drawing.Brushes.Transparent;

					switch (ele.FillGradientStyle)
					{
						case GradientStyle.Default:
						case GradientStyle.BackwardDiagonal:
							brush = new LinearGradientBrush(rectOfGraphic,
								fillColor,
								fillStopColor,
								LinearGradientMode.BackwardDiagonal);
							break;
						case GradientStyle.ForwardDiagonal:
							brush = new LinearGradientBrush(rectOfGraphic,									
								fillColor,
								fillStopColor,
								LinearGradientMode.ForwardDiagonal);
							break;
						case GradientStyle.Horizontal:
							brush = new LinearGradientBrush(rectOfGraphic,
								fillColor,
								fillStopColor,
								LinearGradientMode.Horizontal);
							break;
						case GradientStyle.Vertical:
							brush = new LinearGradientBrush(rectOfGraphic,
								fillColor,
								fillStopColor,
								LinearGradientMode.Vertical);
							break;
						case GradientStyle.VerticalBump:
							brush = new LinearGradientBrush(rectOfGraphic,
                                    fillColor,
                                    fillStopColor,
								90,
								true
								);
							((LinearGradientBrush)brush).SetBlendTriangularShape(0.5f, 1.0f);
							break;
						case GradientStyle.HorizontalBump:
							brush = new LinearGradientBrush(rectOfGraphic,
								fillColor,
								fillStopColor,
								0,
								true
								);
							((LinearGradientBrush)brush).SetBlendTriangularShape(0.5f, 1.0f);
							break;
						case GradientStyle.Circular:
							tempGraphicsPath = new GraphicsPath();
							// The circle's diameter is the rectangle's diagonal plus 2, so the
							// ellipse covers every corner. For a 30 by 40 rectangle the diagonal
							// is 50, giving a 52 by 52 circle.
							double tempCenterDiameter = Math.Sqrt((rectOfGraphic.Width * rectOfGraphic.Width) + (rectOfGraphic.Height * rectOfGraphic.Height));
							int operantDimmension = (int)tempCenterDiameter + 2;
							Rectangle tempRect = new Rectangle((int)rectOfGraphic.X, (int)rectOfGraphic.Y, (int)rectOfGraphic.Width, (int)rectOfGraphic.Height);
							// The rectangle is inflated by half the difference on each side, which
							// keeps the circle centred on the original bounds. The integer
							// division can drop a pixel when the difference is odd.
							tempRect.Inflate((operantDimmension - (int)rectOfGraphic.Width)/2, (operantDimmension - (int)rectOfGraphic.Height)/2);
							tempGraphicsPath.AddEllipse(tempRect);
							brush = GetPathGradientBrush(tempGraphicsPath, fillColor, fillStopColor, rectOfGraphic);
							break;
						case GradientStyle.Rectangular:
							tempGraphicsPath = new GraphicsPath();
							tempGraphicsPath.AddRectangle(rectOfGraphic);
							brush = GetPathGradientBrush(tempGraphicsPath, fillColor, fillStopColor, rectOfGraphic);
							break;
						case GradientStyle.Elliptical:
							tempGraphicsPath = new GraphicsPath();
						
							tempRect = new Rectangle((int)rectOfGraphic.X, (int)rectOfGraphic.Y, (int)rectOfGraphic.Width, (int)rectOfGraphic.Height);

							// Scaling each side by the square root of 2 gives an ellipse that
							// passes outside the rectangle's corners. For a 100 by 50 rectangle
							// the ellipse is 143 by 72.
							operantDimmension = (int)(rectOfGraphic.Height * sqrt2) + 2;
							int operantWidth = (int)(rectOfGraphic.Width * sqrt2) + 2;
							tempRect.Inflate((operantWidth - (int)rectOfGraphic.Width)/2, (operantDimmension - (int)rectOfGraphic.Height)/2);

							tempGraphicsPath.AddEllipse(tempRect);
							brush = GetPathGradientBrush(tempGraphicsPath, fillColor, fillStopColor, rectOfGraphic);
							break;
						default:
							// An unrecognised gradient style, including None, falls back to a
							// solid fill.
							return new SolidBrush(fillColor);
					}
					break;
					}
				case PaintElementType.Image:
				{
					Image fillImage = ele.GetImage() as Image;
					if (fillImage != null)
					{
						TextureBrush imageBrush = new TextureBrush(fillImage, ele.ImageWrapMode);
						if (fillImage != ele.FillImage)
							fillImage.Dispose();
						return imageBrush;
					}
					else
						return Brushes.Transparent;
					}
				case PaintElementType.Hatch:
				{
					if ( ele.FillOpacity <=0 && ele.FillStopOpacity <= 0)
						return System.Drawing.Brushes.Transparent;

					// FillHatchStyle is shifted down by 2 to reach the GDI+ HatchStyle value, and
					// any result below 0 is clamped to the first hatch style. This relies on the
					// two enums keeping the same order after the shift.
					int tempHatchStyle = (int)ele.Hatch - 2;
					if (tempHatchStyle < 0)
						tempHatchStyle = 0;

					return new HatchBrush((HatchStyle)tempHatchStyle, fillColor, fillStopColor);
					}
				case PaintElementType.SolidFill:
				case PaintElementType.None:
				default:
					return new SolidBrush(fillColor);
			}
			return brush;
		}

		private static PathGradientBrush GetPathGradientBrush(GraphicsPath graphicsPath, Color fillColor, Color fillStopColor, RectangleF rectOfGraphic)
		{
			PathGradientBrush tempPathGradientBrush = new PathGradientBrush(graphicsPath);
			tempPathGradientBrush.CenterColor = fillColor;
			tempPathGradientBrush.SurroundColors = new Color[]{fillStopColor};
			tempPathGradientBrush.CenterPoint = new PointF(rectOfGraphic.Left + rectOfGraphic.Width/2, rectOfGraphic.Top + rectOfGraphic.Height/2);
			return tempPathGradientBrush;
		}

		/// <summary>
		/// This static method is used to retrieve a Brush object for a PaintElement object.
		/// </summary>
		/// <param name="ele"></param>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static Brush GetBrush(PaintElement ele, Rectangle rect)
		{
			Brush brush = null;
			Color fillColor = ele.Fill;
			Color fillStopColor = ele.FillStopColor;

			// Transparent and Empty colours keep their zero alpha, so the opacity setting cannot
			// make them visible. The path overload does not make this check.
			if (fillColor != Color.Transparent && fillColor != Color.Empty)
				fillColor = Color.FromArgb(ele.FillOpacity, fillColor);

			if (fillStopColor != Color.Transparent && fillStopColor != Color.Empty)
				fillStopColor = Color.FromArgb(ele.FillStopOpacity, fillStopColor);

			if ( rect.Width < 2 || rect.Height <2)
			{
				brush = Brushes.Transparent;
			}
			else
			{
				double sqrt2 = Math.Sqrt(2);

				switch (ele.ElementType)
				{
					case PaintElementType.Gradient:

						switch (ele.fill_gradient_style)
						{
							case GradientStyle.Default:
							case GradientStyle.BackwardDiagonal:
								brush = new LinearGradientBrush(rect,
									fillColor,
									fillStopColor,
									LinearGradientMode.BackwardDiagonal);
								break;
							case GradientStyle.ForwardDiagonal:
								brush = new LinearGradientBrush(rect,									
									fillColor,
									fillStopColor,
									LinearGradientMode.ForwardDiagonal);
								break;
							case GradientStyle.Horizontal:
								brush = new LinearGradientBrush(rect,
									fillColor,
									fillStopColor,
									LinearGradientMode.Horizontal);
								break;
							case GradientStyle.Vertical:
								brush = new LinearGradientBrush(rect,
									fillColor,
									fillStopColor,
									LinearGradientMode.Vertical);
								break;
							case GradientStyle.VerticalBump:
								brush = new LinearGradientBrush(rect,
									fillColor,
									fillStopColor,
									90,
									true
									);
								((LinearGradientBrush)brush).SetBlendTriangularShape(0.5f, 1.0f);
								break;
							case GradientStyle.HorizontalBump:
								brush = new LinearGradientBrush(rect,
									fillColor,
									fillStopColor,
									0,
									true
									);
								((LinearGradientBrush)brush).SetBlendTriangularShape(0.5f, 1.0f);
								break;
							case GradientStyle.Circular:
							case GradientStyle.Rectangular:
							case GradientStyle.Elliptical:
							
								GraphicsPath path = new GraphicsPath();
								switch (ele.fill_gradient_style)
								{
									case GradientStyle.Circular:
										
										double tempCenterDiameter = Math.Sqrt((rect.Width * rect.Width) + (rect.Height * rect.Height));
										int operantDimmension = (int)tempCenterDiameter + 2;
										Rectangle tempRect = rect;
										tempRect.Inflate((operantDimmension - rect.Width)/2, (operantDimmension - rect.Height)/2);
										path.AddEllipse(tempRect);
										break;
									case GradientStyle.Rectangular:
										path.AddRectangle(rect);
										break;
									case GradientStyle.Elliptical:
										tempRect = rect;
										operantDimmension = (int)(rect.Height * sqrt2) + 2;
										int operantWidth = (int)(rect.Width * sqrt2) + 2;
										tempRect.Inflate((operantWidth - rect.Width)/2, (operantDimmension - rect.Height)/2);
										path.AddEllipse(tempRect);
										break;
									case GradientStyle.None:
									default:
										return new SolidBrush(fillColor);
								}
								brush = new PathGradientBrush(path);
								((PathGradientBrush)brush).CenterColor = fillColor;
								((PathGradientBrush)brush).SurroundColors = new Color[]{fillStopColor};
								((PathGradientBrush)brush).CenterPoint = new Point(rect.Left + rect.Width/2, rect.Top + rect.Height/2);
								break;
						}
						break;
					case PaintElementType.CustomBrush:
						brush = ele.CustomBrush;
						break;
					case PaintElementType.Texture:
						// The texture brush is built whatever the fill opacity is, unlike the path
						// overload, which returns transparent at zero opacity.
						return GetTextureBrush( fillColor, ele );
					case PaintElementType.Image:
					{
						Image fillImage = ele.GetImage();
						if (fillImage != null)
						{
							Matrix transform = new Matrix();
							try
							{
								// Set the tranlation amount
								transform.Translate( (float)rect.X, (float)rect.Y);

								// Switch on the image fit style to determine how to render the image
								switch (ele.ImageFitStyle)
								{
									case ImageFitStyle.StretchedFit:
										// set up brush for tiling
										TextureBrush tb = new TextureBrush(fillImage);

										// setup transform to change the size of the tiles/stretch image
										float xScale = (float)rect.Width / (float)fillImage.Width;
										float yScale = (float)rect.Height / (float)fillImage.Height;
										transform.Scale( xScale, yScale );

										// Copy the matrix to the brush
										tb.MultiplyTransform(transform);

										// Return the brush
										brush = tb;
										break;

									case ImageFitStyle.Centered:
									{
										// for this style we don't modify our rectangle at all and
										// instead center the image
										Bitmap	newBitmap	= new Bitmap(rect.Width, rect.Height);


										// make the resolution match
										newBitmap.SetResolution( fillImage.HorizontalResolution, fillImage.VerticalResolution );

										// draw the original image into the new bitmap, centered
										System.Drawing.Graphics gNew	= Graphics.FromImage(newBitmap);
										// The offset is negative when the image is larger than the
										// rectangle, so the image is cropped evenly on all sides.
										Point	imgPos = new Point(rect.Width/2 - fillImage.Width/2, rect.Height/2 - fillImage.Height/2);

										// draw the original bitmap into the new bitmap
										gNew.DrawImage(fillImage, imgPos);

										// use this bitmap for the brush
										tb = new TextureBrush(newBitmap);

										// Copy the transform matrix to the brush
										tb.MultiplyTransform(transform);

										brush = tb;
							
										break;
									}

									// Other fit styles tile the image with ImageWrapMode, starting
									// from the rectangle's origin.
									default:	// otherwise, just use the texture brush directly
										// Create a texture brush with the image and 
										// wrapmode specified
										tb = new TextureBrush(fillImage, ele.ImageWrapMode);

										// Copy the transform matrix to the brush
										tb.MultiplyTransform(transform);

										// Return the texture brush
										brush = tb;
										break;
								}
								// don't need the transform once applied
							}
							finally
							{
								// close matrix
								if(transform!=null)
									transform.Dispose();
								if (fillImage != ele.FillImage)
									fillImage.Dispose();
							}
						}
						else
							return Brushes.Transparent;
						break;
					}
					case PaintElementType.Hatch:

						// The same shift-by-2 mapping as the path overload is used here, and the
						// two must be changed together.
						int tempHatchStyle = (int)ele.Hatch - 2;
						if (tempHatchStyle < 0)
							tempHatchStyle = 0;

						return new HatchBrush((HatchStyle)tempHatchStyle, fillColor, fillStopColor);
					case PaintElementType.SolidFill:
						// A solid fill that is exactly Transparent uses the shared transparent
						// brush, so no new brush is allocated.
						if (fillColor != Color.Transparent)
							return new SolidBrush(fillColor);
						else
							return Brushes.Transparent;
					case PaintElementType.None:
					default:
						return new SolidBrush(fillColor);
				}
			}
			// A gradient case that produced no brush falls back to a solid fill.
			if(brush==null)
				brush = new SolidBrush(fillColor);
			return brush;
		}

		/// <summary>
		/// The highlight brush fades from lightColor at the centre to transparent at the path edge.
		/// </summary>
		public static Brush GetHilightBrush(PaintElement ele, GraphicsPath strokePath, Color lightColor)
		{
			return GetHilightBrush( ele, strokePath, lightColor, false );
		}

		internal static Brush GetHilightBrush(PaintElement ele, GraphicsPath strokePath, Color lightColor, bool square)
		{
			PathGradientBrush hiliteBrush = new PathGradientBrush(strokePath);
			hiliteBrush.CenterColor = lightColor;
			hiliteBrush.SurroundColors = new Color[]{Color.Transparent};

			// A focus scale of 0.95 keeps the centre colour solid over 95% of the path, so only a
			// thin rim fades out.
			float focusScalesWidth = 0.95f;
			float focusScalesHeight = 0.95f;
                                        
			// For a square hilight the focus scales are made to match the bounds of the path,
			// so that the hilight bar is not cut in the middle.
			// 
			if ( square )
			{
				RectangleF bounds = strokePath.GetBounds( );
				// For square highlights, the shorter side's focus scale is multiplied by the
				// aspect ratio so the solid band has the same margin on both axes. Bounds of 200
				// by 50 give scales of 0.95 and 0.2375.
				if ( bounds.Width > bounds.Height )
					focusScalesHeight *= bounds.Height / bounds.Width;
				else
					focusScalesWidth *= bounds.Width / bounds.Height;
			}

			hiliteBrush.FocusScales = new PointF( focusScalesWidth, focusScalesHeight );

			return hiliteBrush;
		}


		/// <summary>
		/// This method serializes the object to an XML fragment that can be used to persist the data to an XML data store.
		/// </summary>
		/// <param name="doc"></param>
		/// <returns></returns>
		public XmlElement ToXml(XmlDocument doc)
		{
			XmlElement xml = doc.CreateElement("PaintElement");

			System.ComponentModel.PropertyDescriptorCollection pdColl = System.ComponentModel.TypeDescriptor.GetProperties(this);
			foreach (System.ComponentModel.PropertyDescriptor pd in pdColl)
			{
				// Filter out non-browsable properties
				if (pd.IsBrowsable && !pd.IsReadOnly)
				{
					// Every browsable, writable property is written through ToString. Null values
					// are skipped, and Image and Brush values do not write back as data.
					object value = pd.GetValue(this);
					if (value != null)
						xml.SetAttribute(pd.Name, value.ToString());
				}
			}
			return xml;
		}

		#endregion Methods

		#region Interface Implementation
			#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

			#endregion
		#endregion

		#region Copy Constructor

		/// <summary>
		/// Makes a deep copy of this object
		/// </summary>
		public PaintElement Clone()
		{
			// The copy starts from the standard defaults, not this element's template, so the
			// copy's serialisation checks compare against the standard defaults.
			PaintElement wrapper = new PaintElement();

			if ( null != this.CustomBrush )
				wrapper.CustomBrush = this.CustomBrush.Clone( ) as Brush;
			wrapper.ElementType = this.ElementType;
			wrapper.Fill = this.Fill;
			wrapper.FillGradientStyle = this.FillGradientStyle;
			if ( null != this.FillImage )
				wrapper.FillImage = this.FillImage.Clone( ) as Image;
			wrapper.ImagePath = this.ImagePath;
			wrapper.FillOpacity = this.FillOpacity;
			wrapper.FillStopColor = this.FillStopColor;
			wrapper.FillStopOpacity = this.FillStopOpacity;
			wrapper.Hatch = this.Hatch;
			wrapper.ImageFitStyle = this.ImageFitStyle;
			wrapper.ImageWrapMode = this.ImageWrapMode;
			wrapper.Shadow = this.Shadow;
			wrapper.Stroke = this.Stroke;
			wrapper.StrokeOpacity = this.StrokeOpacity;
			wrapper.StrokeWidth = this.StrokeWidth;
			wrapper.Texture = this.Texture;
			wrapper.TextureApplication = this.TextureApplication;

			return wrapper;
		}

		#endregion Copy Constructor

		#region Data Members

		/// <summary>
		/// The initialiser of 255 is overwritten by initFields in every constructor.
		/// </summary>
		private byte fill_stop_opacity = 255;
		private Color fill;
		private Color fill_stop_color;
		private byte fill_opacity;
		private GradientStyle fill_gradient_style;
		private Image fill_image;
		private string _imagePath = "";
		private Color stroke;
		private byte stroke_opacity ;
		private int stroke_width;
		private bool shadow;
		private FillHatchStyle hatch;
		private PaintElementType elementType;
		private WrapMode imageWrapMode;
        private ImageFitStyle imageFitStyle;

		// Default template for the PaintElement.  We're using a template object so that we can 
		// specify our own standard element or use the .NET Style element as the base when
		// we don't have specific formatting to apply.
		private DefaultPaintElement defaultPE;

		/// <summary>
		/// The argument order must match the DefaultPaintElement constructor. These values give
		/// black 1-wide strokes, full opacity and a transparent solid fill.
		/// </summary>
		static private DefaultPaintElement standardPE = new DefaultPaintElement(
			255, 255, 255, 1, 
			Color.Black,
			false,
			Color.Transparent, Color.Transparent,
			WrapMode.Tile,
            FillHatchStyle.None,
            GradientStyle.None, PaintElementType.SolidFill );

		#endregion Data Members
	}
}
