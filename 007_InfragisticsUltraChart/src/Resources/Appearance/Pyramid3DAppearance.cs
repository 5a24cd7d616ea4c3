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
	#region Pyramid3DAppearance Class

	/// <summary>
	/// This appearance class references properties used to visually portray data using horizontal, circular cylinders drawn along the Z-Axis. Using concentric circles, the largest one being farthest from the Z Axis and closest to the screen. Typically, these types of charts are used to accurately represent proportions of relative values.
	/// </summary>
	/// <seealso cref="ChartType.Pyramid3D"/>
	public class Pyramid3DAppearance : Hierarchical3DAppearance
	{
		#region Initialization

		/// <summary>
		/// Initializes a new instance of the <see cref="Pyramid3DAppearance"/> class without an associated chart component.
		/// </summary>
		public Pyramid3DAppearance()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Pyramid3DAppearance"/> class with an associated chart component.
		/// </summary>
		/// <param name="chartComponent">The chart component to associate with the new instance.</param>
		public Pyramid3DAppearance( IChartComponent chartComponent ) 
			: base( chartComponent )
		{
		}

		#endregion Initialization

		#region Sort

		/// <summary>
		/// Pyramid3D also defaults to Ascending, overriding the base Descending default for both
		/// serialization and reset.
		/// </summary>
		private const SortStyle DEFAULT_SORTSTYLE = SortStyle.Ascending;
		/// <summary>
		/// A separate field from the base _Sort; only the virtual Sort property links the two.
		/// </summary>
		private SortStyle _Sort = DEFAULT_SORTSTYLE;

		/// <summary>
		/// Returns or sets how the pyramid data is to be rearranged for display.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Sort</b> property lets you control the order in which the data points are rendered.</p>
		/// <p class="note">Note: This property is of type <see cref="SortStyle"/>.</p>
		/// </remarks>
		[LocalizedDescription("SR_20062_25")]
		[DefaultValue( DEFAULT_SORTSTYLE )]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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
			// Ascending is treated as the default here, so a pyramid saved with Descending writes
			// the Sort attribute.
			return Sort != DEFAULT_SORTSTYLE;
		}

		/// <summary>
		/// Resets the Sort property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void ResetSort()
		{
			this.Sort = DEFAULT_SORTSTYLE;
		}

		#endregion Sort
            
		#region Axis

		/// <summary>
		/// Same default as Cone3D: HeightWithSlopeConstant instead of the base HeightAndRadius.
		/// </summary>
		private const HierarchicalChartAxis DEFAULT_AXIS = HierarchicalChartAxis.HeightWithSlopeConstant;
		private HierarchicalChartAxis _Axis = DEFAULT_AXIS;

		/// <summary>
		/// Returns or sets how a Pyramid element is dimensioned.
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
			// Compares against the Pyramid default, so HeightAndRadius is written out for pyramids
			// even though it is the base default.
			return Axis != DEFAULT_AXIS;
		}

		/// <summary>
		/// Resets the Axis property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void ResetAxis()
		{
			Axis = DEFAULT_AXIS;
		}

		#endregion Axis
	}

	#endregion Pyramid3DAppearance Class
}
