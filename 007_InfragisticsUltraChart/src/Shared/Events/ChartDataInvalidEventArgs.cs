/*
 * Carries the message and label style for an invalid-data notice; both stay writable after
 * construction, so whoever holds the instance can change them.
 */
using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Used to provide information for the <see cref="Infragistics.UltraChart.Shared.Events.ChartDataInvalid">ChartDataInvalid</see> event.
	/// </summary>
	public class ChartDataInvalidEventArgs : EventArgs
	{
		private string text;
		private Infragistics.UltraChart.Shared.Styles.LabelStyle labelStyle;

		public ChartDataInvalidEventArgs(string invalidDataMessage, LabelStyle style)
		{
            // Neither argument is checked, so a null message or style is stored as given.
            text = invalidDataMessage;
			labelStyle = style;
		}

		public string Text 
		{
			get { return text; }
			set { text = value; }
		}

		public LabelStyle LabelStyle 
		{
			get { return labelStyle; }
			set { labelStyle = value; }
		}

	}
}
