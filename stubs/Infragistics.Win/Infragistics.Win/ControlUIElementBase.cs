// Stand-in for Infragistics.Win.ControlUIElementBase (vendor base library, not in the tree): only the members this tree calls.
// The root element of a control: it covers the control's client area, draws the element tree and
// hands mouse input to the element under the pointer (or to the element holding the capture).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public class ControlUIElementBase : UIElement
	{
		private readonly Control ownerControl;
		private readonly IComponent componentOwner;
		private UIElement captureElement;

		public ControlUIElementBase( Control control, IComponent componentOwner ) : base( control, null )
		{
			this.ownerControl = control;
			this.componentOwner = componentOwner;
		}

		public IComponent ComponentOwner { get { return this.componentOwner; } }

		/// <summary>The element that holds the mouse capture (null when none does).</summary>
		public UIElement CaptureElement { get { return this.captureElement; } }

		/// <summary>The whole client area of the control.</summary>
		public override Rectangle Rect
		{
			get { return this.ownerControl != null ? this.ownerControl.ClientRectangle : base.Rect; }
			set { base.Rect = value; }
		}

		public override bool Enabled
		{
			get { return this.ownerControl == null || this.ownerControl.Enabled; }
			set { base.Enabled = value; }
		}

		/// <summary>The cursor for the element under the mouse (null leaves the control's cursor).</summary>
		public Cursor CurrentCursor
		{
			get
			{
				if ( this.ownerControl == null || this.ownerControl.IsDisposed )
					return null;
				Point pt = this.ownerControl.PointToClient( Cursor.Position );
				UIElement element = this.captureElement ?? this.ElementFromPoint( pt );
				if ( element == null )
					return null;
				if ( element.Adjustable && element.PointInAdjustableArea( pt ) )
					return element.GetAdjustableCursor( pt );
				return null;
			}
		}

		/// <summary>Finds the element at a point; with ignoreDisabled the walk stops at disabled elements.</summary>
		public UIElement ElementFromPoint( Point point, bool ignoreDisabled )
		{
			UIElement element = this.ElementFromPoint( point );
			if ( ignoreDisabled )
			{
				while ( element != null && !element.Enabled )
					element = element.Parent;
			}
			return element;
		}

		/// <summary>Draws the element tree into the graphics of a paint event.</summary>
		public void Draw( Graphics graphics, Rectangle invalidRect, bool doubleBuffer, AlphaBlendMode alphaBlendMode )
		{
			this.Draw( graphics );
		}

		/// <summary>Key presses are handled by the control itself here.</summary>
		public virtual bool ProcessKeyDown( KeyEventArgs e )
		{
			return false;
		}

		/// <summary>Hands a mouse press to the element under the pointer.</summary>
		public void ProcessMouseDown( MouseEventArgs e )
		{
			Point pt = new Point( e.X, e.Y );
			UIElement element = this.ElementFromPoint( pt, true );
			for ( ; element != null; element = element.Parent )
			{
				UIElement capture = null;
				bool adjustable = element.Adjustable && element.PointInAdjustableArea( pt );
				if ( element.OnMouseDown( e, adjustable, ref capture ) )
				{
					this.SetCapture( capture );
					return;
				}
			}
		}

		public void ProcessMouseMove( MouseEventArgs e )
		{
			UIElement element = this.captureElement ?? this.ElementFromPoint( new Point( e.X, e.Y ), true );
			if ( element != null )
				element.OnMouseMove( e );
		}

		public void ProcessMouseUp( MouseEventArgs e )
		{
			UIElement element = this.captureElement ?? this.ElementFromPoint( new Point( e.X, e.Y ), true );
			this.captureElement = null;
			if ( this.ownerControl != null )
				this.ownerControl.Capture = false;
			if ( element != null )
				element.OnMouseUp( e );
		}

		/// <summary>Drops the capture, telling the element that held it.</summary>
		public void AbortCapture()
		{
			UIElement element = this.captureElement;
			this.captureElement = null;
			if ( element != null )
				element.OnCaptureAborted();
		}

		private void SetCapture( UIElement element )
		{
			this.captureElement = element;
			if ( element != null && this.ownerControl != null )
				this.ownerControl.Capture = true;
		}
	}
}
