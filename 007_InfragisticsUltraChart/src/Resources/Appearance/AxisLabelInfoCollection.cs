#region Using directives

using System;
using System.Drawing;

using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Collection of AxisLabelInfo objects
	/// </summary>
	public class AxisLabelInfoCollection : ChartCollectionBase
	{
		#region Private members

		/// <summary>
		/// Indicates whether the labels are use in a chart series
		/// </summary>
		private bool _ForSeries = false;

		/// <summary>
		/// Width of the widest label (valid only after labels are calculated)
		/// </summary>
		private int _Widest  = -1;

		/// <summary>
		/// Height of the widest label (valid only after labels are calculated)
		/// </summary>
		private int _Tallest = -1;

		#endregion // Private members
	
		#region Constructor
		/// <summary>
		/// A null component is accepted, and the parameterless constructor passes one.
		/// </summary>
		public AxisLabelInfoCollection( IChartComponent chartComponent )
			: base( chartComponent )
		{
		}

		public AxisLabelInfoCollection( )
			: this( null )
		{
		}

		

		#endregion //Constructor

		#region ForSeries

		/// <summary>
		/// Indicates whether the labels are use in a chart series
		/// </summary>
		public virtual bool ForSeries
		{
			get
			{
				return this._ForSeries;
			}
		}

		internal void SetForSeries( bool value )
		{
			this._ForSeries = value;
		}

		#endregion // ForSeries

		#region Add

		/// <summary>
		/// Adds another appearance object to the collection.
		/// </summary>
		/// <param name="item">New appearance object</param>
		/// <returns></returns>
		public int Add( AxisLabelInfo item )
		{
			return this.AddItem( item );
		}
		#endregion Add

		#region Item

		/// <summary>
		/// Returns the label info at a specific index.
		/// </summary>
		public AxisLabelInfo this[int index] 
		{
			get 
			{
				return this.GetItem( index ) as AxisLabelInfo;
			}
			set 
			{
				this.SetItem( index, value );
			}
		}

		#endregion Item

		#pragma warning disable 1591 
		#region FindTextOverflow
		// returns whether or not there is an overflow
		public virtual bool FindTextOverflow( )
		{
			for ( int i = 0; i < this.Count; i++ ) 
			{
				if (this[i] != null && this[i].TextPrimitive != null)
				{// check if the bounds of the text fit in the axis
					if(!this[i].TextPrimitive.TextFitsInsideBounds())
						return true;
				}
			}

			return false;
		}
		#endregion // FindTextOverflow
		#pragma warning restore 1591 
		
		#region FindCollisions
		//This function iterates through primitives text to find collisions.  It should not be neccesary to check all labels v.s. all other labels.
		//Instead checks below and above, and skips self check (can't return an intersection with itself)
		public virtual bool FindCollisions( )
		{
			// The checked cast throws if the count is negative. Bounds are filled lazily, and
			// Rectangle.Empty means "not measured yet".
			Rectangle[] bounds = new Rectangle[checked( (uint)this.Count )];
			
			for ( int outerLoopCounter = 0; outerLoopCounter < this.Count; outerLoopCounter++ ) 
			{				
				
				if (this[outerLoopCounter] != null && this[outerLoopCounter].TextPrimitive != null)
				{
					for (int innerLoopCounter = Math.Min(this.Count, (outerLoopCounter + 2)),
					localCounter = outerLoopCounter + 1; localCounter < innerLoopCounter; localCounter++ )
						{            
							if ( this[localCounter] != null && this[localCounter].TextPrimitive != null )
							{							
								if (bounds[outerLoopCounter] == Rectangle.Empty)
									bounds[outerLoopCounter] = this[outerLoopCounter].TextPrimitive.GetStringBounds();
							
								if (bounds[localCounter] == Rectangle.Empty)
									bounds[localCounter] = this[localCounter].TextPrimitive.GetStringBounds();
							
								// compare the bounds
								if ( bounds[outerLoopCounter].IntersectsWith( bounds[localCounter] ) )
								{							
									return true;
								}
							}
						}
				}									
			}

			return false;
		}
		#endregion //FindCollisions

		#region GetMaxLabelSize

		/// <summary>
		/// Returns an object indicating the size of the largest label.
		/// </summary>
		/// <returns></returns>
		public virtual SizeF GetMaxLabelSize() 
		{
			// If no item has text, the result is (float.MinValue, float.MinValue). Callers must
			// handle that case.
			float width = float.MinValue, 
				height = float.MinValue;
			SizeF size;

			// The loop assumes every item is non-null and will fail on a null entry.
			foreach ( AxisLabelInfo info in this )
			{
				if ( info.TextPrimitive != null )
				{
					size		= Platform.GetLabelSizePixels( info.TextPrimitive.GetTextString(), info.TextPrimitive.labelStyle ); 
					width		= Math.Max(width,  size.Width);
					height		= Math.Max(height, size.Height);
				}
			}
			
			return new SizeF( width, height );
		}

		#endregion // GetMaxLabelSize

		#region Offset

		/// <summary>
		/// Offsets all the labels by the specified amount
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public virtual void Offset( int x, int y ) 
		{
			foreach ( AxisLabelInfo info in this )
			{
				if ( info.TextPrimitive != null )
				{
					// offset the text primitive
					info.TextPrimitive.bounds.Offset( x, y );
				}
			}
		}

		#endregion // Offset



		/// <summary>
		/// Restores style and bounds from a copy taken earlier, such as one made with Clone. The
		/// old version must hold at least Count items in the same order, and this collection's
		/// items must have text wherever the old ones do.
		/// </summary>
		internal void RollbackTo( AxisLabelInfoCollection oldVersion )
		{
			for ( int i = 0; i < this.Count; i++ )
			{
				if ( oldVersion[ i ].TextPrimitive != null )
				{
					oldVersion[ i ].TextPrimitive.CopyStyleAndBoundsTo( this[ i ].TextPrimitive );
				}
			}
		}

		#pragma warning disable 1591 
		#region Widest
		/// <summary>
		/// This is an internal property that is only useful after calling GetMaxLabelSize.
		/// </summary>
		internal int Widest 
		{
			get 
			{
				return this._Widest;
			}
			set 
			{
				this._Widest = value;
			}
		}
		#endregion // Widest
		#pragma warning restore 1591 

		#pragma warning disable 1591 
		#region Tallest
		/// <summary>
		/// This is an internal property that is only useful after calling GetMaxLabelSize.
		/// </summary>
		internal int Tallest 
		{
			get 
			{
				return this._Tallest;
			}
			set 
			{
				this._Tallest = value;
			}
		}
		#endregion // Tallest
		#pragma warning restore 1591 
	}
}
