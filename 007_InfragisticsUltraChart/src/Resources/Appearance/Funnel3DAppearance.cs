/*
 * Holds the funnel settings of a 3D hierarchical chart on top of Hierarchical3DAppearance: two
 * radii, each limited to 0 to 1, and a Flat switch. Every setter stores its value and then calls
 * UpdateAll(false, true). The ShouldSerialize and Reset pairs let a designer persist only values
 * that differ from their defaults, or restore those defaults. ShouldSerialize and Reset consult
 * the base class first, then this class's three properties.
 */
using System;
using System.ComponentModel;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Resources;
using System.Runtime.CompilerServices;
using System.Web.UI;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class Funnel3DAppearance : Hierarchical3DAppearance
	{
		#region Fields
		
		    /// <summary>
		    /// The defaults 0.1 and 0.5 must match the DefaultValue attributes and the
		    /// ShouldSerialize and Reset methods below, or a value restored by a reset would still
		    /// be written out as changed.
		    /// </summary>
		    double _RadiusMin = 0.1;
		    double _RadiusMax = 0.5;
        /// <summary>
        /// Backing field for the Flat property.
        /// </summary>
        bool pyramid = false;

		#endregion

		#region Constructors
		public Funnel3DAppearance() : base()
		{
		}

		public Funnel3DAppearance( IChartComponent chartComponent )  : base(chartComponent)
		{
            
		}

		#endregion

		#region Properties

		[	LocalizedDescription("SR_20062_27"),
		DefaultValue(0.1),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.Attribute)]
		public virtual double RadiusMin
		{
			get
			{
				return _RadiusMin;
			}
			set
			{
				// Each radius is checked only against the 0 to 1 range and not against the other
				// radius, so a RadiusMin above RadiusMax is accepted here.
				ValidatePropertyDouble("RadiusMin", value, 0, 1);
				_RadiusMin = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeRadiusMin() { return RadiusMin != 0.1; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetRadiusMin() { RadiusMin = 0.1; }

		[	LocalizedDescription("SR_20062_28"),
		DefaultValue(0.5),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.Attribute)]
		public virtual double RadiusMax
		{
			get
			{
				return _RadiusMax;
			}
			set
			{
                ValidatePropertyDouble("RadiusMax", value, 0, 1);
				_RadiusMax = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeRadiusMax() { return RadiusMax != 0.5; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetRadiusMax() { RadiusMax = 0.5; }

		[	LocalizedDescription("SR_20062_29"),
		DefaultValue(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.Attribute)]
		public virtual bool Flat
		{
			get
			{
				return pyramid;
			}
			set
			{
				pyramid = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetFlat() { Flat = false; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override bool ShouldSerialize() 
		{ 
			return base.ShouldSerialize() 
				|| ShouldSerializeRadiusMax() 
				|| ShouldSerializeFlat() 
				|| ShouldSerializeRadiusMin()
				; 
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void Reset() 
		{ 
			// Each reset below goes through its property setter, so UpdateAll runs once per
			// property after the base values are restored.
			base.Reset();

			ResetRadiusMax();
			ResetFlat();
			ResetRadiusMin();
		}

		#endregion
	}
}
