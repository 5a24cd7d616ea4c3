/*
 * Gives skinned Box primitives a 3D look by inserting, before each one, a polygon that outlines
 * its top and right faces shifted 5 pixels up and to the right. Legend and scroll bar primitives
 * are skipped. Clone copies only Enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Applies a 3D effect to the target element.
	/// </summary>
	public class ThreeDEffect : Effect
	{
		public ThreeDEffect(IChartComponent component) : base(component)
		{ }

		public ThreeDEffect() : base()
		{ }

        public override Effect Clone()
        {
            ThreeDEffect te3d = new ThreeDEffect(this.Component);
            te3d.Enabled = this.Enabled;
            return te3d;
        }

        /// <summary>
        /// Applies the effect to the supplied SceneGraph.
        /// </summary>
        public override void Apply(SceneGraph scene)
        {
            int i;
            Primitive curPrimitive;
            for (i = 0; i < scene.Count; i++)
            {
                curPrimitive = scene[i];
                // Only Skin-flagged primitives qualify; a null Path passes, and otherwise the path
                // must contain neither "Legend" nor "ScrollBar".
                if ((curPrimitive.Caps & PCaps.Skin) > 0)
                    if (curPrimitive.Path == null || (curPrimitive.Path.IndexOf("Legend") < 0 && curPrimitive.Path.IndexOf("ScrollBar") < 0))
                    {
                        if (curPrimitive is Box) 
                        {
                            Box box = (Box)curPrimitive;
                            // For a rect with X=10, Y=20, Width=30 and Height=40, the points are
                            // (10,20), (15,15), (45,15), (45,55), (40,60) and (40,20).
                            Polygon p = new Polygon(new Point[]{
                                                                   new Point(box.rect.X, box.rect.Y),
                                                                   new Point(box.rect.X+5, box.rect.Y-5), 
                                                                   new Point(box.rect.X+5+box.rect.Width, box.rect.Y-5),
                                                                   new Point(box.rect.X+5+box.rect.Width, box.rect.Y-5+box.rect.Height),
                                                                   new Point(box.rect.X+box.rect.Width, box.rect.Y+box.rect.Height),
                                                                   new Point(box.rect.X+box.rect.Width, box.rect.Y)
                                                               });
                            // The polygon takes the box's base colour and opacity with no visible
                            // outline. It copies Row, Column and Chart so that row and column
                            // matching, as in Override, treats it like the box.
                            p.PE.Fill = box.GetBaseColor();
                            p.PE.FillOpacity = box.PE.FillOpacity;
                            p.PE.Stroke = System.Drawing.Color.Transparent;
                            p.PE.StrokeOpacity = 0;
                            p.Row = box.Row;
                            p.Column = box.Column;
                            p.Caps = PCaps.Skin;
                            p.Chart = box.Chart;
                            // The insertion pushes the box one slot later, so i is advanced to
                            // land on it; without this step the loop would meet the same box again
                            // and keep inserting polygons.
                            scene.InsertBefore(p, box);
                            i++;
                        }
                    }
            }
        }

	}
}
