namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// Assembly References
	/// </summary>
	internal class AssemblyRef
	{
		/// <summary>
		/// Desktop - UltraChart Resource Library Assembly 
		/// </summary>
		public const  string BaseResourceName    =  "Infragistics.Win.UltraWinChart.ChartCore.Strings";

		/// <summary>
		/// Private constructor keeps this constants-only class from being instantiated.
		/// </summary>
		private AssemblyRef()
		{
		}
	}
}
