using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// GraphicsContext allows the rendering engine to manage graphics state as it relates to the
	/// SceneGraph.  You may use this class to specify any clipping rectangles, renderings modes,
	/// etc. that are unique to a given primitive.
	/// </summary>
	public class GraphicsContext : Primitive
	{
		/// <summary>
		/// Rectangle for clipping.
		/// </summary>
		private Rectangle clipBounds;

		/// <summary>
		/// Reset internal clipping to default.
		/// </summary>
		private bool resetClip;

		/// <summary>
		/// Flag to set/reset antialiasing.
		/// </summary>
		private bool setRenderingMode;

		/// <summary>
		/// Flag to set 'special care' regarding string output.
		/// </summary>
		private bool _ClipText;

		/// <summary>
		/// Flag for 'special care' regarding string output.
		/// </summary>
		internal bool ClipText
		{
			get
			{
				return _ClipText;
			}
			set
			{
				_ClipText = value;
			}
		}

		/// <summary>
		/// Sets the clipping rectangle and the string clipping flag.
		/// </summary>
		/// <param name="rect">The clipping rectangle.</param>
		/// <param name="clipText">The string clipping flag.</param>
		internal void SetClipBounds(Rectangle rect, bool clipText)
		{
			// Setting a rectangle turns off the clip reset that a null ClipPath would have
			// requested.
			clipBounds = rect;
			resetClip = false;
			this.ClipText = clipText;
		}
		
		/// <summary>
		/// Set the clipping bounds of the drawing area.
		/// </summary>
		/// <param name="rect">The clipping region.</param>
		public void SetClipBounds(Rectangle rect)
		{
			// The public overload never asks for text clipping.
			SetClipBounds(rect, false);
		}

		#region Transform

		private Matrix _transform;
		public Matrix Transform 
		{
			get { return _transform; }
			set { _transform = value; }
		}

		private bool _resetTransform;
		public bool ResetTransform 
		{
			get { return _resetTransform; }
			set { _resetTransform = value; }
		}

		private GraphicsPath _ClipPath;
		public GraphicsPath ClipPath 
		{
			get { return this._ClipPath; }
			set
			{
				this._ClipPath = value;

				// A null ClipPath means the clip should be reset; any path cancels the reset.
				if ( value == null )
					this.resetClip = true;
				else
					this.resetClip = false;
			}
		}

		#endregion Transform

		/// <summary>
		/// Get the clipping bounds of this drawing area.
		/// </summary>
		/// <returns>The clipping rectangle.</returns>
		public Rectangle GetClipBounds()
		{
			return clipBounds;
		}

		/// <summary>
		/// Whether or not to reset the clipping region to default.
		/// </summary>
		/// <returns>True if the clipping region is reset.</returns>
		public bool GetResetClip()
		{
			return resetClip;
		}

		/// <summary>
		/// Whether or not to apply a rendering mode.
		/// </summary>
		/// <returns>True if a rendering mode was set.</returns>
		public bool ApplyRenderingMode()
		{
			// False until SetRenderingMode is called; there is no way to clear it again.
			return setRenderingMode;
		}

		/// <summary>
		/// Retrieve the instance of the current rendering mode.
		/// </summary>
		/// <returns>The current rendering mode.</returns>
		public SmoothingMode GetRenderingMode()
		{
			// Meaningful only when ApplyRenderingMode returns true.
			return renderingMode;
		}

		/// <summary>
		/// Soft instance of rendering mode.
		/// </summary>
		private SmoothingMode renderingMode;

		/// <summary>
		/// Set an instance of the current rendering mode.
		/// </summary>
		/// <param name="renderingMode">The rendering mode to use.</param>
		public void SetRenderingMode(SmoothingMode renderingMode)
		{
			this.renderingMode = renderingMode;
			this.setRenderingMode = true;
		}
	}
}
