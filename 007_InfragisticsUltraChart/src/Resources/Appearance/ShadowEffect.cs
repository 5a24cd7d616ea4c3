namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using Infragistics.UltraChart.Core;
using System.Web.UI;
using System.Security.Permissions;
	/// <summary>
	/// This class provides a shadow effect of a Chart Component
	/// </summary>
    public class ShadowEffect : Effect
	{
        #region Private Members
        /// <summary>
        /// This class has no Apply override, so the base Apply leaves the scene unchanged.
        /// </summary>
        private int _depth = 5;
        private Color _color = Color.DarkGray;
        /// <summary>
        /// The angle is measured in degrees and defaults to 45; its default attribute and the field
        /// must stay in sync.
        /// </summary>
        private double _angle = 45;
		#endregion // Private Members

		#region Constructor

        /// <summary>
        /// Override ShadowEffect Constructor
        /// </summary>
        public ShadowEffect(IChartComponent component)
            : base(component)
        {
        }

        /// <summary>
        /// Serialization Constructor
        /// </summary>
        public ShadowEffect()
        {
        }
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Determines the depth of the shadow effect in pixels.
		/// </summary>
		[DefaultValue(5)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_365")]
		public int Depth
		{
			get { return this._depth; }
			// No range check is done; negative or zero depths are stored as given.
			set { this._depth = value; }
		}

		/// <summary>
		/// Determines the color of the shadow effect.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_366")]
		public Color Color
		{
			get { return this._color; }
			set { this._color = value; }
		}

		/// <summary>
		/// Method for determining if the Color property should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColor()
		{
			// The default color check is paired with ResetColor and the field initializer.
			return this.Color != Color.DarkGray;
		}

		/// <summary>
		/// Method for resetting the Color property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColor()
		{
			this.Color = Color.DarkGray;
		}

		/// <summary>
		/// Determines the angle direction of the shadow effect in degrees.
		/// </summary>
		[DefaultValue(45)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_367")]
		public double Angle
		{
			get { return this._angle; }
			set { this._angle = value; }
		}

		#endregion // Properties

		#region Clone

		/// <summary>
		/// Clones an instance of this object.
		/// </summary>
		/// <returns>Cloned instance</returns>
		public override Effect Clone()
		{
			// Clone copies the component, all three settings and Enabled.
			ShadowEffect clone = new ShadowEffect(this.Component);

			// Save Angle			
			clone.Angle = this.Angle;

			// Save Color			
			clone.Color = this.Color;

			// Save Depth			
			clone.Depth = this.Depth;

			// Save Enabled			
			clone.Enabled = this.Enabled;

			return clone;
		}
		#endregion // Clone
	}
}
