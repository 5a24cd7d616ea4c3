using System;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Details the appearance of a stripline.
	/// </summary>
	public class StripLineAppearance : AppearanceHelper, System.ICloneable
	{
        /// <summary>
        /// Shared defaults for strip-line painting, one instance for every strip line.
        /// </summary>
        private static readonly DefaultPaintElement defaultPE = new DefaultPaintElement(
			255, 255, 125, 2, DefaultConstants.D_StripLineStroke, false, DefaultConstants.D_StripLineStartColor, DefaultConstants.D_StripLineEndColor, WrapMode.Tile, FillHatchStyle.None, GradientStyle.None, PaintElementType.SolidFill);

		private PaintElement pe;
		/// <summary>
		/// Hidden by default; ShouldSerializeVisible returns true only when this is true.
		/// </summary>
		private bool visible = false;
		private int interval = 2;

		/// <summary>
		/// Constructor.
		/// </summary>
		public StripLineAppearance()
		{
			this.initPaintElement();
		}

		internal StripLineAppearance(ChartAppearance parent, string property) : base(parent, property) 
		{
			this.initPaintElement();
		}

		private void initPaintElement()
		{
			// Each instance gets its own PaintElement, so strip lines never share paint settings.
			this.pe = new PaintElement(this, "PE");
		}

		/// <summary>
		/// Returns a Boolean value that indicates whether striplines are visible in a chart.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("SR_218")]
		public bool Visible
		{
			get { return this.visible;}
			set
			{
				this.visible = value;
				// Changes are pushed to the parent appearance instead of being redrawn through
				// UpdateAll.
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		protected bool ShouldSerializeVisible()
		{
			return this.visible;
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		public void ResetVisible()
		{
			this.visible = false;
		}

		/// <summary>
		/// Returns or sets the interval between stripline major gridlines. The StripLines property must be set to True for this setting to apply.
		/// </summary>
		[DefaultValue(2)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_219")]
		public int Interval
		{
			get { return this.interval; }
			set
			{
				// Interval must be at least 1; zero and negative values are rejected.
				this.ValidatePropertyInt("Interval", value, 1, int.MaxValue);
				this.interval = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		protected bool ShouldSerializeInterval()
		{
			return (this.interval != 2);
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		public void ResetInterval()
		{
			this.interval = 2;
		}

		/// <summary>
		/// Returns or sets a reference to a PaintElement object. 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[TypeConverter(typeof(PaintElementConverter))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_220")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PaintElement PE
		{
			get{ return this.pe; }
			set
			{
				this.pe = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		protected bool ShouldSerializePE()
		{
			// Reads pe without a null check, so assigning null through PE makes this throw.
			return this.pe.ShouldSerialize();
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		public void ResetPE()
		{
			this.pe.ResetAll();
		}

		/// <summary>
		/// Indicates if should serialize the property values
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// True if any one of the paint element, visibility or interval differs from its
			// default.
			return (this.ShouldSerializePE()
				|| this.ShouldSerializeVisible()
				|| this.ShouldSerializeInterval());

		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString() 
		{
			// Shows "(StripLines Visible)" or "(StripLines Not Visible)".
			return "(StripLines "+ (this.visible ? "" : "Not ") + "Visible)";
		}

		object ICloneable.Clone()
		{
			return this.Clone();        
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		public StripLineAppearance Clone()
		{
			// Keeps the same parent and property name, so the copy reports changes to the same
			// place as the original.
			StripLineAppearance result = new StripLineAppearance(this.parentAppearance, this.appearanceProperty);

			result.component = this.component;
			result.Interval = this.Interval;
			// The paint element is cloned rather than shared, so later edits to the copy's PE do
			// not touch the original.
			result.PE = this.PE.Clone();
			result.Visible = this.Visible;

			return result;
		}
	}
}
