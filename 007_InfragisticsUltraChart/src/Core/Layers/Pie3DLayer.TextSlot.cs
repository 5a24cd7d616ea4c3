using System.Collections;
using System.Drawing;

namespace Infragistics.UltraChart.Core.Layers
{
	public partial class Pie3DLayer
	{
		internal partial class TextSlot
		{
			/// <summary>An empty slot for labels at the position.</summary>
			internal TextSlot(Point position)
			{
				this.Position = position;
				this.Labels = new ArrayList();
			}
		}
	}
}
