using System.Drawing;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Shared.Styles
{
	public partial class LabelStyle
	{
		/// <summary>A new style for item labels: centred.</summary>
		public static LabelStyle ItemLabel
		{
			get { return Preset(StringAlignment.Center, StringAlignment.Near); }
		}

		/// <summary>A new style for series labels: centred in both directions.</summary>
		public static LabelStyle Series
		{
			get { return Preset(StringAlignment.Center, StringAlignment.Center); }
		}

		/// <summary>A new style for data values: right-aligned.</summary>
		public static LabelStyle DataValue
		{
			get { return Preset(StringAlignment.Far, StringAlignment.Center); }
		}

		/// <summary>A new style for plain values: right-aligned.</summary>
		public static LabelStyle Value
		{
			get { return Preset(StringAlignment.Far, StringAlignment.Center); }
		}

		/// <summary>A new style with the default settings.</summary>
		public static LabelStyle None
		{
			get { return new LabelStyle(); }
		}

		private static LabelStyle Preset(StringAlignment horizontal, StringAlignment vertical)
		{
			LabelStyle style = new LabelStyle();
			style.horizontalAlign = horizontal;
			style.verticalAlign = vertical;
			return style;
		}

		/// <summary>True when WrapText differs from its default (the Gantt owners' default for Gantt charts).</summary>
		protected bool ShouldSerializeWrapText()
		{
			if (this.parentAppearance is GanttChartAppearance)
				return this.WrapText != DefaultConstants.D_GanttChartOwnersLabelStyle.WrapText;
			return this.WrapText;
		}

		/// <summary>True when FontSizeBestFit differs from its default.</summary>
		protected bool ShouldSerializeFontSizeBestFit()
		{
			if (this.parentAppearance is GanttChartAppearance)
				return this.FontSizeBestFit != DefaultConstants.D_GanttChartOwnersLabelStyle.FontSizeBestFit;
			return this.FontSizeBestFit;
		}
	}
}
