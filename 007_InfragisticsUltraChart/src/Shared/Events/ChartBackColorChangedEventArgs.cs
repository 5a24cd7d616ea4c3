using System;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for the <see cref="Infragistics.UltraChart.Shared.Events.ChartBackColorChanged"/> Event.
	/// </summary>
	public class ChartBackColorChangedEventArgs : EventArgs
	{
		private System.Drawing.Color clr;

		public ChartBackColorChangedEventArgs(Color c)
		{
			// Rebuilds the colour from its ARGB value, so the stored Color is no longer a named or
			// known colour.
			clr = Color.FromArgb(c.A, c);
		}
	
		public override String ToString()
		{
			// Returns a localized fixed text rather than the colour.
			return Infragistics.UltraChart.Resources.SR.GetString("SR_161");
		}


		/// <summary>
		/// Returns the background color.
		/// </summary>
		public System.Drawing.Color getColor()
		{
			return this.clr;
		}

	}
}
