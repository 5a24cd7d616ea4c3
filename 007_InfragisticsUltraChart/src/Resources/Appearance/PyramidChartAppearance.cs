using System;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Appearance associated with the pyramid chart that is instantiated on the ultrachart control
	/// </summary>
	public class PyramidChartAppearance : HierarchicalChartAppearance
	{
		#region Constructor(s)/Destructor(s)

		/// <summary>
		/// default constructor
		/// </summary>
		public PyramidChartAppearance() : this(null)
		{
		}

		/// <summary>
		/// constructor bound to a chart component
		/// </summary>
		/// <param name="chartComponent">instance of the chart component</param>
		public PyramidChartAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}
		#endregion //Constructor(s)/Destructor(s)


		#region Private Instance Members

		/// <summary>
		/// Default must match the DefaultValue attribute, ShouldSerializeAxis and ResetAxis;
		/// changing one without the others makes the designer persist or drop the wrong value.
		/// </summary>
		private HierarchicalChartAxis _Axis = HierarchicalChartAxis.HeightWithSlopeConstant;
		/// <summary>
		/// Ascending is the default; keep it in step with the DefaultValue attribute,
		/// ShouldSerializeSort and ResetSort.
		/// </summary>
		private SortStyle _Sort = SortStyle.Ascending;
		#endregion //Private Instance Members


		#region Properties(s /Indexer)
		#region Axis
		/// <summary>
		/// Axis - specifies the depth values axis options for pyramids
		/// </summary>
		[DefaultValue(HierarchicalChartAxis.HeightWithSlopeConstant), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), NotifyParentProperty(true), LocalizedDescription("SR_20062_26"), PersistenceMode(PersistenceMode.Attribute)]
		public override HierarchicalChartAxis Axis
		{
			get
			{
				return _Axis;
			}
			set
			{
				_Axis = value;
				// Every change triggers a refresh through UpdateAll, even when the new value
				// equals the old one.
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeAxis()
		{
			// Only a non-default axis is written out, so markup stays free of settings left at
			// HeightWithSlopeConstant.
			return (this.Axis != HierarchicalChartAxis.HeightWithSlopeConstant);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void ResetAxis()
		{
			this.Axis = HierarchicalChartAxis.HeightWithSlopeConstant;
		}
		#endregion //Axis

		#region Sort
		/// <summary>
		/// Sort - specifies the sort order of the pyramid slices
		/// </summary>
		[DefaultValue(SortStyle.Ascending), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), NotifyParentProperty(true), LocalizedDescription("SR_20062_25"), PersistenceMode(PersistenceMode.Attribute)]
		public override SortStyle Sort
		{
			get
			{
				return _Sort;
			}
			set
			{
				_Sort = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeSort()
		{
			// Only a sort other than Ascending is persisted.
			return (this.Sort != SortStyle.Ascending);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void ResetSort()
		{
			// Goes through the setter so a reset also refreshes the chart.
			this.Sort = SortStyle.Ascending;
		}
		#endregion //Sort
		#endregion //Properties(s /Indexer)
	}
}
