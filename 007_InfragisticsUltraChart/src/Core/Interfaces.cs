using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>Maps data values of an axis to pixel positions.</summary>
	public interface IMapWindow
	{
		double Map(object d_i);
		object MapInverse(double m_i);
		bool ItemVisible(object d_i);
		double MapMinimum { get; set; }
		double MapMaximum { get; set; }
	}

	/// <summary>The visible window (scroll and scale) of an axis.</summary>
	public interface IScrollScaleWindow
	{
		object Minimum { get; set; }
		object Maximum { get; set; }
		object WindowMinimum { get; }
		object WindowMaximum { get; }
		double Scroll { get; set; }
		double Scale { get; set; }
	}

	/// <summary>Arithmetic on axis values.</summary>
	public interface IOperate
	{
		object Add(object addendum, object addendee);
		object Subtract(object subtractum, object subtractee);
		object Divide(object dividend, object divisor);
		object Multiply(object multiplicand, object multiplier);
		double NumericOf(object d_i);
	}

	/// <summary>Logarithmic mapping of an axis.</summary>
	public interface IMapLog
	{
		double LogBase { get; set; }
	}

	/// <summary>Automatic or custom range of an axis.</summary>
	public interface IRangeType
	{
		AxisRangeType RangeType { get; set; }
		object RangeMin { get; set; }
		object RangeMax { get; set; }
	}

	/// <summary>An axis: its range, window, value arithmetic and mapping to pixels.</summary>
	public interface IAdvanceAxis : IMapWindow, IScrollScaleWindow, IOperate, IRangeType
	{
		object Zero { get; }
		double MapRange { get; }
		NumericAxisType RulerType { get; }
		int Compare(object obj1, object obj2);
	}
}
