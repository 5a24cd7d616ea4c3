using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class EllipseAnnotation
	{
		/// <summary>
		/// Draws the ellipse centred on the point, sized by Width and Height or, where they are
		/// negative, by the text, with the text inside it.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint)
		{
			if (scene == null)
				return;
			Font font = this.TextStyle != null ? this.TextStyle.Font : DefaultConstants.D_TextFont;
			Size textSize = Platform.GetStringSizePixels(this.Text, font);
			int width = this.Width >= 0 ? this.Width : textSize.Width * 3 / 2 + 4;
			int height = this.Height >= 0 ? this.Height : textSize.Height * 3 / 2 + 4;
			Rectangle bounds = new Rectangle(renderPoint.X - width / 2, renderPoint.Y - height / 2, width, height);

			Ellipse ellipse = new Ellipse(bounds.Location, new Point(width, height));
			if (this.PE != null)
				ellipse.PE = this.PE;
			ellipse.lineStyle.DrawStyle = this.OutlineDrawStyle;
			scene.Add(ellipse);

			if (!string.IsNullOrEmpty(this.Text))
				scene.Add(new Text(bounds, this.Text, this.TextStyle != null ? this.TextStyle.Clone() : new LabelStyle()));
		}
	}
}
