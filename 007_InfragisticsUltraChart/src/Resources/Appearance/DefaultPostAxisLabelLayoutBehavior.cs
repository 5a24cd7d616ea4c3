namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Using directives


	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Shared.Styles;	


	#endregion //Using directives

	/// <summary>
	/// Default behavior applied after the other default behaviors and the other user defined behaviors, to prevent overlap no matter what.
	/// </summary>
	internal class DefaultPostAxisLabelLayoutBehavior : AxisLabelLayoutBehavior
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of DefaultPostAxisLabelLayoutBehavior.
		/// </summary>
		public DefaultPostAxisLabelLayoutBehavior()
			: this( null )
		{
		}

		/// <summary>
		/// Creates a new instance of DefaultPostAxisLabelLayoutBehavior.
		/// </summary>
		/// <param name="chartComponent"></param>
		public DefaultPostAxisLabelLayoutBehavior( IChartComponent chartComponent )
			: base( chartComponent )
		{
			// This behavior runs on every pass whether or not labels collide.
			this.UseOnlyToPreventCollisions = false;
		}
	
		#endregion //Constructor	

		#region OnClone

		/// <summary>
		/// Creates a copy of this DefaultPostAxisLabelLayoutBehavior.
		/// </summary>
		/// <returns></returns>
		protected override AxisLabelLayoutBehavior OnClone()
		{
			// Unlike Clone, this copy does not carry over Enabled or EnableRollback, so those fall
			// back to their defaults of true.
			return new DefaultPostAxisLabelLayoutBehavior( this.ChartComponent );
		}
	
		#endregion //OnClone	

		#region Clone

		/// <summary>
		/// Creates a copy of this DefaultPostAxisLabelLayoutBehavior.
		/// </summary>
		/// <returns></returns>
		public virtual DefaultPostAxisLabelLayoutBehavior Clone()
		{
			DefaultPostAxisLabelLayoutBehavior newBehavior = new DefaultPostAxisLabelLayoutBehavior( this.ChartComponent );

			newBehavior.Enabled = this.Enabled;

			newBehavior.EnableRollback = this.EnableRollback;

			newBehavior.UseOnlyToPreventCollisions = this.UseOnlyToPreventCollisions;

			return newBehavior;
		}

		#endregion //Clone

	}
}
