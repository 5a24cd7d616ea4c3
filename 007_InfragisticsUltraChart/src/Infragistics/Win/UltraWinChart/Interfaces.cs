namespace Infragistics.Win.UltraWinChart
{
	/// <summary>Computes the delay before the next repetition.</summary>
	public interface ICalculateDelay
	{
		int GetDelay(double millisecondsElapsed);
	}

	/// <summary>Calls a function repeatedly while repeating is on.</summary>
	public interface IRepeat
	{
		bool Repeating { get; set; }
		System.Delegate Function { get; set; }
		object[] Parameters { get; set; }
	}
}

namespace Infragistics.Win.UltraWinChart.WinChartHelper
{
	/// <summary>Which settings a preset holds.</summary>
	public enum PresetType
	{
		All,
	}

	/// <summary>A component whose settings can be saved as a preset.</summary>
	public interface ISupportPresetSerialization
	{
		System.Xml.XmlDocument FilterDocument { get; }
	}
}

namespace Infragistics.Win.UltraWinChart
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// The input bits of the chart's interaction state machine. The bits below 32 are raw inputs;
	/// 32 and above are the states they lead to, matching the signal masks of the control and
	/// the values of <see cref="InteractionEvent"/> (128 a press on a primitive, 256 a drag, 512
	/// a wheel turn, 1024 a click).
	/// </summary>
	internal static class WinChartConstants
	{
		public const int D2STATEKEYDOWN = 1;
		public const int D2STATEMOUSEMOVE = 2;
		public const int D2STATEMOUSEDOWN = 4;
		public const int D2STATEMOUSEWHEEL = 8;
		public const int D2STATEMOUSEUP = 16;
		public const int D2STATEMOUSEOVER = 32;
		public const int D2STATEMOUSELEAVE = 64;
		public const int D2STATEDOUBLECLICK = 4096;
	}

	/// <summary>Handles an interaction with a primitive.</summary>
	public delegate object InteractionHandler(object sender, InteractionEvent ie, MouseEventArgs e);

	/// <summary>The signal a repeater sends again and again.</summary>
	public delegate void RepeaterHandler(Primitive p, InteractionEvent ie, MouseEventArgs e);

	/// <summary>Reads the chart's current chart type.</summary>
	internal delegate ChartType ChartTypeAccessor();

	/// <summary>The property editor that shows the product and version.</summary>
	internal class AboutDialogEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			MessageBox.Show(typeof(UltraChart).Name + " " + WinChartHelper.Shared.AssemblyVersion.Version);
			return value;
		}
	}
}
