/*
 * Holds one float setting, Flatness, for a 3D spline chart's series appearance, with a default of
 * 0.1. The setter range-checks the value against 0 to 1, stores it and then asks the base class to
 * refresh. The serialize and reset methods compare against, and restore, that same 0.1 literal, so
 * it must match in the field, the DefaultValue attribute and each method.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Drawing2D;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Details the appearance of series related to a SPLINE CHART.
    /// </summary>
    public class SplineChart3DAppearance : ChartTypeAppearance
	{
		#region Constructors

		/// <summary>
        /// Constructor.
		/// </summary>
        public SplineChart3DAppearance()
            : this(null)
		{
        }
        #endregion //Constructors

        #region Fields

            /// <summary>
            /// Starts at the default that ShouldSerializeFlatness, ShouldSerialize and both reset
            /// methods assume.
            /// </summary>
            private float _Flatness = 0.1f;

        #endregion // Fields

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public SplineChart3DAppearance(IChartComponent chartComponent) : base(chartComponent) { }

		#endregion

        #region Methods

        #region Overriden Methods

        #region ShouldSerialize/Reset Methods

        [NotifyParentProperty( true )]
        [DefaultValue( 0.1f )]
        [PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
        public virtual float Flatness
        {
            get
            {
                return _Flatness;
            }

            set
            {
                // A value such as 1.5 is checked against 0.0 to 1.0 before the field is written.
                this.ValidatePropertyDouble( "Flatness", value, 0.0, 1.0 );
                this._Flatness = value;
                // Runs after the store, so the refresh sees the new value.
                this.UpdateAll( false, true );
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected virtual bool ShouldSerializeFlatness( )
        {
            return 0.1f != this.Flatness;
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual void ResetFlatness( )
        {
            // Goes through the setter, so the reset also triggers the range check and the refresh.
            this.Flatness = 0.1f;
        }

        #endregion // ShouldSerialize/Reset Methods
  
        /// <summary>
        /// Should Serialize
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ShouldSerialize()
        {
            // Exact float comparison works because the field and this test use the same 0.1f
            // literal.
            return (0.1f != this.Flatness);
        }

        /// <summary>
        /// Resets
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void Reset()
        {
            this.Flatness = 0.1f;
        }

        #endregion

        #endregion
	}
}
