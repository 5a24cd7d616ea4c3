/*
 * Exposes the rotations and scale of a View3DAppearance as read-only values for a 3D transform
 * event.
 */
using System;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Used for the data associated with the <see cref="Infragistics.UltraChart.Shared.Events.ChartTransform3D"/> event.
	/// </summary>
	public class ChartTransform3DEventArgs : EventArgs
	{
		private View3DAppearance transform3DAppearance;

		public ChartTransform3DEventArgs(View3DAppearance view3DAppearance)
		{
			// The appearance itself is kept rather than a snapshot, so each property reads its
			// current value. Every property throws NullReferenceException if the constructor
			// received null.
			this.transform3DAppearance = view3DAppearance;
		}

		public float XRotation
		{
			get { return transform3DAppearance.XRotation; }
		}

		public float YRotation
		{
			get { return transform3DAppearance.YRotation; }
		}

		public float ZRotation
		{
			get { return transform3DAppearance.ZRotation; }
		}

		public float Scale
		{
			get { return transform3DAppearance.Scale; }
		}
	}
}
