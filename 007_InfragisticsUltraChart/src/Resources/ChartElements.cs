using System;
using System.Text.RegularExpressions;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// Binds an interaction (the events in FireMask on primitives whose path matches FireExp) to
	/// its handler, or to a tooltip text.
	/// </summary>
	public class InteractionElement
	{
		public InteractionElement(InteractionEvent fireMask, Regex fireExp, Delegate handler)
		{
			this.FireMask = fireMask;
			this.FireExp = fireExp;
			this.Handler = handler;
		}

		public InteractionElement(InteractionEvent fireMask, Regex fireExp, string tooltip)
		{
			this.FireMask = fireMask;
			this.FireExp = fireExp;
			this.Tooltip = tooltip;
		}

		public InteractionEvent FireMask { get; }
		public Regex FireExp { get; }
		public Delegate Handler { get; }
		public string Tooltip { get; }
	}

	/// <summary>Identifies the data item a drill-down starts from.</summary>
	public struct DrillDownID
	{
		public DrillDownID(int row, int column)
		{
			this.Row = row;
			this.Column = column;
		}

		public int Row { get; }
		public int Column { get; }
	}

	/// <summary>Called when the chart drills into a data item.</summary>
	public interface IDrillDown
	{
		void Drill(int row, int column, ChartType chartType, object dataSource);
	}

	/// <summary>A drill-down that can cancel or follow up the drill.</summary>
	public interface IDrillDown2 : IDrillDown
	{
		bool Cancel { get; }
		void PostDrill(int row, int column, ChartType chartType, object dataSource);
	}

	/// <summary>A data item, the chart type and the data shown when the chart drills into it.</summary>
	public class DrillElement
	{
		public DrillDownID ID { get; set; }
		public IDrillDown DrillDown { get; set; }
		public ChartType ChartType { get; set; }
		public object DataSource { get; set; }
	}
}

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>A legend of a composite chart.</summary>
	public class CompositeLegend : ChartAppearance
	{
		public CompositeLegend()
		{
		}

		public CompositeLegend(IChartComponent component) : base(component)
		{
		}

		public CompositeLegend Clone()
		{
			return new CompositeLegend(this.component);
		}
	}

	/// <summary>The axes of a chart area.</summary>
	public class AxisCollection : ChartCollectionBase
	{
		public AxisCollection(IChartComponent component) : base(component)
		{
		}

		/// <summary>A copy of the collection holding copies of the axes.</summary>
		public new AxisCollection Clone()
		{
			return (AxisCollection)base.Clone();
		}
	}
}
