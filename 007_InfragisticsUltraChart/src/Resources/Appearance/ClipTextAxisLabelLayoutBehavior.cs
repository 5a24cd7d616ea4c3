namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Util;
	using Infragistics.UltraChart.Shared.Styles;
	using System.Drawing;

	#endregion //Using directives

	/// <summary>
	/// A behavior that when applied will remove any characters that do not fit if the labels are too large.
	/// </summary>
	public class ClipTextAxisLabelLayoutBehavior : AxisLabelLayoutBehavior
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of ClipTextAxisLabelLayoutBehavior.
		/// </summary>
		/// <param name="chartComponent"></param>
		public ClipTextAxisLabelLayoutBehavior( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>
		/// Creates a new instance of ClipTextAxisLabelLayoutBehavior.
		/// </summary>
		public ClipTextAxisLabelLayoutBehavior( )
			: this( null )
		{
		}

		#endregion //Constructor	

		#region Properties

		#region Trimming

		private StringTrimming _Trimming = StringTrimming.Character;

		/// <summary>
		/// Specifies the type of trimming that should be used for the labels if a label's size exceeds the alloted size.
		/// </summary>
		[LocalizedDescription("SR_20062_10")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( StringTrimming.Character )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual StringTrimming Trimming
		{
			get
			{
				return this._Trimming;
			}
			set
			{
				this._Trimming = value;
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeTrimming()
		{
			return this.Trimming != StringTrimming.Character;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetTrimming()
		{
			this.Trimming = StringTrimming.Character;
		}

		#endregion //Trimming	
	
		#region ClipText

		private bool _ClipText = true;

		/// <summary>
		/// Used to disable clipping all together. If set to false the text will be forcibly drawn leading to intersecitions over series.
		/// </summary>
		[LocalizedDescription("SR_20062_23")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual bool ClipText
		{
			get
			{
				return this._ClipText;
			}
			set
			{
				this._ClipText = value;

				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeClipText()
		{
			return this._ClipText != true;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetClipText()
		{
			this.ClipText = true;
		}

		#endregion //ClipText

		#region HideText

		private bool _HideText = true;

		/// <summary>
		/// If the label can't be drawn fully without collsion, this indicates if the text should be dropped completely.
		/// </summary>
		[LocalizedDescription("SR_20062_24")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual bool HideText
		{
			get
			{
				return this._HideText;
			}
			set
			{
				this._HideText = value;

				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeHideText()
		{
			return this._HideText != true;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetHideText()
		{
			this.HideText = true;
		}

		#endregion //HideText	
    
		#endregion //Properties

		#region Apply

		/// <summary>
		/// Applies the clipping and trimming settings to the labels and optionally hides text that does not fit.
		/// </summary>
		/// <param name="bounds"></param>
		/// <param name="axis"></param>
		/// <param name="axisApp"></param>
		/// <param name="labels"></param>
		/// <param name="boundsUsed"></param>
		/// <returns></returns>
        public override bool Apply(Rectangle bounds, IAdvanceAxis axis, AxisAppearance axisApp, AxisLabelInfoCollection labels, out Rectangle boundsUsed )
		{
			// Labels without a text primitive are skipped; the method always returns true and
			// reports the full bounds as used.
			foreach ( AxisLabelInfo labelInfo in labels )
			{
				if ( labelInfo.TextPrimitive != null )
				{
					// The style is cloned before it is changed, so that labels which share one
					// style object do not pick up each other's settings.
					labelInfo.TextPrimitive.labelStyle = labelInfo.TextPrimitive.labelStyle.Clone( );

					labelInfo.TextPrimitive.labelStyle.ClipText = this.ClipText;

					labelInfo.TextPrimitive.labelStyle.Trimming = this.Trimming;

					if ( this.HideText )
					{

						// Only the measured height is compared. The text is cleared when one line
						// will not fit across the label's thickness, and that thickness is the
						// width when the text is rotated vertically.
						SizeF labelTextSizeF = Platform.GetStringSizePixels( labelInfo.TextPrimitive.GetTextString( ), labelInfo.TextPrimitive.labelStyle.Font );

						// Custom and any other orientations are not checked, so their text is
						// never hidden here.
						switch ( labelInfo.TextPrimitive.labelStyle.Orientation )
						{
							case TextOrientation.Horizontal:
							{
								// The height is floored before the comparison, so a text height of
								// 12.9 still fits a 12 px box.
								if ( (int)Math.Floor( labelTextSizeF.Height ) > labelInfo.TextPrimitive.bounds.Height )
								{
									labelInfo.TextPrimitive.SetTextString( "" );
								}
							}
							break;

							case TextOrientation.VerticalLeftFacing:
							case TextOrientation.VerticalRightFacing:
							{
								if ( (int)Math.Floor( labelTextSizeF.Height ) > labelInfo.TextPrimitive.bounds.Width )
								{
									labelInfo.TextPrimitive.SetTextString( "" );
								}
							}
							break;

						} 
					}
				}
			}

			boundsUsed = bounds;

			return true;
		}
	
		#endregion //Apply	

		#region ToString

		/// <summary>
		/// Returns a string describing what this behavior does.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "ClipText Behavior";
		}

		#endregion //ToString

		#region OnClone

		/// <summary>
		/// Creates a copy of this behavior.
		/// </summary>
		/// <returns></returns>
		protected override AxisLabelLayoutBehavior OnClone()
		{
			return this.Clone();
		}

		#endregion//OnClone

		#region Clone

		/// <summary>
		/// Creates a copy of this behavior.
		/// </summary>
		/// <returns></returns>
		public virtual ClipTextAxisLabelLayoutBehavior Clone()
		{
			ClipTextAxisLabelLayoutBehavior newBehavior = new ClipTextAxisLabelLayoutBehavior( this.ChartComponent );

			newBehavior.Enabled = this.Enabled;

			newBehavior.EnableRollback = this.EnableRollback;

			newBehavior.UseOnlyToPreventCollisions = this.UseOnlyToPreventCollisions;

			newBehavior.Trimming = this.Trimming;

			newBehavior.ClipText = this.ClipText;

			newBehavior.HideText = this.HideText;

			return newBehavior;
		}

		#endregion //Clone
	}
}
