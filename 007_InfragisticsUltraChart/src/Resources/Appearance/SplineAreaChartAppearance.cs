/*
 * Extends the area chart appearance with a spline tension setting that is validated to 0.0 to 0.5
 * and defaults to 0.3. ShouldSerialize folds this setting into the base class's serialization
 * check.
 */
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for SplineAreaChartAppearance.
	/// </summary>
	public class SplineAreaChartAppearance : AreaChartAppearance
	{
		#region Data Memebers

		private float splineTension = 0.3f;			

		#endregion Data Memebers

		#region Constructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SplineAreaChartAppearance()
		{
		}

		/// <summary>
		/// Constructor that accepts Chart
		/// </summary>
		/// <param name="component"></param>
		public SplineAreaChartAppearance( IChartComponent component )
			: base( component )
		{
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Gets / sets the value of spline
		/// </summary>
		[NotifyParentPropertyAttribute( true )]
		[LocalizedDescription("SR_213")]
		public float SplineTension
		{
			get
			{
				return splineTension;
			}
			set
			{
				// Validation runs before the store, so the field write and the UpdateAll call
				// happen only after the check returns.
				this.ValidatePropertyDouble( "SplineTension", value, 0.0, 0.5 );
				splineTension = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSplineTension( )
		{
			// Any tension other than 0.3 is persisted.
			return this.splineTension != 0.3f;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetSplineTension( )
		{
			// Field write only, so no UpdateAll call follows the reset.
			this.splineTension = 0.3f;
		}
		#endregion Properties

		#region Base class over-rides

		/// <summary>
		/// Declared with new rather than override, so a call made through an AreaChartAppearance
		/// reference runs only the base check and skips the tension.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public new bool ShouldSerialize( )
		{
			return base.ShouldSerialize( ) || this.ShouldSerializeSplineTension( );
		}

		#endregion Base class over-rides
	}
}
