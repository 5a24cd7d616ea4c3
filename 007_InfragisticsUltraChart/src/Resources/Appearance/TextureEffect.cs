/*
 * Applies a preset or custom texture to a chart, and ApplyTo decides where it acts. In ChartImage
 * mode the Bitmap overload darkens every pixel of the finished image using a tiled table of
 * texture values. In Background and Skin modes the SceneGraph overload sets texture paint on
 * matching primitives instead, so for any one mode only one overload changes anything. Both paths
 * get their image from GetImage, where a CustomImage wins over CustomImagePath. Each setting's
 * ShouldSerialize and Reset pair shares its default with the field initializer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Applies a texture effect to the target element.
    /// </summary>
	public class TextureEffect : Effect
	{
		/// <summary>
		/// GetImage uses at most one image source: when _customImage is set, _customImagePath is
		/// ignored.
		/// </summary>
		private System.Drawing.Image	_customImage;
		private	string					_customImagePath;

		/// <summary>
		/// LightGrain must match ShouldSerializeTexture and ResetTexture, or designers will persist
		/// or reset against the wrong default.
		/// </summary>
		private TexturePresets			_texture	= TexturePresets.LightGrain;

		/// <summary>
		/// Background must stay in step with ShouldSerializeApplyTo and ResetApplyTo.
		/// </summary>
		private EffectApplicationMode	_applyTo = EffectApplicationMode.Background;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="component"></param>
		public TextureEffect(IChartComponent component) : base(component)
		{ }

        /// <summary>
        /// Constructor.
        /// </summary>
		public TextureEffect() : base()
		{ }

        /// <summary>
        /// The predefined texture.
        /// </summary>
		[
		LocalizedDescription("SR_368"),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		PersistenceMode( PersistenceMode.Attribute )
		]
		public TexturePresets Texture
		{
			get
			{
				return this._texture;
			}
			set
			{
				this._texture = value;
			}
		}

		/// <summary>
		/// Determines whether the <b>Texture</b> should be serialized.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeTexture()
		{
			// Only non-default presets are written out, following the ShouldSerialize naming
			// convention that component serialization finds by reflection.
			return this.Texture != TexturePresets.LightGrain;
		}

		/// <summary>
		/// Resets the <b>Texture</b> to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetTexture()
		{
			this.Texture = TexturePresets.LightGrain;
		}

        /// <summary>
        /// A custom image used as the texture.
        /// </summary>
		[ 
		TypeConverter( typeof(ImageConverter) ),
		NotifyParentProperty(true),
		Browsable(true),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		WebBrowsable( false )
		]
		public Image  CustomImage
		{
			get
			{
				return this._customImage;
			}
			set
			{
				this._customImage = value;
			}
		}

		[
		Browsable(true),
		NotifyParentProperty(true),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		WinBrowsable(false),
		Editor( "System.Windows.Forms.Design.FileNameEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) )
		]
		public string  CustomImagePath
		{
			get
			{
				return this._customImagePath;
			}
			set
			{
				this._customImagePath = value;
			}
		}

        /// <summary>
        /// The copy keeps the same Component and shares the same CustomImagePath string, and a null
        /// CustomImage stays null.
        /// </summary>
        public override Effect Clone()
        {
            TextureEffect te = new TextureEffect( this.Component );
            te.Enabled = this.Enabled;
            te.Texture = this.Texture;
            // The image is cloned so that disposing one effect's image does not affect the copy.
            // ApplyTo is copied, so the clone keeps the same application mode.
            te.ApplyTo = this.ApplyTo;
            if ( this.CustomImage != null )
                te.CustomImage = this.CustomImage.Clone() as System.Drawing.Image;
            te.CustomImagePath = this.CustomImagePath;
            return te;
        }

        /// <summary>
        /// Applies the effect to the chart image.
        /// </summary>
        public override void Apply(Bitmap chartImage)
        {
            // Other modes leave the bitmap untouched, because the SceneGraph overload handles
            // them.
            if (this.ApplyTo == EffectApplicationMode.ChartImage)
            {
                GraphicsUnit units = GraphicsUnit.Pixel;
                // GetBounds with Pixel units gives the image size in pixels, which bounds both
                // loops below.
                RectangleF chartBounds = chartImage.GetBounds(ref units);
                int width = (int)chartBounds.Width;
                int height = (int)chartBounds.Height;

                // The image passed on is null when none is configured, or when it is not a Bitmap,
                // since as yields null rather than throwing.
                byte[,] values = TextureValues.Invert(TextureValues.FromPreset(this.Texture, this.GetImage() as Bitmap));
                // Dimension 1 is the horizontal index and dimension 0 the vertical one, matching
                // values[yc, xc] below.
                int xb = values.GetUpperBound(1);
                int yb = values.GetUpperBound(0);

                // An upper bound of zero would make the modulo below divide by zero, so a table
                // one cell wide or high is rejected before any pixel changes.
                if (xb == 0 || yb == 0)
                    throw new InvalidOperationException("Specified texture is invalid.");

                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        Color originalColor = chartImage.GetPixel(x, y);
                        // The modulo wraps the coordinates so the table tiles across the image;
                        // with an upper bound of 4, x = 9 reads column 1.
                        int xc = x % xb;
                        int yc = y % yb;
                        int value = values[yc, xc];

                        // Subtracting darkens each channel and clamps it at zero: R = 100 with
                        // value 30 gives 70, and with value 130 gives 0.
                        int fr = Math.Max(originalColor.R - value, 0);
                        int fg = Math.Max(originalColor.G - value, 0);
                        int fblue = Math.Max(originalColor.B - value, 0);

                        // the original alpha value is retained
                        chartImage.SetPixel(x, y, Color.FromArgb(originalColor.A, fr, fg, fblue));
                    }
            }
        }

        /// <summary>
        /// Applies the effect to the supplied SceneGraph.
        /// </summary>
        public override void Apply(SceneGraph scene)
        {
            // Background mode textures only primitives whose Path is exactly "Border", and other
            // modes fall through to the next check.
            if (this.ApplyTo == EffectApplicationMode.Background)
            {
                int i;
                Primitive primitive;
                for (i = 0; i < scene.Count; i++)
                {
                    primitive = scene[i];
                    if (primitive.Path == "Border")
                    {
                        // The four settings are made together so the primitive paints as an
                        // inverted texture of the chosen preset and image. GetImage runs once per
                        // primitive, so with only CustomImagePath set, each primitive gets its own
                        // freshly loaded Image.
                        primitive.PE.ElementType = PaintElementType.Texture;
                        primitive.PE.Texture = this.Texture;
                        primitive.PE.TextureApplication = TextureApplicationStyle.Inverted;
                        primitive.PE.FillImage = this.GetImage();
                    }
                }
            }
            else if (this.ApplyTo == EffectApplicationMode.Skin) 
            {
                int i;
                Primitive primitive;
                for (i = 0; i < scene.Count; i++)
                {
                    primitive = scene[i];
                    // Skin mode covers every primitive flagged with the Skin capability except
                    // those whose Path contains "ScrollBar"; a null Path counts as a match.
                    if ((primitive.Caps & PCaps.Skin) > 0)
                        if (primitive.Path == null || primitive.Path.IndexOf("ScrollBar") < 0)  
                        {
                            primitive.PE.ElementType = PaintElementType.Texture;
                            primitive.PE.Texture = this.Texture;
                            primitive.PE.TextureApplication = TextureApplicationStyle.Inverted;
                            primitive.PE.FillImage = this.GetImage();
                        }
                }
            }
        }

        /// <summary>
        /// Determines whether the effect is applied to the chart's Background
        /// or the chart's data plot surface.
        /// </summary>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_369"),
		PersistenceMode( PersistenceMode.Attribute)
		]
		public EffectApplicationMode ApplyTo
		{
			get
			{
				return this._applyTo;
			}
			set
			{
				this._applyTo = value;
			}
		}

		/// <summary>
		/// Determines whether the <b>ApplyTo</b> should be serialized.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeApplyTo()
		{
			// Background is the default, as in the field initializer.
			return this.ApplyTo != EffectApplicationMode.Background;
		}

		/// <summary>
		/// Resets the <b>ApplyTo</b> to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetApplyTo()
		{
			this.ApplyTo = EffectApplicationMode.Background;
		}


        /// <summary>
        /// Determines the image to use in the  calculations
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Image GetImage()
        {
            // CustomImage takes precedence over CustomImagePath.
            if (this.CustomImage != null)
                return this.CustomImage;

            // A null or empty path means there is no image, and null is returned.
            if (this.CustomImagePath != null && this.CustomImagePath.Length > 0)
            {
                try
                {
                    // Each call loads a new Image from disk and hands it to the caller; the effect
                    // keeps no reference to it.
                    return Image.FromFile(this._customImagePath);
                }
                catch (ArgumentException exArg)
                {
                    // Image.FromFile reports unreadable or non-image files through
                    // ArgumentException or OutOfMemoryException. When the throwing method belongs
                    // to Image, the error becomes an InvalidOperationException with the localized
                    // SR_373 message; an exception from any other source is rethrown.
                    if (exArg.TargetSite != null && exArg.TargetSite.DeclaringType == typeof(Image))
                        throw new InvalidOperationException(SR.GetString("SR_373"));
                    throw exArg;
                }
                catch (OutOfMemoryException exMem)
                {
                    if (exMem.TargetSite != null && exMem.TargetSite.DeclaringType == typeof(Image))
                        throw new InvalidOperationException(SR.GetString("SR_373"));
                    throw exMem;
                }
            }
            else
                return null;
        }	
	}
}
