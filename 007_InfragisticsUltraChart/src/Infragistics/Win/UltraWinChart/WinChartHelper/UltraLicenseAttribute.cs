/*
 * Supplies the licensing attribute with a fixed list of product entries that a component carrying
 * it can be licensed with. The list is built once, in the static constructor, from the shared
 * version string, so every entry carries the same major and minor numbers and the same two-digit
 * suffix derived from them. The eight entries come in pairs that share a name and a code prefix
 * and differ only in the path ending and the GUID. Instances add nothing but the component name
 * passed to the base constructor, and all of them return the same array.
 */
namespace Infragistics.Win.UltraWinChart.WinChartHelper
{
	using System;
	using System.ComponentModel.Design.Serialization;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using Infragistics.Win;

	/// <summary>
	/// Adds validation information used in licensing.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraLicenseBaseAttribute
	{
		#region ProductsCollection

		/// <summary>
		/// Static and readonly, so it is assigned only in the static constructor and shared by
		/// every instance of the attribute.
		/// </summary>
		private static readonly global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfoBase[] products;

		#endregion // ProductsCollection

		#region Constructor

		static UltraLicenseAttribute()
		{
			// Version parses the dotted constant; a string it cannot parse would make the type
			// initializer throw, leaving the attribute type unusable.
			Version version = new Version( global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.AssemblyVersion.Version );
			// In an unchecked context these casts to byte keep only the low eight bits of each
			// version part.
			byte major = (byte)version.Major;
			byte minor = (byte)version.Minor;
			// With the shown constant "7.1.20071.1059", major is 7 and minor is 1, so 7 * 3 + 1 -
			// 19 = 3.
			int changeMonth = major * 3 + minor - 19;
			// The "00" format pads to two digits, turning 3 into "03", so each code below becomes
			// its two-digit prefix followed by "03".
			string changeMonthString = changeMonth.ToString( "00" );

			global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.ProductType type = global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.ProductType.WinFormsComponent;

			products = new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfoBase[]
			{
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage Enterprise", "Infragistics\\NetAdvantage\\CLR1x", "91" + changeMonthString, new Guid( "{59498524-BF64-427E-AD92-D00FEBB0BD9B}" ), true, type, major, minor ),
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage Enterprise", "Infragistics\\NetAdvantage\\CLR2x", "91" + changeMonthString, new Guid( "{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}" ), true, type, major, minor ),	
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage for .Net Platform", "Infragistics\\NetAdvantage\\Net\\CLR1x", "92" + changeMonthString, new Guid( "{89F69E68-BB6E-443A-83B8-F156E92DE48E}" ), true, type, major, minor ),	
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage for .Net Platform", "Infragistics\\NetAdvantage\\Net\\CLR2x", "92" + changeMonthString, new Guid( "{FCF31B8B-A325-4C88-9D25-889697B7902C}" ), true, type, major, minor ),	
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage for .Net (Full)", "Infragistics\\NetAdvantage\\Net\\Full\\CLR1x", "93" + changeMonthString, new Guid( "{5DCCC87E-2C89-4F10-941F-C8A793C9E39E}" ), true, type, major, minor ),	
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage for .Net (Full)", "Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", "93" + changeMonthString, new Guid( "{65FF9BF3-D092-44AE-8DF9-7538186926DD}" ), true, type, major, minor ),
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage For Win Forms", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR1x", "95" + changeMonthString, new Guid( "{CD8A95E0-052F-4F76-B81C-2B70C5B8FAF9}" ), true, type, major, minor ),	
				new global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfo( 
					"NetAdvantage For Win Forms", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR2x", "95" + changeMonthString, new Guid( "{EC1C0DCF-1A52-4AE9-9CDC-CB3A9501AFDD}" ), true, type, major, minor ),
			};
		}

		/// <summary>
		/// Initializes a new instance
		/// </summary>
		/// <param name="componentName">The name of the control used for messages.</param>
		internal UltraLicenseAttribute(string componentName)
			: base( componentName )
		{
		}
		#endregion // Constructor

		#region Base Class Overrides

		#region LicensedWithProducts

		/// <summary>
		/// Returns the collection of products that this component can be licensed with.
		/// </summary>
		public override global::Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraProductInfoBase[] LicensedWithProducts
		{
			// Hands out the shared array itself, not a copy, so a caller that writes into it
			// changes the list for every instance.
			get { return products; }
		}

		#endregion // LicensedWithProducts

		#endregion // Base Class Overrides
	}
}
