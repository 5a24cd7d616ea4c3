using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Represents a set of data points drawn as symbols.
	/// </summary>
	public class PointSet : Symbol
	{
		/// <summary>
		/// PointSets can be a set of DataPoints.
		/// </summary>
		public DataPoint [] points;

		/// <summary>
		/// Used for the radius only when icon is Character.
		/// </summary>
		public Font font;

		public char character;

		/// <summary>
		/// Create a PointSet given a set of points and a Font and character.
		/// </summary>
		/// <param name="points">DataPoint array.</param>
		/// <param name="font">PointSet font.</param>
		/// <param name="character">Character to use for PointSet.</param>
		public PointSet( DataPoint[] points, Font font, char character )
		{
			this.points = points;
			this.font = font;
			this.character = character;

			// Must run after the fields are set, because the radius depends on them and is written
			// into each point.
			this.ComputeHitTestRadius();
		}

		/// <summary>
		/// Creates a PointSet with an ISymbolIcon and size.
		/// </summary>
		/// <param name="points">An array of DataPoints.</param>
		/// <param name="icon">The SymbolIcon type.</param>
		/// <param name="iconSize">The size of the icon.</param>
		public PointSet( DataPoint[] points, SymbolIcon icon, SymbolIconSize iconSize ) : base( icon, iconSize )
		{
			// Calls a Symbol(icon, size) constructor that is not declared in this file.
			this.points = points;
			this.ComputeHitTestRadius();
		}

		public const int IconSizeAuto  = -1;


		#region DetermineHitTestRadius

		internal static int DetermineHitTestRadius(SymbolIcon icon, SymbolIconSize iconSize, char character, Font font)
		{
			int result;
	
			// Character symbols use half the larger text dimension; a 12x16 glyph gives 8.
			if ( icon == SymbolIcon.Character )
			{
				SizeF size = SizeF.Empty;
				// A zero character leaves size empty, giving radius 0.
				if ( character != 0 )
					size = Platform.GetStringSizePixels( character.ToString(), font );
				if ( size.Width > size.Height )
					result = (int)(size.Width / 2.0f );
 				else
					result = (int)(size.Height / 2.0f );
			}
			else
				result = (int)iconSize / 2;

			return result;
		}

		private void ComputeHitTestRadius()
		{
				// A single radius is applied to every point, so all points in the set hit-test
				// alike.
				int hitTestRadius = DetermineHitTestRadius(this.icon, this.iconSize, this.character, this.font);
			
				// A null array and null entries are skipped.
				if ( this.points != null )
				{
					for (int i=0; i<this.points.Length; i++)
					{
						if ( this.points[i] != null )
						{
							this.points[i].hitTestRadius = hitTestRadius;
						}
					}
				}
		}


		#endregion // DetermineHitTestRadius

		/// <summary>
		/// Gets the DataPoint [] in the PointSet.
		/// </summary>
		/// <returns>DataPoint []</returns>
		public override System.Collections.IList GetPrimitives()
		{
			return points;
		}

	}
}
