using System;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for SplineAreaChartAppearance.
	/// </summary>
	public class SplineAreaChart3DAppearance : ChartTypeAppearance
	{
		#region Constructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SplineAreaChart3DAppearance()
            : this(null)
		{
		}

		/// <summary>
		/// Constructor that accepts Chart
		/// </summary>
		/// <param name="chartComponent"></param>
		public SplineAreaChart3DAppearance( IChartComponent chartComponent )
			: base( chartComponent )
		{
		}

		#endregion Constructor

		#region Data Memebers

		/// <summary>
		/// The default 0.1 must match DefaultValue, ShouldSerializeFlatness, Reset and
		/// ShouldSerialize below.
		/// </summary>
		private float _Flatness = 0.1f;		

		#endregion Data Memebers 

		#region Properties

		/// <summary>
		/// Gets / sets the value speciifying the space between adjacent plots
		/// </summary>
		[PersistenceMode( PersistenceMode.Attribute )]
		[DefaultValue(0.1f)]
		[NotifyParentPropertyAttribute( true )]
		public virtual float Flatness 
		{
			get 
			{
				return this._Flatness;
			}
			set 
			{
				// Throws for values outside 0 to 1.
				this.ValidatePropertyDouble( "Flatness", value, 0.0f, 1.0f );
				this._Flatness = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeFlatness( )
		{
			return this.Flatness != 0.1f;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public virtual void ResetFlatness()
		{
			this.Flatness = 0.1f;
		}

		#endregion Propries

		#region Base class over-rides

		/// <summary>
		/// Which properties are to be serialized?
		/// </summary>
		/// <returns>Returns true if any of the entities derived from this class are dirty</returns>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public override bool ShouldSerialize( )
		{
            // Compares the float with the double 0.1; since 0.1f widened to a double is not
            // exactly 0.1, this returns true even at the default, unlike ShouldSerializeFlatness.
            return ( this.Flatness != 0.1 );
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			this.Flatness = 0.1f;
		}

		#endregion Properties
	}
}
