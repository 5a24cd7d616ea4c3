using System;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Appearance associated with the funnel chart that is instantiated on the ultrachart control
	/// </summary>
	public class FunnelChartAppearance : HierarchicalChartAppearance
	{
		#region Constructor(s)/Destructor(s)

		/// <summary>
		/// default constructor
		/// </summary>
		public FunnelChartAppearance() : this(null)
		{
		}

		/// <summary>
		/// constructor bound to a chart component
		/// </summary>
		/// <param name="chartComponent">instance of the chart component</param>
		public FunnelChartAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}
		#endregion //Constructor(s)/Destructor(s)


		#region Private Instance Members

		/// <summary>
		/// Defaults 0.1 and 1 must stay in step with the DefaultValue attributes and the
		/// ShouldSerialize and Reset methods for each radius.
		/// </summary>
		private double _RadiusMin = 0.1;
		private double _RadiusMax = 1d;
		#endregion //Private Instance Members


		#region Properties(s /Indexer)
		#region RadiusMin
		/// <summary>
		/// RadiusMin - the minimum size of the funnel chart
		/// </summary>
		[DefaultValue(0.1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), NotifyParentProperty(true), LocalizedDescription("SR_20062_27"), PersistenceMode(PersistenceMode.Attribute)]
		public virtual double RadiusMin
		{
			get
			{ 
				return _RadiusMin; 
			}
			set
			{
				// Values outside 0 to 1 are rejected before the field is touched, so a failed set
				// leaves the old value in place. Nothing here keeps RadiusMin at or below
				// RadiusMax; 0.8 and 0.3 are both accepted.
				ValidatePropertyDouble("RadiusMin", value, 0d, 1d);
				_RadiusMin = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeRadiusMin()
		{
			// Exact double comparison: only a value that is exactly 0.1 counts as default, so
			// 0.1000001 is persisted.
			return (this.RadiusMin != 0.1);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetRadiusMin()
		{
			this.RadiusMin = 0.1;
		}
		#endregion //RadiusMin

		#region RadiusMax
		/// <summary>
		/// RadiusMax - the maximum size of the funnel chart
		/// </summary>
		[DefaultValue(1d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), NotifyParentProperty(true), LocalizedDescription("SR_20062_28"), PersistenceMode(PersistenceMode.Attribute)]
		public virtual double RadiusMax
		{
			get
			{ 
				return _RadiusMax; 
			}
			set
			{
				// Same 0 to 1 range as RadiusMin, checked before storing.
				ValidatePropertyDouble("RadiusMax", value, 0d, 1d);
				_RadiusMax = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeRadiusMax()
		{
			// Exact comparison against 1; any other value, including 0, is persisted.
			return (this.RadiusMax != 1d);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetRadiusMax()
		{
			this.RadiusMax = 1d;
		}
		#endregion //RadiusMax
		#endregion //Properties(s /Indexer)


		#region Methods
		/// <summary>
		/// determines if the state of the object deviates from the default to permit accurate declarative structuring
		/// </summary>
		/// <returns>true, if data differs from the default, else false</returns>
		public override bool ShouldSerialize()
		{
			// Includes the base settings, so the funnel is written out if either the shared
			// settings or a radius differs from its default.
			return (base.ShouldSerialize() ||
					this.ShouldSerializeRadiusMax() || this.ShouldSerializeRadiusMin());
		}


		/// <summary>
		/// resets all properties to their default
		/// </summary>
		public override void Reset()
		{
			// Base settings are reset first, then both radii; each reset goes through a setter and
			// triggers its own refresh.
			base.Reset();
			this.ResetRadiusMax();
			this.ResetRadiusMin();
		}
		#endregion //Methods
	}
}
