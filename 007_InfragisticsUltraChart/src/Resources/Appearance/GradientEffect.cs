namespace Infragistics.UltraChart.Resources.Appearance
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Infragistics.UltraChart.Core;
    using Infragistics.UltraChart.Core.Primitives;
    using Infragistics.UltraChart.Resources.Editor;
    using Infragistics.UltraChart.Shared.Styles;
    using System.Security.Permissions;
    using System.Web.UI;


    /// <summary>
    /// This class provides a gradient effect of a Chart Component
    /// </summary>
    public class GradientEffect : Effect
    {
        #region Private Members

        /// <summary>
        /// The defaults here must match ShouldSerialize and Reset below, or the defaults will be
        /// persisted.
        /// </summary>
        GradientStyle _style = GradientStyle.ForwardDiagonal;
        GradientColoringStyle _coloring = GradientColoringStyle.Darken;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Serialization Constructor
        /// </summary>
        public GradientEffect() { }

        /// <summary>
        /// Override GradientEffect Constructor
        /// </summary>
        public GradientEffect(IChartComponent component
            ) : base(component)
        {
        }

        #endregion Constructor

        #region Properties

        #region Style
        /// <summary>
        /// The default gradient style is determined using this property.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("SR_363")]
        public GradientStyle Style
        {
            get { return this._style; }
            // Unlike Enabled, this setter does not invalidate the chart.
            set { this._style = value; }
        }



        /// <summary>
        /// Method for determining if the Style property should be serialized
        /// </summary>
        protected bool ShouldSerializeStyle()
        {
            return this.Style != GradientStyle.ForwardDiagonal;
        }

        /// <summary>
        /// Method for resetting the Style property to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetStyle()
        {
            this.Style = GradientStyle.ForwardDiagonal;
        }
        #endregion

        #region Coloring
        /// <summary>
        /// The default gradient coloring is determined using this property.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("SR_364")]
        public GradientColoringStyle Coloring
        {
            get { return this._coloring; }
            set { this._coloring = value; }
        }



        /// <summary>
        /// Method for determining if the Coloring property should be serialized
        /// </summary>
        protected bool ShouldSerializeColoring()
        {
            return this.Coloring != GradientColoringStyle.Darken;
        }

        /// <summary>
        /// Method for resetting the Coloring property to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetColoring()
        {
            this.Coloring = GradientColoringStyle.Darken;
        }
        #endregion

        #endregion Properties

		#region Clone

		/// <summary>
		/// Clones an instance of this object.
		/// </summary>
		/// <returns>Cloned instance</returns>
		public override Effect Clone()
		{
			// Clone copies the component reference and all three settings. Enabled is set through
			// its setter, so the clone invalidates.
			GradientEffect clone = new GradientEffect(Component);

			// Save Coloring			
			clone.Coloring = this.Coloring;

			// Save Enabled			
			clone.Enabled = this.Enabled;

			// Save Style			
			clone.Style = this.Style;

			return clone;
		}
		#endregion // Clone

		#region Apply

		/// <summary>
		/// This method is called to apply the given visual effect to each primitive within the given <b>OutputSpace</b>
		/// </summary>
		/// <param name="scene">The current output space containing all the primitives to be rendered to the output canvas.</param>
		public override void Apply(SceneGraph scene)
		{
			// Charts whose type name contains "3D" are skipped entirely. A null component does not
			// skip anything.
			if (scene == null || (this.Component != null && this.Component.ChartType.ToString().IndexOf("3D") != -1))
				return;

            int step = 1;
            Color origColor;
            foreach (Primitive p in scene)
			{
				// Only primitives that carry a paint element are changed.
				if ( (p.Caps & PCaps.Elementable ) > 0 )
				{
					// Scroll bar parts are detected by their path text and left unshaded.
					if (p.Path == null || p.Path.IndexOf("ScrollBar") < 0)
					{
					
						// Existing gradients, hatches and other fills are left as they are; only
						// solid or unset fills become gradients.
						if (p.PE.ElementType == PaintElementType.SolidFill ||
							p.PE.ElementType == PaintElementType.None)
						{
							step = 1;
							origColor = p.GetBaseColor();

							// Fully transparent bases are skipped, since a gradient between two
							// transparent stops would not be visible.
							if (origColor == Color.Transparent)
								continue;

							switch (Coloring)
							{
								case GradientColoringStyle.Lighten:
                                    // The step is the smallest headroom to 255, so every channel
                                    // stays in range. For example, RGB(100,200,50) gives step 55,
                                    // so the stop color is RGB(155,255,105).
                                    step = Math.Min(Math.Min(255 - origColor.R, 255 - origColor.G), 255 - origColor.B);
									break;
								case GradientColoringStyle.Darken:
                                    // The step is the negated smallest channel, so no channel
                                    // drops below 0. For example, RGB(100,200,50) gives step -50,
                                    // so the stop color is RGB(50,150,0).
                                    step = -1 * Math.Min(Math.Min(origColor.R, origColor.G), origColor.B);
									break;
							}

							// The paint element is cloned before editing so that a shared paint
							// element is not changed for other primitives.
							p.PE = p.PE.Clone();

							p.PE.ElementType = PaintElementType.Gradient;
							p.PE.FillGradientStyle = Style;
							p.PE.Fill = origColor;

							
							// The stop color is built from RGB only, so it is fully opaque
							// whatever the alpha of the base color. Any Coloring value other than
							// Lighten or Darken keeps step 1, so a channel at 255 would reach 256
							// and throw.
							p.PE.FillStopColor = Color.FromArgb(origColor.R + step, origColor.G + step, origColor.B + step);
							
						}
						
					}
				}
			}
		}

		#endregion // Apply
    }
}
