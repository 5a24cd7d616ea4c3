using System.Drawing.Design;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for ProbabilityChartAppearance.
	/// </summary>
	public class ProbabilityChartAppearance : ScatterChartAppearance
    {
		#region Constructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ProbabilityChartAppearance()
		{
		}

		/// <summary>
		/// Constructor that accepts Chart
		/// </summary>
		/// <param name="component"></param>
		public ProbabilityChartAppearance( IChartComponent component )
			: base( component )
		{
		}

		#endregion Constructor
	}
}
