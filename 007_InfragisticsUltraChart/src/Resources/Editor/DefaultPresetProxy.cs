using Infragistics.Win.UltraWinChart;
namespace Infragistics.UltraChart.Resources.Editor
{
	using UltraChart = Infragistics.Win.UltraWinChart.UltraChart;
	/// <summary>
	/// This class is a reflection consumer or proxy class for the DefaultPreset class within the UltraChart.Design assembly.
	/// </summary>
	internal class DefaultPresetProxy : ProxyBase
	{
		/// <summary>
		/// The class name is fixed, so the design assembly passed in must contain that type for the
		/// later calls to bind.
		/// </summary>
		public DefaultPresetProxy(string assemblyName)
			: base(assemblyName, "Infragistics.UltraChart.Design.DefaultPreset")
		{
		}
		/// <summary>
		/// This method is used to invoke LoadDefaultPreset method within the UltraChart.Design assembly.
		/// </summary>
		public void LoadDefaultPreset(UltraChart chart)
		{
			// The chart is passed as a plain argument, and the default preset is loaded by the
			// designer-side method onto that same chart object.
			m_Instance.GetType().InvokeMember("LoadDefaultPreset",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { chart });
		}
	}
}
