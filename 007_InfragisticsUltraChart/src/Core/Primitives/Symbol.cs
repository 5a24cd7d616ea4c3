using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Represents a symbol marker.
	/// </summary>
	public partial class Symbol : Primitive
	{
		/// <summary>
		/// Center point of the symbol.
		/// </summary>
		public Point	point;

		/// <summary>
		///  Icon type to use.
		/// </summary>
		public SymbolIcon			icon = SymbolIcon.Character;

		/// <summary>
		/// Icon size. (not used for ASCII character symbol)
		/// </summary>
		public SymbolIconSize		iconSize = SymbolIconSize.Medium;

		/// <summary>
		/// Icon fill color.
		/// </summary>
		public Color fillColor = Color.Red;

		/// <summary>
		/// Shared read-only color used as the mask key.
		/// </summary>
		public static readonly Color MaskColor = Color.Transparent;

		/// <summary>
		/// Create an abstract symbol primitive.
		/// </summary>
		public Symbol()
		{
		}

		/// <summary>
		/// Create a symbol primitive with center, icon, and size.
		/// </summary>
		/// <param name="centerPoint">The center of the symbol.</param>
		/// <param name="icon">The icon type.</param>
		/// <param name="iconSize">The icon size.</param>
		public Symbol( Point centerPoint, SymbolIcon icon, SymbolIconSize iconSize )
		{
			this.point = centerPoint;
			this.icon = icon;
			this.iconSize = iconSize;
		}

		public override bool HitTest( Point point )
		{
			// Uses a space character and the default text font, so Character symbols get their
			// radius from that text size.
			int pointsRadius = Infragistics.UltraChart.Core.Primitives.PointSet.DetermineHitTestRadius(icon, iconSize, ' ', DefaultConstants.D_TextFont);

			// Same half-open square test as DataPoint, sized by the icon.
			if ( ( Caps & PCaps.HitTest ) > 0 && Symbol.InsideRectangle( new Rectangle( this.point.X - pointsRadius, this.point.Y - pointsRadius, pointsRadius + pointsRadius, pointsRadius + pointsRadius ), point ) && IsMyChartAreaVisibleAt( point ) )
				return true;
			else
				return false;
		}
	}
}
