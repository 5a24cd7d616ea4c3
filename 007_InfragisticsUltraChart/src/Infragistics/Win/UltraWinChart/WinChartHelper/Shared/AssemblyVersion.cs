using System;

namespace Infragistics.Win.UltraWinChart.WinChartHelper.Shared
{
	/// <summary>
	/// Defines some constant related to the win forms 'chart' component version.
	/// </summary>
	public class AssemblyVersion
	{
        /// <summary>
        /// The company name component of the version
        /// </summary>
        public const string CompanyName = "Infragistics Inc.";

        /// <summary>
        /// The end copyright year component of the version
        /// </summary>
        public const string EndCopyrightYear = "2007";

        /// <summary>
        /// Member documentation
        /// </summary>
        public const string MajorMinor = "7.1";

        /// <summary>
        /// Member documentation
        /// </summary>
        public const string Build = "20071";

        /// <summary>
        /// Member documentation
        /// </summary>
        public const string Revision = "1059";

        /// <summary>
        /// Member documentation
        /// </summary>
        public const string Version = MajorMinor + "." + Build + "." + Revision;

        /// <summary>
        /// The version of the bslib assmebly which contains the localized resources
        /// </summary>
        public const string SatelliteContractVersion = "3.0.5000.0";

        /// <summary>
        /// Member documentation
        /// </summary>
        public const string ToolBoxBitmapFolder = "ToolboxBitmaps.CLR1.";

        /// <summary>
        /// Member documentation
        /// </summary>
        public const string Configuration = "Release";
	}
}
