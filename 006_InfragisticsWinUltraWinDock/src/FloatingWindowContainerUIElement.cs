/*
 * Lets the user resize a floating dock window by dragging its frame, and draws that frame.
 * GetAdjustableAreaFromPoint turns a point into a border edge, and both the resize cursor and the
 * mouse-down test use it. A left-button press on an edge passes the pane's size limits, converted
 * to whole-window sizes, to a FormResizeData and takes mouse capture. While capture is held, moves
 * are passed on in screen coordinates, and a mouse up or lost capture ends or cancels the resize.
 * Borders are the system frame size, and DrawTheme paints themed border parts and a small caption.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Summary description for FloatingWindowContainerUIElement.
	/// </summary>
	public class FloatingWindowContainerUIElement : ControlUIElementBase
	{
		/// <summary>
		/// Created on first use by ResizeData and reused for every later resize of this window.
		/// </summary>
		FormResizeData resizeData = null;
		
		public FloatingWindowContainerUIElement(FloatingWindowContainer floatingWindow, UltraDockManager manager) : base(floatingWindow, manager)
		{
		}

		public DockAreaPane DockAreaPane
		{
			get { return ((FloatingWindowContainer)this.Control).DockAreaPane; }
		}

		/// <summary>
		/// Only an AllowResize that resolves to exactly True counts; Default or False turns off
		/// edge hit-testing, resize cursors and PointInAdjustableArea.
		/// </summary>
		public override bool Adjustable
		{
			get
			{
				DockAreaPane pane = this.DockAreaPane;

				return pane != null && 
					pane.SettingsResolved.AllowResize == DefaultableBoolean.True;
			}
		}
		
		public override Rectangle RectInsideBorders
		{
			get { return this.Control.DisplayRectangle; }
		}

		/// <summary>
		/// The control is cast to Form, so the element's control must be a Form.
		/// </summary>
		private FormResizeData ResizeData
		{
			get
			{
				if ( this.resizeData == null )
					this.resizeData = new FormResizeData((Form)this.Control);

				return this.resizeData;
			}
		}

		/// <summary>
		/// The border style of a FloatingWindowContainer is Raised.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{ get { return UIElementBorderStyle.Raised; } }	
	
		/// <summary>
		/// Classifies a point as a border edge or corner, or None when it lies inside the frame.
		/// Example with a 4-pixel frame, 16-pixel tool caption buttons and a rect starting at X=0:
		/// point (10, 2) is on the top (2 &lt;= 4) but not left (10 &gt; 4), so left is rechecked
		/// as 10 &lt;= 0+4+16 and the result is TopLeft.
		/// </summary>
		private BorderEdge GetAdjustableAreaFromPoint( Point pt )
		{
			if ( false == this.Adjustable )
				return BorderEdge.None;

            Size borderSize = SystemInformation.FrameBorderSize;
			Rectangle rect = this.Rect;
			bool top = pt.Y <= rect.Y + borderSize.Height;
			bool bottom = pt.Y >= rect.Bottom - borderSize.Height;
			bool left = pt.X <= rect.X + borderSize.Width;
			bool right = pt.X >= rect.Right - borderSize.Height;

			// A hit on only one edge is widened by a caption-button size along that edge, so the
			// corner zones reach further than the frame thickness.
			if ( ( bottom || top ) && false == left && false == right )
			{
                Size captionButtonSize = SystemInformation.ToolWindowCaptionButtonSize;
				left = pt.X <= rect.X + borderSize.Width + captionButtonSize.Width;
				right = pt.X >= rect.Right - borderSize.Height - captionButtonSize.Width;
			}
			else if ( ( left || right ) && false == top && false == bottom )
			{
                Size captionButtonSize = SystemInformation.ToolWindowCaptionButtonSize;
				top = pt.Y <= rect.Y + borderSize.Height + captionButtonSize.Height;
				bottom = pt.Y >= rect.Bottom - borderSize.Height - captionButtonSize.Height;
			}
			
			if ( top )
			{
				if ( left )
					return BorderEdge.TopLeft;
				if ( right )
					return BorderEdge.TopRight;

				return BorderEdge.Top;
			}
			if ( bottom )
			{
				if ( left )
					return BorderEdge.BottomLeft;
				if ( right )
					return BorderEdge.BottomRight;

				return BorderEdge.Bottom;
			}
			if ( left )
			{
				return BorderEdge.Left;
			}
			if ( right )
			{
				return BorderEdge.Right;
			}

			return BorderEdge.None;
		}

		/// <summary>
		/// Both opposite edges and diagonal corners share a cursor, and None gives null, meaning no
		/// resize cursor.
		/// </summary>
		public override Cursor GetAdjustableCursor( Point point )
		{
			if ( false == this.Adjustable )
				return null;

			BorderEdge edge = this.GetAdjustableAreaFromPoint( point );

			switch ( edge )
			{
				case BorderEdge.Top:
				case BorderEdge.Bottom:
					return Cursors.SizeNS;
				case BorderEdge.TopLeft:
				case BorderEdge.BottomRight:
					return Cursors.SizeNWSE;
				case BorderEdge.TopRight:
				case BorderEdge.BottomLeft:
					return Cursors.SizeNESW;
				case BorderEdge.Left:
				case BorderEdge.Right:
					return Cursors.SizeWE;
				default:
					return null;
			}
		}

		public override bool PointInAdjustableArea( Point point )
		{
			if ( false == this.Adjustable )
				return false;

			return this.GetAdjustableAreaFromPoint(point) == BorderEdge.None ? false : true;
		}

		/// <summary>
		/// Called to draw the border area of this UIElement. The base class implementation will draw a ltr 3D border around this UIElement.
		/// </summary>
		/// <param name="drawParams">Parameters controlling the drawing</param>
		protected override void DrawBorders(ref UIElementDrawParams	drawParams)
		{
			if (this.BorderStyle != UIElementBorderStyle.Raised)
			{
				// For themes, we need to call into the Xp theme drawing
				//
				if (this.DrawTheme(ref drawParams))
					return;
			}

			base.DrawBorders( ref drawParams );
		}

		/// <summary>
		/// The style and sides arguments are not read; every side gets the system frame border
		/// size, and DrawTheme sizes its frame parts from these widths.
		/// </summary>
		public override UIElementBorderWidths GetBorderWidths(UIElementBorderStyle style, Border3DSide sides)
		{
			UIElementBorderWidths borderWidths = new UIElementBorderWidths();

            Size frameSize = SystemInformation.FrameBorderSize;

			borderWidths.Left = borderWidths.Right = frameSize.Width;
			borderWidths.Top = borderWidths.Bottom = frameSize.Height;

			return borderWidths;
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// BorderColor is filled in only when it is requested and not already set, using the
			// active or inactive system border colour depending on focus; it is then cleared from
			// requestedProps so the base class does not resolve it again.
			if ( false == appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor) &&
				( (long) requestedProps & (long) AppearancePropFlags.BorderColor ) == (long)AppearancePropFlags.BorderColor )
			{
                if (this.Control.Focused)
                {
                    appearance.BorderColor = SystemColors.ActiveBorder;
                }
                else
                {
                    appearance.BorderColor = SystemColors.InactiveBorder;
                }

				// We handled the request. Now mask it out.
				//
				requestedProps = (AppearancePropFlags)((long)requestedProps & (long)~AppearancePropFlags.BorderColor);
			}

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#region OnMouseMove

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Moves are forwarded only while this element holds capture, which OnMouseDown obtains
			// when a resize starts; the point is converted to screen coordinates to match the
			// form's Bounds.
			if ( this.Control != null && 
				false == this.Control.IsDisposed && 
				false == this.Control.Disposing && 
				this.HasCapture )
			{
				this.ResizeData.ProcessMouseMove( this.Control.PointToScreen( new Point( e.X, e.Y ) ) );
			}

			base.OnMouseMove (e);
		}

		#endregion	// OnMouseMove

		#region OnMouseUp

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			// EndResize does nothing when no resize is running, so calling it on every mouse up is
			// harmless. With the control gone the resize is canceled, and the point is ignored on
			// cancel.
			if ( ( null == this.Control ) || this.Control.IsDisposed || this.Control.Disposing )
			{
				this.ResizeData.EndResize( Point.Empty, true );
			}
			else
				this.ResizeData.EndResize( this.Control.PointToScreen( new Point( e.X, e.Y ) ), false );

			return base.OnMouseUp (e);
		}

		#endregion	// OnMouseUp

		#region OnCaptureAborted

		protected override void OnCaptureAborted()
		{
			// Losing capture cancels the resize, which puts the window back to the bounds it had
			// when the resize started.
			this.ResizeData.EndResize( Point.Empty, true );
			base.OnCaptureAborted ();
		}

		#endregion	// OnCaptureAborted

		#region OnMouseDown

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			// Act on left buttons only.
			if ( false == adjustableArea || ( (int)e.Button & (int)MouseButtons.Left ) != (int)MouseButtons.Left )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
				
			if ( this.Control == null || this.Control.IsDisposed || this.Control.Disposing )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			// The point stays in client coordinates for edge detection and is converted to screen
			// coordinates only when passed to StartResize.
			Point pt = new Point( e.X, e.Y );
			BorderEdge edge = this.GetAdjustableAreaFromPoint(pt);
			DockAreaPane pane = this.DockAreaPane;

			// Try to resize the form

			if ( pane != null && pane.SettingsResolved.AllowResize != DefaultableBoolean.False )
			{
				// The pane's limits are treated as client sizes and the non-client size is added
				// so they apply to the whole window; for example a minimum width of 100 with an
				// 8-pixel non-client width becomes 108.
				Size minSize = pane.MinimumSizeResolved;
				Size maxSize = pane.MaximumSizeResolved;
                Size nonClientSize = new Size(this.Control.Size.Width - this.Control.DisplayRectangle.Width,
                    this.Control.Size.Height - this.Control.DisplayRectangle.Height);

				// A zero minimum stays zero, meaning no lower limit from the pane, while a zero
				// maximum becomes the system maximum track size.
				if ( minSize.Width > 0 )
					minSize.Width += nonClientSize.Width;
				if ( minSize.Height > 0 )
					minSize.Height += nonClientSize.Height;

				if ( maxSize.Width > 0 )
					maxSize.Width += nonClientSize.Width;
				else
                    maxSize.Width = SystemInformation.MaxWindowTrackSize.Width;
				
				if ( maxSize.Height > 0 )
					maxSize.Height += nonClientSize.Height;
				else
					maxSize.Height = SystemInformation.MaxWindowTrackSize.Height;

				pane.Manager.NotifyPossibleActivePaneChange();
                
                // Make sure the window is painted before the resize starts.
                this.Control.Update();

                // StartResize returns false when the edge is None, and the press then falls
                // through to the base handling.
                if ( this.ResizeData.StartResize( this.Control.PointToScreen( pt ), edge, minSize, maxSize ) )
				{
					captureMouseForElement = this;
					return true;
				}
			}

			return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
		}

		#endregion	// OnMouseDown

		#region DrawTheme

		/// <summary>
		/// Method that is overridden in subclasses to allow participation in XpThemes...
		/// </summary>
		/// <param name="drawParams"></param>
		/// <returns></returns>
		protected override bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			// Draws the left border first, and if the theme cannot draw it, returns false so the
			// caller can draw plain borders; the results for the other parts are not checked.
			FloatingWindowContainer container = (FloatingWindowContainer)this.Control;
			
			// Check if the dockperent is active 
			bool isActive = (container.DockAreaPane != null && container.DockAreaPane.IsActive);
				
			// Left border
			Rectangle rc = this.Rect;
			UIElementBorderWidths wids = this.GetBorderWidths(this.BorderStyle, Border3DSide.All);

				
			// Each frame part is a strip of the element's rect as thick as the matching border
			// width.
			rc.Width = wids.Left;				
			bool drawn = Infragistics.Win.XPThemes.Window.DrawWindowFrame(true, ThemedWindow.FramePart.LeftBorder, 
				isActive, ref drawParams, rc, drawParams.InvalidRect);
			if (!drawn)
				return false;
			

			// Right border
			rc = this.Rect;

			rc.X = rc.Right - wids.Right;
			rc.Width = wids.Right;
				
			Infragistics.Win.XPThemes.Window.DrawWindowFrame(true, ThemedWindow.FramePart.RightBorder, 
				isActive, ref drawParams, rc, drawParams.InvalidRect);
			

			// Bottom border
			rc = this.Rect;

			rc.Y = rc.Bottom - wids.Bottom;
			rc.Height = wids.Bottom;
				
			Infragistics.Win.XPThemes.Window.DrawWindowFrame(true, ThemedWindow.FramePart.BottomBorder,
				isActive, ref drawParams, rc, drawParams.InvalidRect);
			

			// Caption
			rc = this.Rect;
			// The caption band is only as tall as the top border width.
			rc.Height = wids.Top;

				
			ThemedWindow.WindowEnabledState state;
			
			// Disabled takes precedence over active; an enabled window whose dock area is not
			// active is drawn as Inactive.
			if (!this.Enabled) 
				state = ThemedWindow.WindowEnabledState.Disabled;
			else if (isActive)
				state = ThemedWindow.WindowEnabledState.Normal;
			else
				state = ThemedWindow.WindowEnabledState.Inactive;					

			Infragistics.Win.XPThemes.Window.DrawWindowCaption(true, ThemedWindow.WindowState.Small, state, 
				ref drawParams, rc, drawParams.InvalidRect);

			return true;
		}

		#endregion // DrawTheme
	}
}
