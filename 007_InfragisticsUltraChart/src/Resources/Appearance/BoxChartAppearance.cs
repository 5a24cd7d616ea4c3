using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Web.UI;
using System.Resources;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;


namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// This Class allow the developer to customize the look of a BoxSet chart.
    /// </summary>
    public class BoxChartAppearance : ChartTypeAppearance
    {
        #region Fields

        /// <summary>
        /// Defaults to 1, the top of the accepted range, so boxes are unscaled unless narrowed.
        /// </summary>
        private double _BoxWidthFactor = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxChartAppearance() : base() { }

        /// <summary>
        /// Constructs a new BoxChartAppearance.
        /// </summary>
        public BoxChartAppearance(IChartComponent component)
            : base(component)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the factor by which to scale the box widths.
        /// </summary>
        public double BoxWidthFactor
        {
            get
            {
                return _BoxWidthFactor;
            }
            set
            {
                // Accepted range is 0 to 1; the factor can only shrink boxes, never widen them.
                ValidatePropertyDouble("BoxWidthFactor", value, 0, 1);
                _BoxWidthFactor = value;

                UpdateAll(false, true);
            }
        }

        /// <summary>
        /// Evaluates whether or not to  serialize a given PropertyObject.
        /// </summary>
        /// <returns>True if the property is not set to the default value, False otherwise</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeBoxWidthFactor()
        {
            return BoxWidthFactor == 1 ? false : true;
        }

        /// <summary>
        /// Resets the given PropertyObject back to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetBoxWidthFactor()
        {
            BoxWidthFactor = 1;
        }

        /// <summary>
        /// Evaluates whether or not to serialize a given PropertyObject.
        /// </summary>
        /// <returns>True if the property is not set to the default value, False otherwise</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ShouldSerialize()
        {
            // This is the only property here, so the appearance serializes just when the width
            // factor differs from 1.
            return ShouldSerializeBoxWidthFactor();
        }

        /// <summary>
        /// Resets this Box Chart to its default values.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Reset()
        {
            ResetBoxWidthFactor();
        }

        #endregion properties
    }
}
