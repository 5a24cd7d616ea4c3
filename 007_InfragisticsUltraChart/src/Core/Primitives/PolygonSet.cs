using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Represents a set of polygons.
	/// </summary>
	public class PolygonSet : PrimitiveShape
	{

		/// <summary>
		/// The array is held by reference, so outside changes to it are not noticed.
		/// </summary>
		private Polygon[] polygons;					// PolygonSet tracks many polygons

		private Rectangle boundingBox;				// The bounding box of polygon is cached

		private bool staleBoundingBox;				// This flag indicates whether the polygon has
													// changed since the boundingBox was last created

		public void   SetPolygons(Polygon[] polyArray)
		{
			polygons = polyArray;
			// Marks the cached bounds as out of date whenever the polygons are replaced.
			staleBoundingBox = true;					// Invalidate bounding box
		}

		public Polygon[] GetPolygons() 
		{
			return polygons;
		}

	}
}
