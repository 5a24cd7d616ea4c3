using System;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Web.UI;
using System.Security.Permissions;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region StrokeEffect Class
	/// <summary>
	/// StrokeEffect class for applying a stroke to chart primitives.
	/// </summary>

	public class StrokeEffect : Effect
	{
		#region Private Members
		/// <summary>
		/// A width of 0 is allowed. In that case Apply leaves lines and polylines untouched.
		/// </summary>
		int strokeWidth = 1;
		Color strokeColor = Color.Black;
		byte strokeOpacity = 255;
		#endregion

		#region Constructor
		/// <summary>
		/// Empty constructor for forms designer.
		/// </summary>
		public StrokeEffect() { }
		#endregion

		#region Properties

		#region Stroke Width
		/// <summary>
		/// Stroke width in pixels.
		/// </summary>
		[
			NotifyParentProperty(true),
				PersistenceMode(PersistenceMode.Attribute),
			DefaultValue(1),
			LocalizedDescription("SR_231"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public int StrokeWidth
		{
			get { return this.strokeWidth; }
			set
			{
				this.strokeWidth = value;
				
			}
		}
		#endregion

		#region Stroke Color
		/// <summary>
		/// Stroke color
		/// </summary>
		[
			NotifyParentProperty(true),
			PersistenceMode(PersistenceMode.Attribute),
			LocalizedDescription("SR_228"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public Color StrokeColor
		{
			get { return this.strokeColor; }
			set
			{
				this.strokeColor = value;
				
			}
		}

		/// <summary>
		/// Method for determining if the StrokeColor property should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStrokeColor()
		{
			return this.StrokeColor != Color.Black;
		}

		/// <summary>
		/// Method for resetting the StrokeColor property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStrokeColor()
		{
			this.StrokeColor = Color.Black;
		}
		#endregion

		#region StrokeOpacity
		/// <summary>
		/// Stroke opacity / translucency
		/// </summary>
		[
			NotifyParentProperty(true),
			PersistenceMode(PersistenceMode.Attribute),
			DefaultValue((byte)255),
			LocalizedDescription("SR_230"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public byte StrokeOpacity
		{
			get { return this.strokeOpacity; }
			set
			{
				this.strokeOpacity = value;

				
			}
		}
		
		#endregion

	
		#endregion Properties

		#region Clone
		/// <summary>
		/// Clone this item.
		/// </summary>
		public override Effect Clone()
		{
			// This uses the parameterless constructor, so the clone has no component until a
			// collection's Add assigns one.
			StrokeEffect clone = new StrokeEffect();
			// Save Enabled
			clone.Enabled = this.Enabled;
			// Save StrokeColor.
			clone.StrokeColor = this.StrokeColor;
			// Save StrokeWidth.
			clone.StrokeWidth = this.StrokeWidth;
			// This writes the field directly, which is equivalent to the setter because the setter
			// has no side effects.
			clone.strokeOpacity = this.strokeOpacity;
			return clone; 
		}
		#endregion

		#region Apply
		/// <summary>
		/// This effect applies the stroke settings to the chart's primitives.
		/// </summary>
		/// <param name="scene">The scene containing the primitives to be rendered.</param>
		public override void Apply(SceneGraph scene)
		{
			if (scene == null)
				return;

			foreach (Primitive p in scene)
			{
				// Only primitives that carry a paint element get the stroke.
				if ((p.Caps & PCaps.Elementable) > 0)
				{
					// Scroll bar parts are excluded by matching their path text.
					if (p.Path == null || p.Path.IndexOf("ScrollBar") < 0)
					{

						// A zero width is skipped for lines and polylines, since for those the
						// stroke is the whole shape and it would become invisible. Other shapes
						// still get the zero-width stroke.
						if (this.StrokeWidth != 0 || (!(p is Polyline) && !(p is Line)))
						{

							// The paint element is cloned first so that primitives sharing it are
							// not restyled by accident.
							p.PE = p.PE.Clone();
							p.PE.Stroke = StrokeColor;
							p.PE.StrokeWidth = StrokeWidth;
							p.PE.StrokeOpacity = StrokeOpacity;
						}
					}
				}
			}
		}
		#endregion
	}
	#endregion
}
