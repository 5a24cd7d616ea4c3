using System;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Core.Primitives{
	/// <summary>
	/// Primitive type for drawing strings.
	/// </summary>
	public class Text:Primitive{		
		/// <summary>
		/// Horizontal padding in pixels around text; the vertical padding is zero.
		/// </summary>
		internal const int TEXT_BUFFER_HORIZONTAL = 2;
		internal const int TEXT_BUFFER_VERTICAL = 0;
		private Box _Envelope;
		private string _textString;
		private LabelStyle _labelStyle;
		/// <remarks>
		/// Use (x,y) for the point at which to begin drawing and (width,height) for the area to draw within.
		/// If the size is (0,0) then the text will be drawn starting at (x,y) and extend to the right and bottom.
		/// </remarks>
		public Rectangle bounds;

		/// <summary>
		/// The bounding box of the text primitive.
		/// </summary>
		[Obsolete("Envelope is no longer used.  Please use a Box primitive instead.")]
		public Box Envelope
		{
			get
			{
				return _Envelope;
			}
			set
			{
				_Envelope = value;
			}
		}
		protected string textString
		{
			get{ return _textString; }
			set{ _textString = value; }
		}
		public LabelStyle labelStyle
		{
			get{ return _labelStyle; }
			set{ _labelStyle = value; }
		}
		/// <summary>Constructs a text primitive.</summary>
		public Text():this(Rectangle.Empty, "", new LabelStyle()){}
		/// <summary>Constructs a text primitive at the specified point with the text 
		/// and label style.</summary>
		public Text(Point pos, string text, LabelStyle style):this(new Rectangle(pos, Size.Empty), text, style){}
		/// <summary>Constructs a text primitive at the specified point with the 
		/// given text and default label styles.</summary>
		public Text(Point pos, string text):this(new Rectangle(pos, Size.Empty), text, new LabelStyle()){}
		/// <summary>Constructs a text primitive within the given bounds 
		/// with the text and style.</summary>
		public Text(System.Drawing.Rectangle bounds, string text, LabelStyle style){
			// Null text is stored as an empty string so later size measurement has a string to
			// work with.
			this.bounds = bounds;
			if(text == null){
				text = "";
			}
			textString = text;
			labelStyle = style;
		}

		/// <summary>
		/// Set the text in this primitive.
		/// </summary>
		public void SetTextString(string text){
			textString = text;
		}
		/// <summary>
		/// Get the text in this primitive.
		/// </summary>
		public string GetTextString(){
			return textString;
		}

		/// <summary>
		/// Set the style of this text primitive.
		/// </summary>
		public void SetLabelStyle(LabelStyle style){
			labelStyle = style;
		}
		/// <summary>
		/// Get the style of this text primitive.
		/// </summary>
		public LabelStyle GetLabelStyle(){
			// Fills in a default style on first read, so callers of this getter never get null.
			if(labelStyle == null){
				labelStyle = new LabelStyle();
			}
			return labelStyle;
		}

		/// <summary>
		/// With a zero-size bounds, the position is treated as an anchor and the alignment decides
		/// which side of it the measured text lies on. A non-zero bounds is returned as given.
		/// </summary>
		internal Rectangle GetActualBounds(){
			//no style
			if(labelStyle == null){
				return bounds;
			}

			SizeF textSize = Platform.GetLabelSizePixels(GetTextString(), labelStyle);

			//no bounds, it's not being used in this text primitive
			if(bounds.Height == 0 && bounds.Width == 0){
				int x;
				int y;

				switch(labelStyle.Orientation){
					case TextOrientation.VerticalLeftFacing:
					case TextOrientation.VerticalRightFacing:
						// Vertical text is centred horizontally on the anchor, and HorizontalAlign
						// then moves it along y.
						x = bounds.X - (int)(textSize.Width/2);

						switch(labelStyle.HorizontalAlign){
							case StringAlignment.Near:
								y = bounds.Y;
								break;
							case StringAlignment.Far:
								// For vertical text, Far ends the text at the anchor, placing it
								// above, as horizontal Far places it above or to the left.
								y = bounds.Y - (int)textSize.Height;
								break;
							case StringAlignment.Center:
							default:
								y = bounds.Y - (int)(textSize.Height/2);
								break;
						}

						break;

					case TextOrientation.Horizontal:
					default:
						switch(labelStyle.VerticalAlign){
							case StringAlignment.Near:
								y = bounds.Y;
								break;
							case StringAlignment.Far:
								y = bounds.Y - (int)textSize.Height;
								break;
							case StringAlignment.Center:
							default:
								y = bounds.Y - (int)(textSize.Height/2);
								break;
						}

						switch(labelStyle.HorizontalAlign){
							case StringAlignment.Near:
								x = bounds.X;
								break;
							case StringAlignment.Far:
								// Far alignment ends the text at the anchor. For example, an
								// 80-pixel-wide label anchored at x = 100 starts at x = 20.
								x = bounds.X - (int)textSize.Width;
								break;
							case StringAlignment.Center:
							default:
								x = bounds.X - (int)(textSize.Width/2);
								break;
						}

						break;
				}

				// Rounded up so the rectangle never cuts off a fraction of a pixel of measured
				// text.
				return new Rectangle(x, y, (int)Math.Ceiling(textSize.Width), (int)Math.Ceiling(textSize.Height));
			}
			//if bounds are set, then this is the bounds to use for the text
			else{
				return bounds;
			}			
		}

		/// <summary>
		/// Narrows a set bounds to the area the text actually occupies, using the alignment, so
		/// hit-testing covers only the drawn string.
		/// </summary>
		internal Rectangle GetStringBounds(){
			if(bounds.Height == 0 && bounds.Width == 0){
				return GetActualBounds();
			}

			Size textSize = Size.Round(Platform.GetLabelSizePixels(GetTextString(), labelStyle));
			// Slack between the bounds and the text size; it is negative when the text is larger
			// than the bounds.
			int vertical = bounds.Height - textSize.Height;
			int horizontal = bounds.Width - textSize.Width;

			// Left-facing and right-facing vertical text swap the meaning of Near and Far along y.
			switch(labelStyle.Orientation){
				case TextOrientation.VerticalLeftFacing:
					switch(labelStyle.HorizontalAlign){
						case StringAlignment.Near:
							return new Rectangle(bounds.Left, bounds.Top+vertical, bounds.Width, bounds.Height-vertical);
						case StringAlignment.Far:
							return new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height-vertical);
						case StringAlignment.Center:
						default:
							return new Rectangle(bounds.Left, bounds.Top+vertical/2, bounds.Width, bounds.Height-vertical);
					}

				case TextOrientation.VerticalRightFacing:
					switch(labelStyle.HorizontalAlign){
						case StringAlignment.Far:
							return new Rectangle(bounds.Left, bounds.Top+vertical, bounds.Width, bounds.Height-vertical);
						case StringAlignment.Near:
							return new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height-vertical);
						case StringAlignment.Center:
						default:
							return new Rectangle(bounds.Left, bounds.Top+vertical/2, bounds.Width, bounds.Height-vertical);
					}

				case TextOrientation.Horizontal:
					switch(labelStyle.HorizontalAlign){
						case StringAlignment.Far:
							if(labelStyle.VerticalAlign == StringAlignment.Center)
								return new Rectangle(bounds.Left+horizontal, bounds.Top+vertical/2, bounds.Width-horizontal, textSize.Height);
							return new Rectangle(bounds.Left+horizontal, bounds.Top, bounds.Width-horizontal, bounds.Height);
						case StringAlignment.Near:
							return new Rectangle(bounds.Left, bounds.Top, bounds.Width-horizontal, textSize.Height);
						case StringAlignment.Center:
						default:
							return new Rectangle(bounds.Left+horizontal/2, bounds.Top, bounds.Width-horizontal, textSize.Height);
					}
			}

			// Reached only for an orientation not handled above.
			return bounds;
		}

		internal bool TextFitsInsideBounds(){
			// A zero or negative size means no limit, so the text counts as fitting.
			if(bounds.Height <= 0 || bounds.Width <= 0){
				return true;
			}

			SizeF textSize = Platform.GetLabelSizePixels(GetTextString(), labelStyle, labelStyle.Font, bounds);
			return (textSize.Height <= bounds.Height && textSize.Width <= bounds.Width);
		}

		// for placing the primitive in another primitive with a template (example: a path and text within an arrow/label)
		internal void CopyStyleAndBoundsTo(Text copy){
			copy.labelStyle = this.labelStyle;
			copy.bounds = this.bounds;
		}

		/// <summary>
		/// The style and paint element are cloned, while the other references, such as Tags and SE,
		/// are shared with the source.
		/// </summary>
		internal Text Clone(){
			Text clone = new Text();
			clone.AccumulatedElementsValue = this.AccumulatedElementsValue;
			clone.bounds = this.bounds;
			clone.Caps = this.Caps;
			clone.Chart = this.Chart;
			clone.Column = this.Column;
			clone.DataPoint = this.DataPoint;
			clone.Empty = this.Empty;
			clone.Envelope = this.Envelope;
			// Throws if labelStyle or PE is null.
			clone.labelStyle = this.labelStyle.Clone();
			clone.Layer = this.Layer;
			clone.Path = this.Path;
			clone.PE = this.PE.Clone();
			clone.Row = this.Row;
			clone.SE = this.SE;
			clone.Series = this.Series;
			clone.Tags = this.Tags;
			clone.Value = this.Value;
			clone.Visible = this.Visible;
			clone.SetTextString(this.GetTextString());

			return clone;
		}

		/// <summary>
		/// Returns whether the point is on the text's bounds.
		/// </summary>
		public override bool HitTest(Point point){
			return Geometry.PointInsideRectangle(point, GetStringBounds());
		}
	}
}
