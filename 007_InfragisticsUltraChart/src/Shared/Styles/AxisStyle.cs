/*
 * Holds integer flags for axis settings; each is a distinct power of two, so flags combine with |
 * and are tested with &.
 */
namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// A list of possible AxisStyle. These values are bit fields and can be OR'ed together.
	/// </summary>
	public class AxisStyle
	{
		/// <summary>
		/// For example, MajorTickVisible | MajorGridLineVisible is 288, and 288 &amp; 256 is
		/// non-zero, so the major grid line flag is set.
		/// </summary>
		public const int MathStyleLog = 1;
		public const int MathStyleLinear = 2;
		public const int TickStylePercentage = 4;
		public const int TickStyleDataInterval = 8;
		public const int TickStyleDataValue = 16;
		public const int MajorTickVisible = 32;
		public const int MinorTickVisible = 64;
		public const int MajorGridLineVisible = 256;
		public const int MinorGridLineVisible = 512;
		public const int DockingStyleLeft = 1024;
		public const int DockingStyleRight = 2048;
		public const int DockingStyleTop = 4096;
		public const int DockingStyleBottom = 8192;
		public const int OrientationHorizontal = 32768;
		public const int OrientationVertical = 65536;
		public const int OrientationAngular = 131072;

		public const int MajorLabelVisible = 262144;
		public const int MinorLabelVisible = 524288;
		public const int AxisLineVisible = 1048576;
		public const int StripLineVisible = 2097152;

		/// <summary>
		/// The class holds only constants, so an instance carries no state.
		/// </summary>
		public AxisStyle()
		{
		}
	}
}
