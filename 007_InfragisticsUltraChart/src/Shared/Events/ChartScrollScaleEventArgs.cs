using System.ComponentModel;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Event arguments for <see cref="Infragistics.UltraChart.Shared.Events.ChartScrollScaleXChanging" /> and <see cref="Infragistics.UltraChart.Shared.Events.ChartScrollScaleYChanging" />.
	/// </summary>
	public class ChartScrollScaleEventArgs : CancelEventArgs
	{
		/// <summary>
		/// The base class is CancelEventArgs, so a handler can set Cancel to stop the change.
		/// </summary>
		public ChartScrollScaleEventArgs(double oldValue, double newValue, ScrollScaleEventType eventType,
                    Axis axis)
		{
			this.oldValue = oldValue;
			this.newValue = newValue;
			this.eventType = eventType;
            this._Axis = axis;
		}

        /// <summary>
        /// Creates the arguments with no axis, so AxisNumber reports Z2_Axis.
        /// </summary>
        public ChartScrollScaleEventArgs(double oldValue, double newValue, ScrollScaleEventType eventType)
            : this(oldValue,newValue,eventType,null)
        {
        }


		private double oldValue;
		private double newValue;
		private ScrollScaleEventType eventType;
        private Axis    _Axis;

        /// <summary>
        /// The value before the event occured.
        /// </summary>
		public double OldValue
		{
            get	{ return this.oldValue;}
		}

        /// <summary>
        /// The value after the event occured.
        /// </summary>
		public double NewValue 
		{
			get	{ return this.newValue;}
		}

        /// <summary>
        /// The type of event that occured.
        /// </summary>
		public ScrollScaleEventType EventType
        {
            get { return this.eventType; }
        }

        /// <summary>
        /// The axis associated with this event, if available.
        /// </summary>
        public virtual Axis Axis
        {
            get { return this._Axis; }
        }

        public virtual AxisNumber   AxisNumber
        {
            get 
            { 
                // Without an axis, Z2_Axis is returned as the fallback value.
                if ( this._Axis != null )
                    return this._Axis.AxisNumber;
                else
                    return AxisNumber.Z2_Axis;
            }
        }
   }
}
