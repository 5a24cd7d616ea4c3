/*
 * Carries out one interactive resize of a form dragged by a border edge or corner. StartResize
 * records the original bounds, the edge and the size limits. Each ProcessMouseMove derives a new
 * rectangle through CalculateNewRect, either tracing an outline or queuing a bounds update.
 * EndResize applies the final rectangle or restores the original one. The calculation works in
 * steps from the last point and rectangle, so these must come from the same resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	#region FormResizeData

	internal class FormResizeData
	{
		#region Member Variables

		private Rectangle	rectOriginalRect	= Rectangle.Empty;
		private Point		lastPoint			= Point.Empty;
		/// <summary>
		/// The point used before lastPoint, compared in CalculateNewRect to treat a return to that
		/// point as no movement.
		/// </summary>
		private Point		previousPoint		= Point.Empty;
		private Rectangle	lastRect			= Rectangle.Empty;
		private BorderEdge	edge				= BorderEdge.None;
		/// <summary>
		/// Refreshed from the system setting at each StartResize. When true the form itself is
		/// resized during the drag; otherwise only a reversible outline is drawn.
		/// </summary>
		private bool		resizeWhileDragging	= SystemInformation.DragFullWindows;
		private Form		frm					= null;
		private bool		resizeInProgress	= false;

        /// <summary>
        /// Defaults only; StartResize replaces both with the limits given by the caller.
        /// </summary>
        private Size        minSize = SystemInformation.MinWindowTrackSize;
        private Size        maxSize = SystemInformation.MaxWindowTrackSize;
        /// <summary>
        /// Result of the pending BeginInvoke of UpdateBounds, used to keep at most one queued.
        /// </summary>
        private IAsyncResult lastAsyncResult = null;
		#endregion Member Variables

		#region Constructor

		internal FormResizeData( Form frm ) 
		{
			if ( null == frm )
				throw new ArgumentNullException( SR.GetString("LE_V2_Exception_30") );

			this.frm = frm;
		}

		#endregion Constructor

		#region DrawReversibleFrame

		/// <summary>
		/// When the window itself is resized live, no outline is drawn. An empty old rect draws
		/// only the new outline and an empty new rect only erases the old one, which is how Start
		/// and End use it.
		/// </summary>
		private void DrawReversibleFrame( Rectangle oldRect, Rectangle newRect )
		{
			if ( this.resizeWhileDragging )
				return;

			NativeWindowMethods.DrawReversibleFrame( newRect, 4, oldRect );
		}

		#endregion	// DrawReversibleFrame

		#region CalculateNewRect

		private Rectangle CalculateNewRect( Point pt )
		{
			// A point equal to the one before the last is treated as no movement: lastRect is kept
			// and previousPoint moves to lastPoint.
			if ( this.previousPoint == pt )
			{
				this.previousPoint = this.lastPoint;
				return this.lastRect;
			}
			
			// Deltas are measured from the last processed point and applied to the last rectangle.
			// Example with edge TopLeft and delta (5, -3): Y drops by 3 and Height grows by 3, and
			// X grows by 5 while Width shrinks by 5.
			int deltaX = pt.X - this.lastPoint.X;
			int deltaY = pt.Y - this.lastPoint.Y;

			Rectangle rect = this.lastRect;
            bool adjustingBottom = false;
            bool adjustingRight = false;

			if ( 0 == deltaY && 0 == deltaX )
				return this.lastRect;

			switch ( this.edge )
			{
				case BorderEdge.Bottom:
				case BorderEdge.BottomLeft:
				case BorderEdge.BottomRight:
					adjustingBottom = true;
					rect.Height	+= deltaY;
					break;
				case BorderEdge.Top:
				case BorderEdge.TopLeft:
				case BorderEdge.TopRight:
					rect.Y		+= deltaY;
					rect.Height	-= deltaY;
					break;
			}
			switch ( this.edge )
			{
				case BorderEdge.Left:
				case BorderEdge.TopLeft:
				case BorderEdge.BottomLeft:
					rect.X		+= deltaX;
					rect.Width	-= deltaX;
					break;
				case BorderEdge.Right:
				case BorderEdge.TopRight:
				case BorderEdge.BottomRight:
                    adjustingRight = true;
                    rect.Width  += deltaX;
					break;
			}

            // The effective limits combine the caller's and the form's: the larger minimum wins, a
            // nonzero form maximum can lower the maximum, and a nonzero maximum is raised to the
            // minimum if it is smaller. A zero maximum means no upper limit.
            Size minSz = this.minSize;
            Size maxSz = this.maxSize;

            if ( minSz.Width < this.frm.MinimumSize.Width )
                minSz.Width = this.frm.MinimumSize.Width;
            if ( minSz.Height < this.frm.MinimumSize.Height )
                minSz.Height = this.frm.MinimumSize.Height;

            if ( maxSz.Height > this.frm.MaximumSize.Height && this.frm.MaximumSize.Height > 0)
                maxSz.Height = this.frm.MaximumSize.Height;
            if ( maxSz.Width > this.frm.MaximumSize.Width && this.frm.MaximumSize.Width > 0)
                maxSz.Width = this.frm.MaximumSize.Width;

            if ( maxSz.Width < minSz.Width && maxSz.Width > 0 )
                maxSz.Width = minSz.Width;

            if ( maxSz.Height < minSz.Height && maxSz.Height > 0 )
                maxSz.Height = minSz.Height;

			// When clamped, the moving side is held at the limit and the point is shifted by the
			// same amount, so the next delta starts from where the edge really is. Example:
			// dragging the bottom with a minimum height of 100 gives height 90, so pt.Y moves down
			// 10 and Height becomes 100. For top-side drags rect.Y also moves, which keeps the
			// bottom fixed.
			if ( rect.Height < minSz.Height )
			{
				if ( adjustingBottom )
					pt.Y += minSz.Height - rect.Height;
				else
				{
					pt.Y -= minSz.Height - rect.Height;
					rect.Y	-= minSz.Height - rect.Height;
				}

				rect.Height = minSz.Height;
			}
			else if ( rect.Height > maxSz.Height && maxSz.Height > 0 )
			{
				if ( adjustingBottom )
					pt.Y += maxSz.Height - rect.Height;
				else
				{
					pt.Y -= maxSz.Height - rect.Height;
					rect.Y	-= maxSz.Height - rect.Height;
				}

				rect.Height = maxSz.Height;
			}

			if ( rect.Width < minSz.Width )
			{
				if ( adjustingRight )
					pt.X += minSz.Width - rect.Width;
                else
                {
                    pt.X -= minSz.Width - rect.Width;
                    rect.X -= minSz.Width - rect.Width;
                }

				rect.Width = minSz.Width;
			}
			else if ( rect.Width > maxSz.Width && maxSz.Width > 0 )
			{

				if ( adjustingRight )
					pt.X += maxSz.Width - rect.Width;
                else
                {
                    pt.X -= maxSz.Width - rect.Width;
                    rect.X -= maxSz.Width - rect.Width;
                }
                
                rect.Width = maxSz.Width;
			}

			// The clamped point, not the raw cursor point, becomes lastPoint.
			this.previousPoint	= this.lastPoint;
			this.lastPoint		= pt;
			
			return rect;
		}

		#endregion	// CalculateNewRect

		#region StartResize

		internal bool StartResize( Point pt, BorderEdge edge, Size minSize, Size maxSize )
		{
			// A resize already running is canceled first, which restores that resize's original
			// bounds before the new one begins.
			if ( this.resizeInProgress )
				this.EndResize( pt, true );

			if ( BorderEdge.None == edge )
				return false;

			this.resizeInProgress = true;

			this.edge		= edge;

			// The working rectangle and the original both start from the form's current bounds.
			this.lastRect	= this.rectOriginalRect = this.frm.Bounds;

			this.previousPoint = this.lastPoint = pt;

			this.maxSize	= maxSize;
			this.minSize	= minSize;

			this.resizeWhileDragging = SystemInformation.DragFullWindows;
			this.DrawReversibleFrame( Rectangle.Empty, this.rectOriginalRect );

			// Output is marked Conditional, so this call and its arguments are dropped unless
			// OUTPUT_RESIZE_DATA is defined.
			this.Output( "StartResize \r\n\tRect: {0} \r\n\tMin: {1} \r\n\tMax: {2}", this.rectOriginalRect, this.minSize, this.maxSize  );

			return true;
		}
		#endregion	// StartResize

		#region ProcessMouseMove

		internal void ProcessMouseMove( Point pt )
		{
			if ( false == this.resizeInProgress )
				return;

			// lastRect is updated on every move, so a queued UpdateBounds always applies the
			// newest rectangle even if several moves came in while it waited.
			Rectangle newRect = this.CalculateNewRect( pt );

			this.DrawReversibleFrame( this.lastRect, newRect );

			this.lastRect = newRect;

			// In order to avoid flickering, we will use an Invoke and give the windows
			// messages a chance to process and then draw. Only one BeginInvoke call is
			// allowed to be outstanding at any given time.
            // 
            if ( this.resizeWhileDragging )
            {
                if ( null == this.lastAsyncResult || this.lastAsyncResult.IsCompleted )
                    this.lastAsyncResult = this.frm.BeginInvoke( new MethodInvoker( this.UpdateBounds ) );
            }
		}

		#endregion	// ProcessMouseMove

		#region UpdateBounds

		private void UpdateBounds()
		{
			// A queued call can run after EndResize, so it must do nothing once the resize is
			// over.
			if ( null == this.frm || false == this.resizeInProgress )
				return;

			this.frm.Bounds = this.lastRect;
			this.frm.Update();
			
			// Pumps pending messages so the resized form can repaint before more moves are
			// handled.
			Application.DoEvents();
		}

		#endregion	// UpdateBounds

		#region EndResize

		internal void EndResize( Point pt, bool canceled )
		{
			if ( false == this.resizeInProgress )
				return;

			// The outline is erased and the flag cleared before the bounds are set, so any
			// UpdateBounds still queued returns without acting.
			this.DrawReversibleFrame( this.lastRect, Rectangle.Empty );

			this.resizeInProgress = false;

			if ( canceled )
			{
				this.frm.Bounds = this.rectOriginalRect;
				this.frm.Update();	
				return;
			}
			
			// The final point goes through the same clamping as the moves.
			Rectangle newRect = this.CalculateNewRect( pt );
			this.frm.Bounds = newRect;
			this.frm.Update();
		}

		#endregion	// EndResize

		#region Output

		[System.Diagnostics.Conditional( "OUTPUT_RESIZE_DATA" )]
		private void Output( string message, params object[] variables )
		{
		}

		#endregion	// Output
	}
	#endregion	// FormResizeData
}
