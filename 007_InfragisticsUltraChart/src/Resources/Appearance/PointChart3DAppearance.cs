using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Contains all associated <see cref="PointChart3DAppearance"/> that define the formatting of a <see cref="PointChart3DAppearance"/> Chart Type's bounding shape
	/// </summary>
	public class PointChart3DAppearance :ChartTypeAppearance
	{		
		#region Constructors 
		/// <summary>
		/// Constructs a <see cref="PointChart3DAppearance"/> object.
		/// </summary>
		public PointChart3DAppearance() : this(null) 
		{
		}

		/// <summary>
		/// Constructs a <see cref="PointChart3DAppearance"/> object.
		/// </summary>
		/// <param name="component">Refrence to the <see cref="IChartComponent"/> this appearance is part of</param>
		public PointChart3DAppearance(IChartComponent component) : base(component) 
		{
			
		}
		#endregion //Constructors

		#region Icon
		/// <summary>
		/// Sphere is the default. ShouldSerializeIcon and ResetIcon compare against and restore
		/// this same value, so all three must change together.
		/// </summary>
		private SymbolIcon3D icon =SymbolIcon3D.Sphere;
		/// <summary>
		/// Gets or sets the symbol used to represent each point attached to this Appearance.
		/// </summary>
		[LocalizedDescription("SR_127")]
		[NotifyParentProperty(true)]
		public SymbolIcon3D Icon
		{
			get
			{
				return this.icon;
			}
			set
			{
				this.icon = value;

				// Setting the icon does not validate the value. Any SymbolIcon3D is stored as
				// given, and then UpdateAll(false, true) passes the change on.
				this.UpdateAll(false, true);
			}
		}


		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIcon() { return ( this.icon != SymbolIcon3D.Sphere ); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetIcon() { this.Icon = SymbolIcon3D.Sphere; }

		#endregion // Icon


		#region IconSize
		/// <summary>
		/// Auto is the default. ShouldSerializeIconSize and ResetIconSize both rely on this value
		/// matching.
		/// </summary>
		private SymbolIconSize iconSize= SymbolIconSize.Auto;
		/// <summary>
		/// <p>Gets or Sets the size of the symbol used to indicate the points in this chart.</p>
		/// <p class="body">This is only valid for Point, LineWithMarkers, FloatLineWithMarkers and ScatterLineWithMarkers, and Scatter charts.</p>
		/// <p class="note"><b>Note: </b>Only enumerated icons Auto, ExtraSmall, Small, Medium, Large, and ExtraLarge are valid for this property.  You use the appearance's 
		/// Icon property to set an enumerated icon.</p>
		/// </summary>
		[LocalizedDescription("SR_128")]
		[NotifyParentProperty(true)]
		public SymbolIconSize IconSize
		{
			get
			{
				return this.iconSize;
			}
			set
			{
				this.iconSize = value;

				this.UpdateAll(false, true);
			}
		}


		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIconSize() { return !(this.iconSize == SymbolIconSize.Auto); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetIconSize() { this.IconSize = SymbolIconSize.Auto; }
		#endregion // IconSize



		#region ShouldSerialize/Reset methods

		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// The appearance is persisted if either the icon or its size differs from its default.
			// If both are at their defaults, nothing is written.
			return ( this.ShouldSerializeIcon() || this.ShouldSerializeIconSize() );
		}

		/// <summary>
		/// Resets all properties to their default values
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			// Each reset goes through its property setter, so each one raises its own UpdateAll
			// call.
			this.ResetIcon();
			this.ResetIconSize();
		}
		#endregion // ShouldSerialize/Reset methods

	}

}
