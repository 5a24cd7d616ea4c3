// Stand-in for Infragistics.Win.TextUIElement, ImageUIElement and ExpansionIndicatorUIElement (vendor base library, not in the tree): only the members this tree calls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>An element that draws a text.</summary>
	public class TextUIElement : UIElement
	{
		public TextUIElement(UIElement parent, string text) : base(parent) { Text = text; }

		public string Text { get; set; }

		protected override void DrawElement(ref UIElementDrawParams drawParams)
		{
			Control c = Control;
			if (c != null && drawParams.Graphics != null)
				TextRenderer.DrawText(drawParams.Graphics, Text, c.Font, Rect, c.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
		}
	}

	/// <summary>An element that draws an image, optionally scaled to its rectangle.</summary>
	public class ImageUIElement : UIElement
	{
		public ImageUIElement(UIElement parent, Image image) : base(parent) { Image = image; }

		public Image Image { get; set; }
		public bool Scaled { get; set; }
		public bool MaintainAspectRatio { get; set; }

		/// <summary>The rectangle the image takes (its own size unless scaled).</summary>
		public Rectangle ImageRect
		{
			get
			{
				if (Image == null) return Rectangle.Empty;
				if (!Scaled || Rect.IsEmpty) return new Rectangle(Rect.Location, Image.Size);
				if (!MaintainAspectRatio || Image.Height == 0) return Rect;
				int h = Rect.Height, w = Image.Width * h / Image.Height;
				return new Rectangle(Rect.Left, Rect.Top, w, h);
			}
		}

		protected override void DrawElement(ref UIElementDrawParams drawParams)
		{
			if (Image != null && drawParams.Graphics != null)
				drawParams.Graphics.DrawImage(Image, ImageRect);
		}
	}

	/// <summary>The plus/minus sign that opens or closes a node.</summary>
	public abstract class ExpansionIndicatorUIElement : UIElement
	{
		protected ExpansionIndicatorUIElement(UIElement parent) : base(parent) { }

		public abstract bool IsOpen { get; }

		/// <summary>Opens a closed node or closes an open one.</summary>
		protected abstract void Toggle();

		protected override void DrawElement(ref UIElementDrawParams drawParams)
		{
			if (drawParams.Graphics == null) return;
			Rectangle r = Rect;
			drawParams.Graphics.DrawRectangle(SystemPens.ControlDark, r.Left, r.Top, r.Width - 1, r.Height - 1);
			int midY = r.Top + r.Height / 2, midX = r.Left + r.Width / 2;
			drawParams.Graphics.DrawLine(SystemPens.ControlText, r.Left + 2, midY, r.Right - 3, midY);
			if (!IsOpen)
				drawParams.Graphics.DrawLine(SystemPens.ControlText, midX, r.Top + 2, midX, r.Bottom - 3);
		}
	}
}
