#region Using directives

using System;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared;

#endregion Using directives
namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Cone3DAppearance Class

	/// <summary>
	/// The Cone3DAppearance object represents the appearance and behavior of a hierarchical 3D chart which is drawn as a set of 
	/// concentric, elliptical, vertical cylinders with the smallest diameter nearest the X axis and the largest one farthest from the X axis.
	/// </summary>
	/// <seealso cref="ChartType.Cone3D"/> 
	/// <seealso cref="Pyramid3DAppearance"/> 
	public class Cone3DAppearance : Hierarchical3DAppearance
	{
		#region Initialization
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Cone3DAppearance"/> class without an associated chart component.
		/// </summary>
		public Cone3DAppearance()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Cone3DAppearance"/> class with an associated chart component.
		/// </summary>
		/// <param name="chartComponent">The chart component to associate with the new instance.</param>
		public Cone3DAppearance( IChartComponent chartComponent ) 
			: base( chartComponent )
		{
		}
		#endregion Initialization

		#region Sort

		/// <summary>
		/// Hides the base constant, so Cone3D sorts Ascending by default while the base class uses
		/// Descending.
		/// </summary>
		private const SortStyle DEFAULT_SORTSTYLE = SortStyle.Ascending;
		/// <summary>
		/// This field stands apart from the base _Sort; base code that reads Sort gets this value
		/// only through the virtual property.
		/// </summary>
		private SortStyle _Sort = DEFAULT_SORTSTYLE;

		/// <summary>
		/// Returns or sets how the Cone data is to be rearranged for display.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Sort</b> propery lets you control the order in which the data points are rendered.</p>
		/// <p class="note">Note: This property is of type <see cref="SortStyle"/>.</p>
		/// </remarks>
		[LocalizedDescription("SR_20062_25")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(DEFAULT_SORTSTYLE)]
		public override SortStyle Sort 
		{
			get
			{
				return this._Sort;
				}
			set
			{
				this._Sort = value;
				this.UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Indicates whether Sort should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeSort()
		{
			// Compares against the Cone default, so Ascending is not written out for cones even
			// though it differs from the base default.
			return Sort != DEFAULT_SORTSTYLE;
		}

		/// <summary>
		/// Resets the Sort property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void ResetSort()
		{
			Sort = DEFAULT_SORTSTYLE;
		}

		#endregion Sort
            
		#region Axis

		/// <summary>
		/// Cone3D defaults to HeightWithSlopeConstant instead of the base HeightAndRadius; the
		/// DefaultValue attribute and this constant must agree.
		/// </summary>
		private const HierarchicalChartAxis DEFAULT_AXIS = HierarchicalChartAxis.HeightWithSlopeConstant;
		private HierarchicalChartAxis _Axis = DEFAULT_AXIS;

		/// <summary>
		/// Returns or sets how a Cone element is dimensioned.
		/// </summary>
		[LocalizedDescription("SR_20062_26")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(DEFAULT_AXIS)]
		public override HierarchicalChartAxis Axis 
		{
			get
			{
				return this._Axis;
				}
			set
			{
				this._Axis = value;
				this.UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Indicates whether Axis should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeAxis()
		{
			return Axis != DEFAULT_AXIS;
		}

		/// <summary>
		/// Resets the Axis property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void ResetAxis()
		{
			// Goes through the overridden setter, so the reset value lands in this class's field
			// and not the base field.
			this.Axis = DEFAULT_AXIS;
		}

		#endregion Axis
	}

	#endregion Cone3DAppearance Class
}
