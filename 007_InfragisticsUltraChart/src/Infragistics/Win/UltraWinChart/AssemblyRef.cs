namespace Infragistics.Win.UltraWinChart
{
	/// <summary>
	/// Assembly References
	/// </summary>
	internal class AssemblyRef
	{
		/// <summary>
		/// Compile-time constant, so the version text is fixed into these names when this assembly
		/// is built.
		/// </summary>
		const string AssemblyVersionString = "Version="+Infragistics.Win.UltraWinChart.WinChartHelper.Shared.AssemblyVersion.Version+", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// WebServerControls Design Library Assembly 
		/// </summary>
		public const string CommonDesignDll	  = "Infragistics.WebUI.Design.v7.1, " + AssemblyVersionString;

		/// <summary>
		/// WebServerControls Chart Design Library Assembly 
		/// </summary>
		public const  string ChartDesignDll    = "Infragistics.Win.UltraChart.v7.1.Design, " + AssemblyVersionString;

		/// <summary>
		/// Private constructor keeps this constants-only class from being instantiated.
		/// </summary>
		private AssemblyRef()
		{
		}
	}
}
