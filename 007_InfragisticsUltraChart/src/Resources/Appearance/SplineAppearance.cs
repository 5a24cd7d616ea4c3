using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for SplineAppearance
	/// </summary>
	public class SplineAppearance : AppearanceHelper
	{
		/// <summary>
		/// The default thickness is 3 pixels; ShouldSerializeThickness and ResetThickness use the
		/// same value.
		/// </summary>
		private int lineThickness = 3;
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;
		private float splineTension = 0.3f;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SplineAppearance()
            : this(null)
		{						  
		}

		/// <summary>
		/// Constructor for SplineAppearance
		/// </summary>
		/// <param name="chartComponent"></param>
		public SplineAppearance(IChartComponent chartComponent)
		{			
			// This constructor sets only the component and gives no parent, so
			// UpdateParentProperty has no owner to notify.
			this.component = chartComponent;	
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="property">the property name</param>
		/// <param name="parent">the parent appearance</param>
		internal SplineAppearance( ChartAppearance parent, string property )
			: base( parent, property )
		{
		}

		#region Properties

		#region Thickness
		/// <summary>Gets or sets a value used to determine the density of the accocioated lines. The value signifies the number of pixels.</summary>
		[LocalizedDescription("SR_0")]
		[NotifyParentPropertyAttribute( true )]	
		public int Thickness
		{
			get
			{
				return this.lineThickness;
			}
			set
			{
				// Throws for values outside 0 to 100, leaving the old value in place.
				this.ValidatePropertyInt ("Thickness", value, 0, 100);
				this.lineThickness = value;
				// Both the chart and the owning appearance are told about the change.
				this.UpdateAll(true, true);
				this.UpdateParentProperty();
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeThickness( )
		{
			return this.lineThickness != 3;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetThickness( )
		{
			Thickness = 3;
		}		
		#endregion

		#region DrawStyle
		/// <summary>Gets or sets a value indicating the appearance of the accociated lines.</summary>
		[LocalizedDescription("SR_3")]
		[NotifyParentPropertyAttribute( true )]
		public LineDrawStyle DrawStyle
		{
			get
			{
				return this.drawStyle;
			}
			set
			{
				this.drawStyle = value;
				this.UpdateAll(true, true);
				this.UpdateParentProperty();
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDrawStyle( )
		{
			return this.drawStyle != LineDrawStyle.Solid;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetDrawStyle( )
		{
			DrawStyle = LineDrawStyle.Solid;
		}	 

        #endregion

        #region SplineTension
        
		/// <summary>Gets or sets a value used to determine the Faction "bend" to the line.</summary>
		[LocalizedDescription("SR_213")]
		[NotifyParentPropertyAttribute( true )]
		public float SplineTension
		{
			get
			{
				return this.splineTension;
			}
			set
			{
				// Accepts 0 to 0.5 inclusive; anything outside throws before the field changes.
				this.ValidatePropertyDouble("SplineTension", value, 0.0f, 0.5f);
				this.splineTension = value;
				this.UpdateAll(true, true);
				this.UpdateParentProperty();
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSplineTension( )
		{
			return this.splineTension != 0.3f;
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetSplineTension( )
		{
			// Writes the field directly, so unlike the other resets in this class, no redraw is
			// triggered.
			this.splineTension = 0.3f;
		}

		#endregion
		#endregion

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public bool ShouldSerialize( )
		{
			return this.ShouldSerializeDrawStyle( )
				|| this.ShouldSerializeThickness( )
				|| this.ShouldSerializeSplineTension( );
		}
	}
}
