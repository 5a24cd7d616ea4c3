using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Allows browsing the member in the property editor for specific LocationType values.
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.All)]
	public class BrowsableForLocationTypeAttribute : ConditionallyBrowsableAttributeBitwise
	{
		/// <summary>
		/// Construct the attribute
		/// </summary>
		/// <param name="locationType">The LocationType to allow display for.</param>
		public BrowsableForLocationTypeAttribute( Infragistics.UltraChart.Shared.Styles.LocationType locationType )
		{
			// Stored boxed; BitWiseValue casts it back to int for the flag test.
			this.Value = locationType;
		}


		/// <summary>
		/// All flags combined, so a bitwise comparison with any single location type is non-zero.
		/// </summary>
		static BrowsableForLocationTypeAttribute _Default = new BrowsableForLocationTypeAttribute( Infragistics.UltraChart.Shared.Styles.LocationType.RowColumn |
																								   Infragistics.UltraChart.Shared.Styles.LocationType.DataValues |
																								   Infragistics.UltraChart.Shared.Styles.LocationType.Pixels | 
																								   Infragistics.UltraChart.Shared.Styles.LocationType.Percentage );

		/// <summary>
		/// Specifies the default, which allows all location types.
		/// </summary>
		public static BrowsableForLocationTypeAttribute Default
		{
			get { return _Default; }
		}

		/// <summary>
		/// Equals treats a comparison with this instance as a match, so the default is browsable
		/// for every location type.
		/// </summary>
		public override ConditionallyBrowsableAttribute DefaultValue
		{
            get { return Default; }
		}
	}
}
