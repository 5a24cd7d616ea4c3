/*
 * Holds the drawing settings for a radar chart (line thickness, dash style, end cap, mid-point
 * anchors, spline tension, colour fill, null handling and spacing around the chart) and exposes
 * them to the designer and serializer. Most setters store the new value and then call
 * UpdateAll(false, true), while NullHandling only stores it. Each property has a
 * ShouldSerializeX/ResetX pair that the designer finds by name. The ShouldSerialize override ORs
 * those checks to decide whether the object as a whole is persisted.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;

using dcd = Infragistics.UltraChart.Resources.DefaultConstants;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// RadarChartAppearance.
	/// </summary>
	public partial class RadarChartAppearance : ChartTypeAppearance
	{
		#region Data Memebers

		/// <summary>
		/// Starts at 1, the same value ResetLineThickness restores; the LineThickness setter keeps
		/// it within 0 to 100.
		/// </summary>
		private int  lineThickness = 1;
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;
		private bool colorFill = false;
		private LineCapStyle endStyle = LineCapStyle.NoAnchor;
		private bool midPointAnchors = true;
		/// <summary>
		/// Spline tension starts at 0.0; the setter accepts values from 0.0 to 0.5.
		/// </summary>
		private float splineTension = 0.0f;
		/// <summary>
		/// Zero is both the initial null handling and the value ShouldSerializeNullHandling treats
		/// as the default.
		/// </summary>
		private NullHandling _nullHandling = NullHandling.Zero;
        /// <summary>
        /// -1 is both the initial and the reset value of SpacingAroundChart;
        /// ShouldSerializeSpacingAroundChart persists any other value, including 0.
        /// </summary>
        private int _SpacingAroundChart = -1;

		#endregion Data Memebers

		#region Constructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public RadarChartAppearance()
		{
		}

		/// <summary>
		/// Constructor that accepts Chart
		/// </summary>
		/// <param name="component"></param>
		public RadarChartAppearance( IChartComponent component )
			: base( component )
		{
		}

		#endregion Constructor

		#region Properties

        /// <summary>
        /// Gets or sets the way the line is anchored at the end
        /// </summary>
        [LocalizedDescription("SR_7")]
        [NotifyParentPropertyAttribute( true )]
        [Editor( "Infragistics.UltraChart.Resources.Editor.LineCapStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public LineCapStyle LineEndCapStyle
        {
            get
            {
                return this.endStyle;
            }
            set
            {
                this.endStyle = value;
                // The owner is notified only after the field is written, so the update runs with
                // the new cap style.
                this.UpdateAll( false, true );
            }
        }

        /// <summary>
        /// The cap style is persisted only when it differs from NoAnchor.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        protected bool ShouldSerializeLineEndCapStyle()
        {
            return this.endStyle != LineCapStyle.NoAnchor;
        }

        /// <summary>
        /// Writes the field directly, so unlike the setter no UpdateAll call follows the reset.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public void ResetLineEndCapStyle()
        {
            this.endStyle = LineCapStyle.NoAnchor;
        }

        /// <summary>
        /// Gets or sets the way the line is anchored at the middle
        /// </summary>
        [LocalizedDescription("SR_4")]
        [NotifyParentPropertyAttribute( true )]
        public bool MidPointAnchors
        {
            get
            {
                return this.midPointAnchors;
            }
            set
            {
                this.midPointAnchors = value;
                this.UpdateAll( false, true );
            }
        }

        /// <summary>
        /// Mid-point anchors default to true, so only a false value is persisted.
        /// </summary>
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        protected bool ShouldSerializeMidPointAnchors()
        {
            bool defaultValue = true;
            return this.midPointAnchors != defaultValue;
        }

        /// <summary>
        /// Goes through the property setter, so the reset also triggers UpdateAll.
        /// </summary>
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public void ResetMidPointAnchors()
        {
            this.MidPointAnchors = true;
        }


		/// <summary>
		/// Gets and sets line draw style
		/// </summary>
		[LocalizedDescription("SR_8")]
		[NotifyParentPropertyAttribute( true )]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public LineDrawStyle LineDrawStyle
		{
			get
			{
				return this.drawStyle;
			}
			set
			{
				this.drawStyle = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Persisted only for styles other than Solid.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLineDrawStyle( )
		{
			return this.drawStyle != LineDrawStyle.Solid;
		}

		/// <summary>
		/// Assigns through the property, so UpdateAll runs; the restored value comes from the
		/// axis-line default in DefaultConstants.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetLineDrawStyle( )
		{
			LineDrawStyle = dcd.D_AxisLineStyle.DrawStyle;
		}
	
		/// <summary>
		/// Gets and sets line density
		/// </summary>
		[LocalizedDescription("SR_103")]
		[NotifyParentPropertyAttribute( true )]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public int LineThickness
		{
			get
			{
				return this.lineThickness;
			}
			set
			{
				// The 0 to 100 check comes first, and the field write and the UpdateAll call
				// follow only after it returns.
				this.ValidatePropertyInt ("LineThickness", value, 0, 100);
				this.lineThickness = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Any thickness other than 1 is persisted.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLineThickness( )
		{
			return this.lineThickness != 1;
		}

		/// <summary>
		/// Field write only: no range check and no UpdateAll call.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetLineThickness( )
		{
			this.lineThickness = 1;
		}


		/// <summary>
		/// The spline tension value.
		/// </summary>
		[LocalizedDescription("SR_213")]
		[NotifyParentPropertyAttribute( true )]
		public float SplineTension
		{
			get
			{
				return this.splineTension;
			}
			set
			{
				// The float is checked as a double against 0.0 to 0.5 before it is stored.
				this.ValidatePropertyDouble ("SplineTension", value, 0.0, 0.5);
				this.splineTension = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Compares against 0.3, the value ResetSplineTension restores, so any other tension is
		/// persisted.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSplineTension( )
		{
			return this.splineTension != 0.3f;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetSplineTension( )
		{
			this.splineTension = 0.3f;
		}

		/// <summary>
		/// The value to determine whether to fill in the color in the series.
		/// </summary>
		[LocalizedDescription("SR_1051")]
		[NotifyParentPropertyAttribute( true )]
		public bool ColorFill
		{
			get
			{
				return this.colorFill;
			}
			set
			{
				this.colorFill = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Direct field write, so no UpdateAll call follows the reset.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetColorFill( )
		{
			this.colorFill = false;
		}
    
		/// <summary>
		/// A short-circuit OR over the per-property checks: one differing property is enough, e.g.
		/// LineThickness 2 alone makes this true and the later checks are not evaluated.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public override bool ShouldSerialize( )
		{
			return this.ShouldSerializeColorFill( )
                || this.ShouldSerializeLineDrawStyle()
                || this.ShouldSerializeLineEndCapStyle()
                || this.ShouldSerializeLineThickness()
                || this.ShouldSerializeMidPointAnchors()
                || this.ShouldSerializeNullHandling()
			    || this.ShouldSerializeSplineTension( )
                || ShouldSerializeSpacingAroundChart();
		}

		/// <summary>
		/// NullHandling property
		/// </summary>
		[PersistenceMode( PersistenceMode.Attribute )]
		[NotifyParentPropertyAttribute(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public NullHandling NullHandling
		{
			get
			{
				return this._nullHandling;
			}
			set
			{
				// Only stores the value; unlike the other setters here, no UpdateAll call is made.
				this._nullHandling = value;
			}
		}

		/// <summary>
		/// Reads through the property; Zero counts as the default.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeNullHandling( )
		{
			return NullHandling != NullHandling.Zero;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetNullHandling( )
		{
			NullHandling = NullHandling.Zero;
		}

        /// <summary>
        /// Specifies how much blank area to place between the edge of the chart and where the chart labels begin to display.
        /// </summary>
        [LocalizedDescription("SR_20063_18")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentPropertyAttribute(true)]
        public virtual int SpacingAroundChart
        {
            get
            {
                return this._SpacingAroundChart;
            }
            set
            {
                // No range check is applied, so any integer is accepted before the owner is
                // notified.
                this._SpacingAroundChart = value;
                this.UpdateAll(false, true);
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeSpacingAroundChart()
        {
            return this.SpacingAroundChart != -1;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public virtual void ResetSpacingAroundChart()
        {
            // Goes through the setter, so the reset also triggers UpdateAll.
            this.SpacingAroundChart = -1;
        }

		#endregion Properties
	}
}
