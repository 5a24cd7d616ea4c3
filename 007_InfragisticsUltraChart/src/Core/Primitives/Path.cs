using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Brush = System.Drawing.Brush;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Represents a polygon as defined by a the System.Drawing.Drawing2D.Graphics path.
	/// </summary>
	public class Path : Primitive
	{
		/// <summary>
		/// A Graphics path that defines the shape.
		/// </summary>
		GraphicsPath _graphicsPath;

		/// <summary>
		/// Null unless assigned.
		/// </summary>
		Brush brush = null;

		[System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never )]
		public Brush Brush
		{
			get { return brush; }
			set { brush = value; }
		}

		/// <summary>
		/// LineStyle for outlining the path.
		/// </summary>
		LineStyle _lineStyle;

		/// <summary>
		/// Null unless assigned.
		/// </summary>
		PaintElement highlightPE = null;

		internal PaintElement HighlightPE
		{
			get { return highlightPE; }
			set { highlightPE = value; }
		}

		bool highlighted = false;

		internal bool Highlighted
		{
			get
			{
				return this.highlighted;
			}
			set
			{
				this.highlighted = value;
			}
		}

		bool outlineOnly = false;

		internal bool OutlineOnly
		{
			get
			{
				return this.outlineOnly;
			}
			set
			{
				this.outlineOnly =value;
			}
		}

		/// <summary>
		/// Untyped and null by default.
		/// </summary>
		internal object Percent = null;


		bool outline = false;

		internal bool Outline
		{
			get
			{
				return outline;
			}
			set
			{
				this.outline = value;
			}
		}

		public GraphicsPath GraphicsPath
		{
			get
			{
				return _graphicsPath;
			}
			set
			{
				_graphicsPath = value;
			}
		}

		public LineStyle LineStyle
		{
			get
			{
				return _lineStyle;
			}
			set
			{
				_lineStyle = value;
			}
		}

		/// <summary>
		/// Some paths may require a specific point to be collected inside of the path to
		/// make sure the Path is drawn CCW.
		/// </summary>
		System.Drawing.Point exclusivePoint = System.Drawing.Point.Empty;

		public System.Drawing.Point ExclusivePoint
		{
			get
			{
				return exclusivePoint;
			}
			set
			{
				exclusivePoint = value;
			}
		}

		public override bool HitTest( Point point)
		{
			// Throws if GraphicsPath has not been assigned, and ignores Caps and chart-area
			// visibility.
			return _graphicsPath.IsVisible(point);
		}

		/// <summary>
		/// An empty override, so Path primitives draw no highlight.
		/// </summary>
		public override void Highlight(SceneGraph scene , Color outlineColor, Color fillColor)
		{
		}
	}
}
