using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for ScrollScaleAppearance.
	/// </summary>
	public partial class ScrollScaleAppearance : AppearanceHelper, ICloneable
	{
        /// <summary>
        /// Width, height and visibility each have a named default so the DefaultValue attributes,
        /// ShouldSerialize and Reset methods use one value.
        /// </summary>
        const int   WIDTH_DEFAULT = 15;
        const int   HEIGHT_DEFAULT = 10;
        const bool  VISIBLE_DEFAULT = false;
		
		private int		sbWidth			= WIDTH_DEFAULT;
		private int		sbHeight		= HEIGHT_DEFAULT;
		private bool	sbVisible		= VISIBLE_DEFAULT;
		/// <summary>
		/// 0 is the start of the scroll range and 1 shows the whole grid, so these starting values
		/// mean no scrolling.
		/// </summary>
		private double	_Scroll			= 0.0;
		private double	_Scale			= 1.0;

		public ScrollScaleAppearance()
		{
		}

		public ScrollScaleAppearance( ChartAppearance parent, string property )
			: base( parent, property )
		{}

		/// <summary> Width from 0 to maximum width.  Set 0 for default width</summary>
		[LocalizedDescription( "SR_241" ), DefaultValue( WIDTH_DEFAULT ), NotifyParentPropertyAttribute( true )]
		public int Width
		{
			get
			{
				return this.sbWidth;
			}
			set
			{
				// No range check here; any int, including 0 or negative values, is stored.
				this.sbWidth = value;	
				UpdateParentProperty( );
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeWidth( )
		{
			return this.Width != WIDTH_DEFAULT;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public virtual void ResetWidth( )
		{
			this.Width = WIDTH_DEFAULT;
		}

		/// <summary> Height from 0 to maximum height.  Set 0 for default height</summary>
		[LocalizedDescription( "SR_242" ), DefaultValue( HEIGHT_DEFAULT ), NotifyParentPropertyAttribute( true )]
		public int Height
		{
			get
			{
				return this.sbHeight;
			}
			set
			{
				this.sbHeight = value;
				UpdateParentProperty( );
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeHeight( )
		{
			return this.Height != HEIGHT_DEFAULT;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public virtual void ResetHeight( )
		{
			this.Height = HEIGHT_DEFAULT;
		}

		/// <summary> Show the scroll scale over the grid</summary>
		[LocalizedDescription( "SR_243" ), DefaultValue(VISIBLE_DEFAULT), NotifyParentPropertyAttribute( true )]
		public bool Visible
		{
			get
			{
				return this.sbVisible;
			}
			set
			{
				this.sbVisible = value;
				UpdateParentProperty( );
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public virtual void ResetVisible( )
		{
			this.Visible = VISIBLE_DEFAULT;
		}

		/// <summary> The percentage (from 0 to 1) of the maximum scroll to scroll.  
		/// For a horizontal scroll bar the left of the position is scrolled.  
		/// For a vertical scroll bar the top of the position is scrolled.  
		/// This is only available at run-time without the use of the designers.</summary>
		[LocalizedDescription( "SR_262" )]
		public virtual double Scroll
		{
			get
			{
				return this._Scroll;
			}
			set
			{
				// Throws for values outside 0 to 1 before the field changes.
				this.ValidatePropertyDouble( "Scroll", value, 0.0, 1.0 );
				this._Scroll = value;
				this.UpdateParentProperty( );
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeScroll( )
		{
			// Only values above 0 are persisted; 0 is the default.
			return this._Scroll > 0.0;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected void ResetScroll( )
		{
			this.Scroll = 0.0;
		}

		/// <summary> The percentage (from 0 to 1) of the grid which the scroll bars<br/>
		/// will scroll over.  If set to 1 all the data will be visible.  If set<br/>
		/// to 0.5 half of the data will be visible.
		/// </summary>
		[LocalizedDescription( "SR_263" )]
		public virtual double Scale
		{
			get
			{
				return this._Scale;
			}
			set
			{	
				// Throws for values outside 0 to 1. For example, 0.5 shows half the data and 1
				// shows all of it.
				this.ValidatePropertyDouble( "Scale", value, 0.0, 1.0 );
				this._Scale = value;
				this.UpdateParentProperty( );
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeScale( )
		{
			// Only values below 1 are persisted; 1 is the default.
			return this._Scale < 1;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected void ResetScale( )
		{
			this.Scale = 1.0;
		}

		#region IClonable Interface

		object ICloneable.Clone( )
		{
			return this.Clone( );
		}
		
		/// <summary>Makes a copy of the scroll scale appearance object</summary>
		/// <returns>A scroll scale appearance object with the same properties as itself</returns>
		/// <remarks>Additional Information
		/// <p class="body">This method returns a scroll scale appearance object<br/>
		/// with properites equal to its own.  The cloned object will have the same<br/>
		/// parent object as itself.</p>
		/// </remarks>
		public ScrollScaleAppearance Clone( )
		{
			ScrollScaleAppearance scroll = new ScrollScaleAppearance( this.parentAppearance, this.appearanceProperty );
			// The new object gets the same parent and component, so both the clone and the
			// original report to the same owner.
			scroll.component = this.component;
			scroll.Height = this.Height;
			scroll.Scale = this.Scale;
			scroll.Scroll = this.Scroll;
			scroll.Visible = this.Visible;
			scroll.Width = this.Width;
			return scroll;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public virtual bool ShouldSerialize( )
		{
			// ShouldSerializeVisible is not declared in this file.
			return  this.ShouldSerializeScale( ) ||
					this.ShouldSerializeScroll( ) ||
					this.ShouldSerializeWidth( ) ||
					this.ShouldSerializeHeight( ) ||
					this.ShouldSerializeVisible( );
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public virtual void Reset( )
		{
			this.ResetScale( );
			this.ResetScroll( );
			this.ResetWidth( );
			this.ResetHeight( );
			this.ResetVisible( );
		}

		#endregion
	}
}
