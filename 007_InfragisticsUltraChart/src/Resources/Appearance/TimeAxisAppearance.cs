using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Details the appearance of series related to CHARTS where the DataAxis type is set to Time.
    /// </summary>
    public class TimeAxisAppearance : ChartTypeAppearance
    {
        /// <summary>
        /// Continuous is the default that the DefaultValue attribute, ShouldSerializeTimeAxisStyle
        /// and ResetTimeAxisStyle all use.
        /// </summary>
        private RulerGenre timeAxisStyle = RulerGenre.Continuous;


        /// <summary>
        /// Constructor.
        /// </summary>
        public TimeAxisAppearance()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public TimeAxisAppearance(IChartComponent component) : base(component) { }

        /// <summary>
        /// Returns or sets a flag indicating whether the Datetime axis is a continuous series with empty ticks or discrete (with missing ticks).
        /// </summary>
        [DefaultValue(RulerGenre.Continuous)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("SR_259")]
        public RulerGenre TimeAxisStyle
        {
            get { return this.timeAxisStyle; }
            set
            {
                // Every RulerGenre value is accepted, and the chart is redrawn after the change.
                this.timeAxisStyle = value;
                this.UpdateAll(false, true);
            }
        }

        /// <summary>
        /// Returns if the property value has been changed from default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTimeAxisStyle()
        {
            return (this.timeAxisStyle != RulerGenre.Continuous);
        }

        /// <summary>
        /// Resets the property value to the default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTimeAxisStyle()
        {
            // Goes through the setter, so resetting also redraws, unlike StackAppearance's direct
            // field reset.
            this.TimeAxisStyle = RulerGenre.Continuous;
        }

        /// <summary>
        /// Indicates if should serialize the property values
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ShouldSerialize()
        {
            // The whole object is saved only when the time-axis style is not Continuous.
            return this.ShouldSerializeTimeAxisStyle();
        }
    }
}
