#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Shared.Styles;
using System.ComponentModel.Design.Serialization;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for ColorAppearance.
	/// </summary>
	public partial class ColorAppearance : ChartAppearance, ICloneable	
	{
		SkinAppearance				mSkinAppearance;
		ColorModels					colorModel				        = ColorModels.PureRandom;
		ColorScaling				colorScaling			        = ColorScaling.None;
		System.Drawing.Color		colorStart				        = DefaultConstants.D_ColorStart;
		System.Drawing.Color		colorEnd				        = DefaultConstants.D_ColorEnd;
		bool						grayscale				        = false;
		/// <summary>
		/// Default opacity. AlphaLevel is always serialized because ShouldSerializeAlphaLevel
		/// always returns true.
		/// </summary>
		byte						alpha					        = 150;
		/// <summary>
		/// Default palette, used until CustomPalette is set.
		/// </summary>
		System.Drawing.Color[]		palette					        = new System.Drawing.Color[]
		{
			System.Drawing.Color.FromArgb(108, 162, 36),
			System.Drawing.Color.FromArgb(7, 108, 176),
			System.Drawing.Color.FromArgb(230, 190, 2),
			System.Drawing.Color.FromArgb(215, 0, 5),
			System.Drawing.Color.FromArgb(252, 122, 10)
		};

		// constructor
		public ColorAppearance(IChartComponent component) : base (component)
		{
			// Marks the derived colors to be built again from these settings.
			this.dirty				= true;
			mSkinAppearance = new SkinAppearance(component);
		}

		#region Skin properties

		/// <summary>
		/// Gets the SkinAppearance object controlling the various property settings for a series.
		/// </summary>
		[
			TypeConverter (typeof (ExpandableObjectConverter)),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			NotifyParentProperty (true),
			PersistenceMode (PersistenceMode.InnerProperty),
			LocalizedDescription ("ChartSkin")
		]
		public SkinAppearance Skin
		{
			get
			{
				return this.mSkinAppearance;
			}
		}

		protected bool ShouldSerializeSkin () 
		{
			return this.mSkinAppearance.ShouldSerialize ();
		}

		/// <summary>
		/// Resets the Skin value to it's default.
		/// </summary>
		public void ResetSkin () 
		{
			// Replaces the skin object entirely. Any outside references to the old SkinAppearance
			// stop affecting this appearance.
			this.mSkinAppearance = new SkinAppearance(component);
		}

        #endregion Skin properties

        #region ModelStyle

        /// <summary>
		/// Gets or sets the ColorModel property.
        /// </summary>
        [
		    DefaultValue (ColorModels.PureRandom),
            LocalizedDescription("SR_62"),
		    NotifyParentProperty (true)
        ]
        public ColorModels ModelStyle
        {
            get 
            { 
                return this.colorModel;
            }
            set 
            { 
                this.colorModel = value;
                this.dirty = true;
                this.UpdateAll( false, true );
            }
        }

        protected bool ShouldSerializeModelStyle() 
        {
            return ( this.colorModel != ColorModels.PureRandom );
        }

        /// <summary>
		/// Gets or sets the ColorScaling property.
		/// </summary>
        [
            LocalizedDescription("SR_63"),
            NotifyParentProperty (true),
            DefaultValue (ColorScaling.None)
        ]
        public ColorScaling Scaling
        {
            get 
            { 
                return this.colorScaling;
            }
            set 
            { 
                this.colorScaling = value;
                this.dirty = true;
                this.UpdateAll( false, true );
            }
        }

        /// <summary>
        /// Used at design-time to determine whether property should be serialized.
        /// </summary>
        protected bool ShouldSerializeScaling() 
        {
            return ( this.colorScaling != ColorScaling.None );
        }
        #endregion

        #region ColorBegin

        /// <summary>
		/// Gets or sets the ColorStart property.
		/// </summary>
        [
            NotifyParentProperty (true),
            LocalizedDescription("SR_64"),
            DefaultValue (typeof(System.Drawing.Color), "DarkGoldenrod")
        ]
        public Color ColorBegin
        {
            get 
            { 
                return this.colorStart;
            }
            set 
            { 
                this.colorStart = value; 
                this.dirty = true;
                this.UpdateAll( false, true );
            }
        }

        protected bool ShouldSerializeColorBegin() 
        { 
            return ( this.colorStart != DefaultConstants.D_ColorStart );  // DarkGoldenrod
        }

        #endregion

        #region ColorEnd

        /// <summary>
		/// Gets or sets the ColorEnd property.
		/// </summary>
        [
            LocalizedDescription("SR_65"),
            NotifyParentProperty (true),
            DefaultValue (typeof(System.Drawing.Color), "Navy")
        ]
        public Color ColorEnd
        {
            get 
            { 
                return this.colorEnd;
            }
            set 
            { 
                this.colorEnd = value;
                this.dirty = true;
                this.UpdateAll( false, true );
            }
        }

        protected bool ShouldSerializeColorEnd() 
        { 
            return ( this.colorEnd != DefaultConstants.D_ColorEnd );  // Navy
        }
        #endregion


        #region Grayscale 
        /// <summary>
		/// Gets or sets the Grayscale property.
		/// </summary>
        [
            NotifyParentProperty (true),
            LocalizedDescription("SR_66"),
            DefaultValue (false)
        ]
        public bool Grayscale
        {
            get 
            { 
                return this.grayscale;
            }
            set 
            { 
                this.grayscale = value;
                this.dirty = true;
                this.UpdateAll( false, true );
            }
        }
        #endregion Grayscale

        #region AlphaLevel

        /// <summary>
        /// Gets or sets the AlphaLevel property.
        /// </summary>
        [
            NotifyParentProperty (true),
            Editor("Infragistics.UltraChart.Resources.Editor.OpacityEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
            LocalizedDescription("SR_67")
        ]
        public byte AlphaLevel
        {
            get 
            { 
                return this.alpha;
            }
            set 
            { 
                this.alpha = value;
                this.dirty = true;
                this.UpdateAll( false, true );
            }
        }

        protected bool ShouldSerializeAlphaLevel() 
        { 
            return ( true ); 
        }
        #endregion

        #region CustomPalette
        /// <summary>
		/// Gets or sets the CustomPalette property.
		/// </summary>
        [
            NotifyParentProperty (true),
            TypeConverter(typeof(System.ComponentModel.CollectionConverter)),    //Needed to make this -not- expandable
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            BrowsableAttribute(false),						// make this invisible at run-time, as we have the PE editor (and hence the PE object) to edit this property; we don't want multiple siblings writing to the same elements of the same array which is not notified.
            LocalizedDescription("SR_68")
        ]
        public Color[] CustomPalette
        {
            get 
            { 
                return this.palette;
            }
            set 
            { 
                // A non-null array is kept by reference and then normalized in place, so the
                // caller's array is changed as well.
                if ( value != null ) 
                {
                    this.palette = value;

                    this.ConvertPaletteFromNameToRGBForWeb();
                }
                else
                {
                    this.palette = null;
                }

                this.dirty = true;
                this.UpdateAll( false, true );
            }
        }

        protected bool ShouldSerializeCustomPalette() 
        { 
            if ( this.palette == null ) 
            {
                // A null palette is not serialized.
                return false;    // handle expandable serialization glitch
            }

            // A single empty color counts as no palette and is not serialized.
            if ( this.palette.Length == 1 ) 
            {
                if ( this.palette[ 0 ] == System.Drawing.Color.Empty ) 
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region ShouldSerialize

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerialize() 
        {
            return (
                this.ShouldSerializeAlphaLevel() || 
                this.ShouldSerializeColorBegin() ||
                this.ShouldSerializeColorEnd() ||
                this.ShouldSerializeCustomPalette() ||
                this.ShouldSerializeGrayscale() || 
                this.ShouldSerializeModelStyle() || 
                this.ShouldSerializeScaling() || 
                this.mSkinAppearance.ShouldSerialize () 
                );
        }

        #endregion ShouldSerialize

		/// <summary>
		/// Replaces each palette entry with a plain ARGB color. Colors named with a leading '#' are
		/// parsed from that HTML string. Every other color is rebuilt from its ARGB value, so no
		/// named-color identity is kept.
		/// </summary>
		private void ConvertPaletteFromNameToRGBForWeb()
		{
			for ( int i = 0; i < this.palette.Length; i++  )
			{
				// If the palette color is set with a web color like "#a3f5b","#b3f5b","#f12fb","#ff2ffb" etc;
				// Name of the color will start with '#' and we should convert it from Name to RGB
				if(this.palette[i].Name != null && this.palette[i].Name[0] == '#') 
				{
					this.palette[i] = System.Drawing.ColorTranslator.FromHtml(this.palette[i].Name);
					continue;
				}
				// Keeps the same ARGB value but drops the color's name.
				this.palette[i] = Color.FromArgb(this.palette[i].ToArgb());
			}
		}

		/// <summary>
		/// Returns the color model, followed by the scaling and the grayscale setting when they are set, separated by commas.
		/// </summary>
		public override string ToString()
		{
			// For example, a model with Scaling set and Grayscale on gives "Model,Scaling,"
			// followed by the localized grayscale text.
			string ct = this.colorModel.ToString( );

			if ( this.Scaling != ColorScaling.None )
				ct += ( "," + this.Scaling.ToString() );

			if ( this.Grayscale )
                   ct += ("," + SR.GetString("SR_190"));  // grayscale
                                      
            return ct;
        }

		#region ICloneable Members
		// System.ICloneable interface implementation
		object System.ICloneable.Clone() 
		{
			return this.Clone( );
		}

		public	ColorAppearance Clone()
		{
			ColorAppearance ca = new ColorAppearance(component);
			ca.AlphaLevel = this.AlphaLevel;
			ca.ColorBegin = this.ColorBegin;
			ca.ColorEnd = this.ColorEnd;

			// The palette is copied into a new array so the clone does not share entries with this
			// object. A null CustomPalette stays null in the clone.
			if ( this.CustomPalette == null )
			{
				ca.CustomPalette = null;
			}
			else
			{
				ca.CustomPalette = new Color[this.CustomPalette.Length];
				this.CustomPalette.CopyTo( ca.CustomPalette, 0 );
			}
		
			ca.Grayscale = this.Grayscale;
			ca.ModelStyle = this.ModelStyle;
			ca.Scaling = this.Scaling;
	
			ca.Skin.component			= this.Skin.component;
			ca.Skin.ApplyRowWise		= this.Skin.ApplyRowWise;
			ca.Skin.PEs.Clear				( );
			// The paint elements themselves are added by reference, so both skins share the same
			// PaintElement objects.
			foreach ( PaintElement pe in this.Skin.PEs ) 	 
			{
				ca.Skin.PEs.Add				( pe );
			}	
			return ca;
		}	
		#endregion

	}
}
