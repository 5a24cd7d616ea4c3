// Stand-in for Infragistics.Win.UltraControlBase (vendor base library, not in the tree): only the members this tree calls.
// The base of the vendor's controls; here a plain Windows Forms control with double-buffered painting.
using System.Windows.Forms;

namespace Infragistics.Win
{
	public abstract class UltraControlBase : Control
	{
		protected UltraControlBase()
		{
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true );
		}

		/// <summary>Whether the control draws with the system theme.</summary>
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>The root element that draws the control and takes its mouse input (null: the control paints itself).</summary>
		protected virtual ControlUIElementBase ControlUIElement { get { return null; } }

		protected override void OnPaint( PaintEventArgs e )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null )
				element.Draw( e.Graphics, e.ClipRectangle, true, AlphaBlendMode.Optimized );
			base.OnPaint( e );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null )
				element.ProcessMouseDown( e );
			base.OnMouseDown( e );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null )
				element.ProcessMouseMove( e );
			base.OnMouseMove( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null )
				element.ProcessMouseUp( e );
			base.OnMouseUp( e );
		}
	}
}
