namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core;
	using System.Drawing;
	using Infragistics.UltraChart.Core.Util;

	#endregion //Using directives

	/// <summary>
	/// A behavior that when applied will either scale down or up the font, until it can fit all the labels wihtout collisions or until it reaches a minimum/maximum threshold.
	/// </summary>
	public class FontScalingAxisLabelLayoutBehavior : AxisLabelLayoutBehavior
	{
		#region Constants

		/// <summary>
		/// A maximum of -1 is the default value of MaximumSize. How it is interpreted is left to
		/// the code that uses it.
		/// </summary>
		internal const float MINIMUM_SIZE_DEFAULT = 7f;
		internal const float MAXIMUM_SIZE_DEFAULT = -1f;

		#endregion //Constants	

		#region ToString

		/// <summary>
		/// Returns a string describing what this behavior does.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "Font Scaling Behavior";
		}
	
		#endregion //ToString	

		private bool _SameFontForAllLabels = true;

		private float _MinimumSize = MINIMUM_SIZE_DEFAULT;

		private float _MaximumSize = MAXIMUM_SIZE_DEFAULT;

		/// <summary>
		/// The sizes are assigned to the fields directly, which skips the Invalidate call that the
		/// setters would make.
		/// </summary>
		private FontScalingAxisLabelLayoutBehavior( float minimumSize, float maximumSize, IChartComponent chartComponent )
			: base( chartComponent )
		{
			this._MinimumSize = minimumSize;

			this._MaximumSize = maximumSize;

		}

		#region Constructor

		/// <summary>
		/// Creates a new instance of FontScalingAxisLabelLayoutBehavior.
		/// </summary>
		/// <param name="minimumSize"></param>
		/// <param name="maximumSize"></param>
		public FontScalingAxisLabelLayoutBehavior( float minimumSize, float maximumSize )
			: this( minimumSize, maximumSize, null )
		{
		}

		/// <summary>
		/// Creates a new instance of FontScalingAxisLabelLayoutBehavior.
		/// </summary>
		/// <param name="chartComponent"></param>
		public FontScalingAxisLabelLayoutBehavior( IChartComponent chartComponent )
			: this( MINIMUM_SIZE_DEFAULT, MAXIMUM_SIZE_DEFAULT, chartComponent )
		{
		}

		/// <summary>
		/// Creates a new instance of FontScalingAxisLabelLayoutBehavior.
		/// </summary>
		public FontScalingAxisLabelLayoutBehavior()
			: this( MINIMUM_SIZE_DEFAULT, MAXIMUM_SIZE_DEFAULT, null )
		{
		}

		#endregion //Constructor	

		#region SameFontForAllLabels

		/// <summary>
		/// Indicates if all the labels should be the same font size.
		/// </summary>
		[LocalizedDescription("SR_20062_12")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual bool SameFontForAllLabels
		{
			get
			{
				return this._SameFontForAllLabels;
			}
			set
			{
				this._SameFontForAllLabels = value;

				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeSameFontForAllLabels()
		{
			return this.SameFontForAllLabels != true;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetSameFontForAllLabels()
		{
			this.SameFontForAllLabels = true;
		}

		#endregion //SameFontForAllLabels

		#region MinimumSize

		/// <summary>
		/// The minimum size of the font.
		/// </summary>
		[LocalizedDescription("SR_20062_13")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( MINIMUM_SIZE_DEFAULT )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual float MinimumSize
		{
			get
			{
				return this._MinimumSize;
			}
			set
			{
				this._MinimumSize = value;

				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeMinimumSize()
		{
			return this.MinimumSize != MINIMUM_SIZE_DEFAULT;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetMinimumSize()
		{
			this.MinimumSize = MINIMUM_SIZE_DEFAULT;
		}

		#endregion //MinimumSize

		#region MaximumSize

		/// <summary>
		/// The maximum size of the font.
		/// </summary>
		[LocalizedDescription("SR_20062_14")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( MAXIMUM_SIZE_DEFAULT )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual float MaximumSize
		{
			get
			{
				return this._MaximumSize;
			}
			set
			{
				this._MaximumSize = value;

				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeMaximumSize()
		{
			return this.MaximumSize != MAXIMUM_SIZE_DEFAULT;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetMaximumSize()
		{
			this.MaximumSize = MAXIMUM_SIZE_DEFAULT;
		}

		#endregion //MaximumSize		
   
		#region GetLargestLabel

		private Size GetLargestLabel( AxisLabelInfoCollection labels )
		{
			// The values start at int.MinValue, so an empty collection returns a Size with both
			// dimensions at int.MinValue. Every label needs a non-null TextPrimitive.
			int width = int.MinValue;
			int height = int.MinValue;

			foreach ( AxisLabelInfo labelInfo in labels )
			{
				Rectangle actualBounds = labelInfo.TextPrimitive.GetActualBounds();

				width = Math.Max( actualBounds.Width, width );
				height = Math.Max( actualBounds.Height, height );
			}

			return new Size( width, height );

		}
	
		#endregion //GetLargestLabel	
    
		#region OnClone

		/// <summary>
		/// Creates a copy of this FontScalingAxisLabelLayoutBehavior.
		/// </summary>
		/// <returns></returns>
		protected override AxisLabelLayoutBehavior OnClone()
		{
			return this.Clone( );
		}

		#endregion //OnClone

		#region Clone

		/// <summary>
		/// Creates a copy of this FontScalingAxisLabelLayoutBehavior.
		/// </summary>
		/// <returns></returns>
		protected virtual FontScalingAxisLabelLayoutBehavior Clone()
		{
			// The copy is built with the default sizes, which the property copies below then
			// overwrite.
			FontScalingAxisLabelLayoutBehavior newBehavior = new FontScalingAxisLabelLayoutBehavior( this.ChartComponent );

			newBehavior.Enabled = this.Enabled;

			newBehavior.EnableRollback = this.EnableRollback;

			newBehavior.UseOnlyToPreventCollisions = this.UseOnlyToPreventCollisions;

			newBehavior.MaximumSize = this.MaximumSize;

			newBehavior.MinimumSize = this.MinimumSize;

			newBehavior.SameFontForAllLabels = this.SameFontForAllLabels;

			return newBehavior;
		}
	
		#endregion //Clone	
	}
}
