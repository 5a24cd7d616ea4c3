/*
 * Shows one docking indicator, either a side indicator or the central cross, and works out which
 * dock target the cursor is over. The manager drives it through ProcessMouseMove, which reads
 * DockTarget and repaints only when the target changes, between the manager's
 * BeforeIndicatorFormPaint and AfterIndicatorFormPaint calls. DockTarget and IsBeneathCursor
 * hit-test the cursor, taken from the manager, or from Control.MousePosition when there is no
 * manager. OnPaint draws blue hot-tracking lines for the target under the cursor, using fixed
 * point tables for the center form and client-rectangle corners for side forms. The center form's
 * window region is built from an embedded bitmap when its handle is first created, and a side form
 * gives way whenever its center form reports a non-floating target.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using System.Security;

using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	internal class DockingIndicatorFormUntrusted : System.Windows.Forms.Form, IOwnedForm
	{
		#region TargetTabStop Constants

		/// <summary>
		/// Each rectangle is a 50x50 hit area in the center form's client coordinates, one per arm
		/// of the cross; the eight-point tables below use the same coordinates and are drawn as
		/// four separate segments.
		/// </summary>
		private readonly System.Drawing.Rectangle RECT_LEFT_CENTER_INDICATOR		= new System.Drawing.Rectangle(5, 56, 50, 50);
		private readonly System.Drawing.Rectangle RECT_RIGHT_CENTER_INDICATOR		= new System.Drawing.Rectangle(108, 56, 50, 50);
		private readonly System.Drawing.Rectangle RECT_TOP_CENTER_INDICATOR			= new System.Drawing.Rectangle(56, 5, 50, 50);
		private readonly System.Drawing.Rectangle RECT_BOTTOM_CENTER_INDICATOR		= new System.Drawing.Rectangle(56, 108, 50, 50);
		private readonly System.Drawing.Rectangle RECT_TABBED_CENTER_INDICATOR		= new System.Drawing.Rectangle(56, 56, 50, 50);

		//
		// Left Indicator
		// ----------------------------------------------------------
		private readonly Point[] POINTS_LEFT_CENTER_INDICATOR_HOTTRACKING	= new Point[8] { new Point(5+1, 56+1), new Point(16-2, 56+1),
			new Point(5+1, 100-2), new Point(16-2, 100-2),
			new Point(11, 62), new Point(11, 100),
			new Point(15, 62), new Point(15, 100) };

		//
		// Right Indicator
		// ----------------------------------------------------------
		private readonly Point[] POINTS_RIGHT_CENTER_INDICATOR_HOTTRACKING  = new Point[8] { new Point(108+1, 56+1), new Point(119-2, 56+1),
			new Point(108+1, 100-2), new Point(119-2, 100-2),
			new Point(108+5, 62), new Point(108+5, 100),
			new Point(108+9, 62), new Point(108+9, 100) };

		//
		// Top Indicator
		// ----------------------------------------------------------
		private readonly Point[] POINTS_TOP_CENTER_INDICATOR_HOTTRACKING = new Point[8] { new Point(56+1, 5+1), new Point(105-2, 5+1),
			new Point(56+1, 16-2), new Point(105-2, 16-2),
			new Point(62, 10), new Point(100, 10),
			new Point(62, 14), new Point(100, 14) };

		//
		// Bottom Indicator
		// ----------------------------------------------------------
		private readonly Point[] POINTS_BOTTOM_CENTER_INDICATOR_HOTTRACKING = new Point[8] { new Point(56+1, 108+1), new Point(105-2, 108+1),
			new Point(56+1, 160-2), new Point(105-2, 160-2),
			new Point(62, 115), new Point(100, 115),
			new Point(62, 119), new Point(100, 119) };

		//
		// Center Indicator
		// ----------------------------------------------------------
		private readonly Point[] POINTS_TABBED_CENTER_INDICATOR_HOTTRACKING = new Point[8] { new Point(56+1, 56+1), new Point(105-2, 56+1),
			new Point(56+1, 105-2), new Point(105-2, 105-2),
			new Point(56+1, 62), new Point(105-2, 62),
			new Point(56+1, 100), new Point(105-2, 100) };


		#endregion //TargetTabStop Constants

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts as Floating, so the first ProcessMouseMove while the cursor is off the form
		/// causes no repaint.
		/// </summary>
		private DockTarget							prevDockTarget								= DockTarget.Floating;
		/// <summary>
		/// Set only on side forms, where it may also be null; a non-floating target on this form
		/// overrides the side form's own hit test.
		/// </summary>
		private DockingIndicatorFormUntrusted		centerIndicatorForm							= null;
		private DockingIndicatorPosition			position									= DockingIndicatorPosition.Center;
		/// <summary>
		/// Created on first use by the Graphics property and released in Dispose.
		/// </summary>
		private System.Drawing.Graphics				graphics									= null;
		private DockingIndicatorManager				manager									= null;

		#region Constructor

		/// <summary>
		/// The fields are stored before InitializeComponent runs; the manager and the center form
		/// can also be replaced later through their properties.
		/// </summary>
		internal DockingIndicatorFormUntrusted(DockingIndicatorManager manager, DockingIndicatorPosition position, DockingIndicatorFormUntrusted centerIndicatorForm )
		{
			this.manager = manager;
			this.position = position;
			this.centerIndicatorForm = centerIndicatorForm;

			this.InitializeComponent();
		}

		#endregion Constructor

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size( 292, 266 );
			this.Name = "DockingIndicatorForm";
		}

		#endregion InitializeComponent

		#region Dispose

		/// <summary>
		/// Clearing the cached graphics lets the Graphics property create a new object if it is
		/// used after disposal, instead of returning a disposed one.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( null != this.components )
					this.components.Dispose();

				if ( null != this.BackgroundImage )
				{
					this.BackgroundImage.Dispose();
					this.BackgroundImage = null;
				}

				if ( null != this.graphics )
				{
					this.graphics.Dispose();
					this.graphics = null;
				}
			}

			base.Dispose( disposing );
		}

		#endregion Dispose

		#region Properties

		#region CenterIndicatorForm

		internal DockingIndicatorFormUntrusted CenterIndicatorForm
		{
			get { return this.centerIndicatorForm; }
			set { this.centerIndicatorForm = value; }
		}

		#endregion

		#region CurrentMousePosition

		/// <summary>
		/// Both sources give screen coordinates, which callers convert with PointToClient.
		/// </summary>
		private Point CurrentMousePosition
		{
			get
			{
				if ( this.Manager == null )
					return Control.MousePosition;

				return Manager.CurrentMousePosition;
			}
		}

		#endregion

		#region DockTarget

		/// <summary>
		/// Gives Floating when the cursor is off the form. A side form maps its Position straight
		/// to a target, and the center form picks one by testing its rectangles in order.
		/// </summary>
		internal DockTarget DockTarget
		{
			get
			{
				if ( !this.IsBeneathCursor )
					return DockTarget.Floating;

				if ( !this.IsCenterIndicator )
				{
					switch ( this.Position )
					{
						case DockingIndicatorPosition.Bottom:
							return DockTarget.Bottom;

						case DockingIndicatorPosition.Left:
							return DockTarget.Left;

						case DockingIndicatorPosition.Right:
							return DockTarget.Right;

						case DockingIndicatorPosition.Top:
							return DockTarget.Top;

						default:
							return DockTarget.Floating;
					}
				}

				// For example, client point (80,120) falls in the bottom rectangle (x 56 to 105, y
				// 108 to 157) and gives Bottom, while (80,80) matches no arm rectangle and gives
				// TabbedOrMdiChildren.
				Point clientCoords = this.PointToClient( this.CurrentMousePosition );

				if ( this.RECT_BOTTOM_CENTER_INDICATOR.Contains( clientCoords ) )
					return DockTarget.Bottom;
				else if ( this.RECT_LEFT_CENTER_INDICATOR.Contains( clientCoords ) )
					return DockTarget.Left;
				else if ( this.RECT_RIGHT_CENTER_INDICATOR.Contains( clientCoords ) )
					return DockTarget.Right;
				else if ( this.RECT_TOP_CENTER_INDICATOR.Contains( clientCoords ) )
					return DockTarget.Top;

				// This is reached only when IsBeneathCursor is true, so any point inside the
				// center form outside the four arms counts as tabbed.
				return DockTarget.TabbedOrMdiChildren;
			}
		}

		#endregion DockTarget

		#region IsBeneathCursor

		internal bool IsBeneathCursor
		{
			get
			{
				// If we've invoked the drag-drop we won't get a mouse
				// enter or leave so we have to do this ourselves. Otherwise
				// the indicator will never be removed since we wouldn't
				// know when the dragging ended.
				//

				Point pt = this.CurrentMousePosition;
				
				bool result = false;

				Point clientCoords = this.PointToClient( pt );

				// If the center form has no region, for example because setting it failed in
				// CreateHandle, the test falls back to the client rectangle below.
				if ( this.IsCenterIndicator && null != this.Region )
				{
					// Use the actual region for the hit testing so that
					// the transparent areas are not hottracked.
					//
					using ( Region region = this.Region.Clone() )
					{
						// The 1x1 rectangle at the cursor is intersected with a clone, so the
						// form's own Region is never changed; the using block disposes only the
						// clone.
						Rectangle rect = new Rectangle( clientCoords, new Size(1,1 ) );

						region.Intersect( rect );
						result = !region.IsEmpty( this.Graphics );
					}
				}
				else
				{
					result = this.ClientRectangle.Contains( clientCoords );

					// If the mouse is within the indicator's client area and the
					// center indicator is also targeted, the center takes precedence.
					//
					if ( result && null != this.CenterIndicatorForm
						&& !this.CenterIndicatorForm.IsDisposed
						&& DockTarget.Floating != this.CenterIndicatorForm.DockTarget )
						result = false;
				}

				return result;
			}
		}

		#endregion IsBeneathCursor

		#region IsCenterIndicator

		internal bool IsCenterIndicator
		{
			get { return this.Position == DockingIndicatorPosition.Center; }
		}

		#endregion IsCenterIndicator

		#region IsFullyTrusted

		/// <summary>
		/// The trusted subclass overrides this to return true.
		/// </summary>
		internal virtual bool IsFullyTrusted
		{
			get { return false; }
		}

		#endregion //IsFullyTrusted

		#region Manager

		internal DockingIndicatorManager Manager
		{
			get { return this.manager; }
			set { this.manager = value; }
		}

		#endregion //Manager

		#region Position

		internal DockingIndicatorPosition Position
		{
			get { return this.position; }
		}

		#endregion

		#endregion

		#region Methods

		#region ProcessMouseMove

		/// <summary>
		/// This does nothing unless the target has changed since the last call, and unlike other
		/// members it needs Manager to be non-null.
		/// </summary>
		internal void ProcessMouseMove()
		{
			DockTarget currentDockTarget = this.DockTarget;

			if ( this.prevDockTarget != currentDockTarget )
			{
				this.prevDockTarget = currentDockTarget;

				// give the manager a chance to refresh the aca edges
				this.Manager.BeforeIndicatorFormPaint( );

				this.Invalidate();

				// If the user is using layered windows then they do not
				// get any notifications so we should ignore this processing.
				//
				if ( !this.Manager.DockManager.DragManager.UseLayeredWindows )
				{
					// Update paints at once, so OnPaint has already drawn the new hot-tracking
					// state when AfterIndicatorFormPaint is called.
					this.Update();
				}

				this.Manager.AfterIndicatorFormPaint( );
			}
		}

		#endregion ProcessMouseMove

		#region OnPaint

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);

			// The lines are drawn through the cached Graphics property rather than e.Graphics.
			if ( this.IsBeneathCursor )
				this.DrawHotTrackingLines();
		}

		#endregion OnPaint

		#region CreateHandle

		/// <summary>
		/// Invokes base method. Calculates the region if needed.
		/// </summary>
		protected override void CreateHandle()
		{
			// The base call has to come first so the handle exists. Only the center form gets a
			// shaped region.
			base.CreateHandle();

			if ( !this.IsCenterIndicator )
				return;

			// Don't recalculate the region when the handle is being recreated.
			//
			if ( this.RecreatingHandle )
				return;

			// The colour of the top-left pixel is passed to ImageRegion along with the bitmap and
			// MinimumSize.
			Bitmap displayImage = this.DisplayImage;

			// get the background color pixel - points are 0,0 to width-1,height-1
			Color colorBackground = displayImage.GetPixel( 0, 0 );

			ImageRegion imageRegion = new ImageRegion( displayImage, colorBackground, this.MinimumSize );			
			
			try
			{
				// The region is cloned so it stays valid after imageRegion is disposed in the
				// finally block; on SecurityException no region is set and hit testing falls back
				// to the client rectangle.
				this.Region = imageRegion.Region.Clone();
			}
			catch ( SecurityException )
			{
				// not requesting unmanaged code permission?
			}
			finally
			{
				imageRegion.Dispose();
			}
		}

		#endregion CreateHandle

		#region DisplayImage

		/// <summary>
		/// Loads a new Bitmap on each call from a resource named after Position, looked up relative
		/// to UltraDockManager's namespace. It returns null for an unmatched position, a missing
		/// resource or a load failure.
		/// </summary>
		private Bitmap DisplayImage
		{
			get
			{
				string displayImageName = null;

				switch ( this.Position )
				{
					case DockingIndicatorPosition.Bottom:
						displayImageName = "DockingIndicator_Bottom.bmp";
						break;
					case DockingIndicatorPosition.Center:
						displayImageName = "DockingIndicator_Center.bmp";
						break;
					case DockingIndicatorPosition.Left:
						displayImageName = "DockingIndicator_Left.bmp";
						break;
					case DockingIndicatorPosition.Right:
						displayImageName = "DockingIndicator_Right.bmp";
						break;
					case DockingIndicatorPosition.Top:
						displayImageName = "DockingIndicator_Top.bmp";
						break;
				}

				if ( displayImageName == null )
					return null;

				Bitmap displayImage	= null;
				Stream stream = null;
				try
				{
					stream = Assembly.GetAssembly( typeof(UltraDockManager) ).GetManifestResourceStream( typeof(UltraDockManager), displayImageName );

					if ( null != stream )
					{
						displayImage = Image.FromStream( stream, true ) as Bitmap;
					}
				}
				// There is no need to do anything other than use the
				// default region if loading the image fails.
				//
				catch (System.Exception)
				{
					// ignore and use default region
					displayImage = null;
				}

				return displayImage;
			}
		}


		#endregion DisplayImage

		#region DrawHotTrackingLines

		/// <summary>
		/// Nothing is drawn when the manager says this indicator cannot take part, or when there is
		/// no target to show.
		/// </summary>
		private void DrawHotTrackingLines()
		{
			if ( !this.IsHottrackingAllowed )
				return;

			Point[] linePoints = this.HottrackingPoints;

			if ( linePoints == null )
				return;

			// A four-point table from a side form is drawn as one connected line, while eight
			// points are drawn as pairs of endpoints: 0-1, 2-3, 4-5 and 6-7.
			if ( linePoints.Length == 4 )
			{
				this.Graphics.DrawLines( Pens.Blue, linePoints );
			}
			else if ( linePoints.Length == 8 )
			{
				for ( int i=0; i<linePoints.Length; i+=2)
				{
					this.Graphics.DrawLine( Pens.Blue, linePoints[i], linePoints[i+1] );
				}
			}
		}

		#endregion DrawHotTrackingLines

		#region Graphics

		private System.Drawing.Graphics Graphics
		{
			get
			{
				if ( null == this.graphics )
				{
					this.graphics = this.CreateGraphics( );
				}

				return this.graphics;
			}
		}

		#endregion Graphics

		#region HottrackingPoints

		/// <summary>
		/// The center form chooses a fixed table by DockTarget and gets null for Floating. A side
		/// form gets three edges of its client rectangle as a four-point path.
		/// </summary>
		private Point[] HottrackingPoints
		{
			get
			{
				if ( this.IsCenterIndicator )
				{
					switch ( this.DockTarget )
					{
						case DockTarget.Left:
							return this.POINTS_LEFT_CENTER_INDICATOR_HOTTRACKING;
						case DockTarget.Right:
							return this.POINTS_RIGHT_CENTER_INDICATOR_HOTTRACKING;
						case DockTarget.Top:
							return this.POINTS_TOP_CENTER_INDICATOR_HOTTRACKING;
						case DockTarget.Bottom:
							return this.POINTS_BOTTOM_CENTER_INDICATOR_HOTTRACKING;
						case DockTarget.TabbedOrMdiChildren:
							return this.POINTS_TABBED_CENTER_INDICATOR_HOTTRACKING;
						default:
							return null;
					}
				}
				else
				{
					Point[] result = new Point[4];

					Rectangle rect = this.ClientRectangle;
					Point point0 = rect.Location;
					// Width-1 and Height-1 keep the corners on the last visible pixel; for a 40x30
					// client area point3 is (39,29).
					Point point1 = new Point( rect.Width - 1, 0 );
					Point point2 = new Point( 0, rect.Height - 1 );
					Point point3 = new Point( rect.Width - 1, rect.Height - 1);

					switch ( this.Position )
					{
						// The path runs down the left edge, along the bottom and up the right,
						// leaving the top open. The other cases leave open the right edge (Left),
						// the left edge (Right) or the bottom edge (Top).
						case DockingIndicatorPosition.Bottom:
							result[0] = point0;
							result[1] = point2;
							result[2] = point3;
							result[3] = point1;
							break;
						case DockingIndicatorPosition.Left:
							result[0] = point1;
							result[1] = point0;
							result[2] = point2;
							result[3] = point3;
							break;
						case DockingIndicatorPosition.Right:
							result[0] = point0;
							result[1] = point1;
							result[2] = point3;
							result[3] = point2;
							break;
						case DockingIndicatorPosition.Top:
							result[0] = point2;
							result[1] = point0;
							result[2] = point1;
							result[3] = point3;
							break;
						default:
							result = null;
							break;
					}

					return result;
				}
			}
		}

		#endregion HottrackingPoints

		#region IsHottrackingAllowed

		private bool IsHottrackingAllowed
		{
			get
			{
				// With no manager, hot-tracking is always allowed.
				return this.Manager == null || this.Manager.CanIndicatorParticipate( this );
			}
		}

		#endregion IsHottrackingAllowed

		#region Owner

		Control IOwnedForm.Owner
		{
			get
			{
				// The owner is the dock manager's host control, or null when there is no manager.
				if ( this.Manager != null )
					return this.Manager.DockManager.HostControl;

				return null;
			}
		}

		#endregion Owner

		#endregion Methods
	}
}
