using System;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for the <see cref="Infragistics.UltraChart.Shared.Events.ChartBackgroundImageChanged"/> Event.
	/// </summary>
	public class ChartBackgroundImageChangedEventArgs : EventArgs
	{
		private System.Drawing.Image image;

		public ChartBackgroundImageChangedEventArgs(Image img)
		{
			// The image is stored by reference, not copied.
			image=img;
		}

		/// <summary>
		/// Returns the background image.
		/// </summary>
		public System.Drawing.Image getImage()
		{
			return this.image;
		}
	}
}
