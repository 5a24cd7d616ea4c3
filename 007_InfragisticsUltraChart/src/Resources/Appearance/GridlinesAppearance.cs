#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Xml.Serialization;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
#endregion //Using Directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An Appearance object that specifies gridline appearance parameters.
	/// </summary>
	public partial class GridlinesAppearance : AppearanceHelper, System.ICloneable
	{
		#region Instance Members

		/// <summary>
		/// indicates the gridlines appearance type. Choices are major and minor gridlines.
		/// </summary>
		private GridlinesType gridType;
		/// <summary>
		/// indicates if the gridline will be visible. Default is true.
		/// </summary>
		private bool visible;
		/// <summary>
		/// indicates the color of the gridline. 
		/// </summary>
		private Color color;
		/// <summary>
		/// indicates the thickness of the gridline. Value between 0 and 100.
		/// </summary>
		private int thickness = 1;
		/// <summary>
		/// indicates the alpha level of the gridline.
		/// </summary>
		private byte alpha;
		/// <summary>
		/// indicates the draw style of the gridline.
		/// </summary>
		private LineDrawStyle lineStyle;

		#endregion //Instance Members

		#region Interfaces

		#region ICloneable Interface

		/// <summary>
		/// Creates a copy of the GridlinesAppearance object.
		/// </summary>
		/// <returns>A copy of the GridlinesAppearance object.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion ICloneable Interface

		#endregion // Interfaces

		#region Constructors

		/// <summary>
		/// Constructor for the GridlinesAppearance object.
		/// </summary>
		public GridlinesAppearance() {}

		/// <summary>
		/// Constructor for the GridlinesAppearance object.
		/// </summary>
		/// <param name="parent">The parent of this GridlinesAppearance object.</param>
		/// <param name="property">The property this GridlinesAppearance object represents.</param>
		/// <param name="gridType">The type of gridline that this GridlinesAppearance object represents.</param>
		internal GridlinesAppearance(ChartAppearance parent, string property, GridlinesType gridType) : base(parent, property)
		{
			// The grid type must be set before InitializeDefaults runs, because the defaults for
			// visibility, colour and line style are chosen from it; in the reverse order every
			// instance would get the defaults of whatever gridType held before.
			this.SetGridType(gridType);
			// Defaults are written straight to the fields rather than through the properties, so
			// building the object raises no UpdateParentProperty notification.
			this.InitializeDefaults();
		}

		#endregion //Constructors
		
		#region Properties

		/// <summary>
		/// Indicates if the gridline will be displayed.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_77")]
		public bool Visible
		{
			get
			{
				return this.visible;
			}

			set
			{
				this.visible = value;
				UpdateParentProperty();
			}
		}
		
		/// <summary>
		/// Resets Visible back to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetVisible()
		{
			// Major gridlines default to visible and minor gridlines to hidden, matching
			// InitializeDefaults; changing one of these without the other makes a reset disagree
			// with a freshly built object.
			if (this.gridType == GridlinesType.Major)
				this.Visible = true;
			else
				this.Visible = false;
		}

		/// <summary>
		/// Gets or sets the draw style for the gridline.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("SR_78")]
		public LineDrawStyle DrawStyle
		{
			get
			{
				return this.lineStyle;
			}

			set
			{
				this.lineStyle = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines if DrawStyle should be serialized.
		/// </summary>
		/// <returns>true if DrawStyle should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDrawStyle()
		{
			// The default draw style depends on the grid type, so a minor gridline carrying the
			// major default is still saved as a change.
			if (this.gridType == GridlinesType.Major)
				return (!this.lineStyle.Equals(DefaultConstants.D_AxisMajorGridLineStyle.DrawStyle));
			else
				return (!this.lineStyle.Equals(DefaultConstants.D_AxisMinorGridLineStyle.DrawStyle));
		}

		/// <summary>
		/// Resets DrawStyle back to default.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetDrawStyle()
		{
			if (this.gridType == GridlinesType.Major)
				this.DrawStyle = DefaultConstants.D_AxisMajorGridLineStyle.DrawStyle;
			else
				this.DrawStyle = DefaultConstants.D_AxisMinorGridLineStyle.DrawStyle;
		}

		/// <summary>
		/// Indicates the color of the gridline.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_79")]
		public Color Color
		{
			get
			{
				return this.color;
			}

			set
			{
				this.color = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines if Color should be serialized.
		/// </summary>
		/// <returns>true if Color should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColor()
		{
			// The colour is compared whole, alpha included, against the default for this grid
			// type; an alpha-only difference therefore also causes Color to be saved.
			if (this.gridType == GridlinesType.Major)
				return (this.color != DefaultConstants.D_AxisMajorGridLineColor);
			else
				return (this.color != DefaultConstants.D_AxisMinorGridLineColor);
		}

		/// <summary>
		/// Resets Color back to default.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetColor()
		{
			if (this.gridType == GridlinesType.Major)
				this.Color = DefaultConstants.D_AxisMajorGridLineColor;
			else
				this.Color = DefaultConstants.D_AxisMinorGridLineColor;
		}

		/// <summary>
		/// Indicates the thickness of the gridline expressed in pixels.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(1)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("SR_80")]
		public int Thickness
		{
			get
			{
				return this.thickness;
			}

			set
			{
				// Thickness must lie between 0 and 100; the check runs before assignment, so a
				// value it rejects leaves the old thickness in place.
				ValidatePropertyInt("Thickness", value, 0, 100);
                this.thickness = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines if Thickness should be serialized.
		/// </summary>
		/// <returns>true if Thickness should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeThickness()
		{
			// The default thickness of 1 here must stay equal to the field initialiser, the
			// DefaultValue attribute and ResetThickness.
			return (this.thickness != 1);
		}

		/// <summary>
		/// Resets Thickness back to default.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetThickness()
		{
			this.Thickness = 1;
		}

		/// <summary>
		/// Indicates the opacity level of the gridline.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.OpacityEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("SR_81")]
		public byte AlphaLevel
		{
			get
			{
				return this.alpha;
			}

			set
			{
				this.alpha = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines if AlphaLevel should be serialized.
		/// </summary>
		/// <returns>true if AlphaLevel should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAlphaLevel()
		{
			// AlphaLevel is kept separately from Color, and its default is the alpha channel of
			// the default colour for this grid type.
			if (this.gridType == GridlinesType.Major)
				return (this.alpha != DefaultConstants.D_AxisMajorGridLineColor.A);
			else
				return (this.alpha != DefaultConstants.D_AxisMinorGridLineColor.A);
		}

		/// <summary>
		/// Resets the AlphaLevel back to default.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetAlphaLevel()
		{
			if (this.gridType == GridlinesType.Major)
				this.AlphaLevel = DefaultConstants.D_AxisMajorGridLineColor.A;
			else
				this.AlphaLevel = DefaultConstants.D_AxisMinorGridLineColor.A;
		}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// Determines if any property of GridlinesAppearance should be serialized.
		/// </summary>
		/// <returns>true if any property should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// True if any single property differs from its grid-type default;
			// ShouldSerializeVisible is called here and must stay in step with the defaults that
			// ResetVisible restores.
			return (this.ShouldSerializeAlphaLevel() || this.ShouldSerializeColor() || this.ShouldSerializeDrawStyle() || this.ShouldSerializeThickness() || this.ShouldSerializeVisible());
		}

		/// <summary>
		/// Gets the string representation of this GridlinesAppearance object.
		/// </summary>
		/// <returns>The string representation of this GridlinesAppearance object.</returns>
		public override string ToString()
		{
			string gridProperties = "(Gridlines " + (this.visible ? "" : "Not ") + "Visible)";
			
			return gridProperties;
		}

		/// <summary>
		/// Creates a copy of the GridlinesAppearance object.
		/// </summary>
		/// <returns>A copy of the GridlinesAppearance object.</returns>
		public GridlinesAppearance Clone()
		{
			// The copy is built with the same parent, property name and grid type, so it starts
			// from the same defaults before the values are copied over.
			GridlinesAppearance value = new GridlinesAppearance(this.parentAppearance, this.appearanceProperty, this.gridType);

			//Copy simple properties
			value.AlphaLevel = this.AlphaLevel;
			value.Color = this.Color;
			value.DrawStyle = this.DrawStyle;
			value.Thickness = this.Thickness;
			value.Visible = this.Visible;

			return value;
		}

		/// <summary>
		/// Initializes this GridlinesAppearance object with default values depending on the gridType.
		/// </summary>
		private void InitializeDefaults()
		{
			if (this.gridType == GridlinesType.Major)
			{
				this.visible = true;
				this.color = DefaultConstants.D_AxisMajorGridLineColor;
				this.lineStyle = DefaultConstants.D_AxisMajorGridLineStyle.DrawStyle;
			}
			else
			{
				this.visible = false;
				this.color = DefaultConstants.D_AxisMinorGridLineColor;
				this.lineStyle = DefaultConstants.D_AxisMinorGridLineStyle.DrawStyle;
			}

			// Alpha is taken from the chosen default colour; for a default colour with alpha 200,
			// AlphaLevel also starts at 200, so ShouldSerializeAlphaLevel reports false for a new
			// object.
			this.alpha = this.color.A;
		}

		/// <summary>
		/// Sets the GridlinesType of this GridlinesAppearance object.
		/// </summary>
		/// <param name="gridType">The GridlinesType to assign this GridlinesAppearance object.</param>
		internal void SetGridType(GridlinesType gridType)
		{
			this.gridType = gridType;
		}

		#endregion //Methods

		#region Enums

		/// <summary>
		/// Indicates the GridlinesAppearance type.
		/// </summary>
		internal enum GridlinesType
		{
			/// <summary>
			/// GridlinesAppearance for the major gridlines.
			/// </summary>
			Major,
			/// <summary>
			/// GridlinesAppearance for the minor gridlines.
			/// </summary>
			Minor
		}

		#endregion // Enums
	}
}
