#region Using directives

using System;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Annotations;

#endregion Using directives
namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Hierarchical3DAppearance Class

	/// <summary>
	/// <p class="body">The <b>Hierarchical3DAppearance</b> class is an abstract class that defines the characteristics of a hierarchical 3D chart view.</p> 
	/// </summary>
	/// <seealso cref="Infragistics.UltraChart.Resources.Appearance.Pyramid3DAppearance"/> 
	/// <seealso cref="Infragistics.UltraChart.Resources.Appearance.Cone3DAppearance"/> 
	public abstract class Hierarchical3DAppearance : ChartTypeAppearance, IOthersCategory
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Hierarchical3DAppearance"/> class without an associated chart component.
		/// </summary>
		protected Hierarchical3DAppearance()
			: this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Hierarchical3DAppearance"/> class with an associated chart component.
		/// </summary>
		/// <param name="chartComponent">The chart component to associate with the new instance.</param>
		protected Hierarchical3DAppearance(IChartComponent chartComponent)
			: base(chartComponent)
		{
			// Labels is created once here and has no setter, so ResetLabels and SetComponent
			// always work on this same instance.
			_Labels = new HierarchicalChart3DLabelsAppearance(chartComponent);
		}

		#endregion Constructors
            
		#region Sort

		/// <summary>
		/// The base default is Descending; Cone3DAppearance and Pyramid3DAppearance override Sort
		/// and keep their own Ascending default and field.
		/// </summary>
		private const SortStyle DEFAULT_SORTSTYLE = SortStyle.Descending;
		private SortStyle _Sort = DEFAULT_SORTSTYLE;

		/// <summary>
		/// Returns or sets how the Hierarchical data is to be rearranged for display.
		/// </summary>
		[LocalizedDescription("SR_20062_25")]
		[DefaultValue(DEFAULT_SORTSTYLE)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public virtual SortStyle Sort 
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
		protected virtual bool ShouldSerializeSort()
		{
			return Sort != DEFAULT_SORTSTYLE;
		}

		/// <summary>
		/// Resets the Sort property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetSort()
		{
			Sort = DEFAULT_SORTSTYLE;
		}

		#endregion Sort

		#region Axis

		private const HierarchicalChartAxis DEFAULT_AXIS = HierarchicalChartAxis.HeightAndRadius;
		private HierarchicalChartAxis _Axis = DEFAULT_AXIS;

		/// <summary>
		/// Returns or sets how a Hierarchical element is dimensioned.
		/// </summary>
		[LocalizedDescription("SR_20062_26")]
		[DefaultValue(DEFAULT_AXIS)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public virtual HierarchicalChartAxis Axis 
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
		protected virtual bool ShouldSerializeAxis()
		{
			return Axis != DEFAULT_AXIS;
		}

		/// <summary>
		/// Resets the Axis property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetAxis()
		{
			Axis = DEFAULT_AXIS;
		}

		#endregion Axis
            
		#region Spacing

		/// <summary>
		/// Spacing runs from 0 to 1 inclusive, checked in the setter; 0 means no gap between
		/// slices.
		/// </summary>
		private const double DEFAULT_SPACING = 0.0;
		private double _Spacing = DEFAULT_SPACING;

		/// <summary>
		/// Returns or sets the amount of spacing to put between slices when drawing a Hierarchical.
		/// </summary>
		/// <remarks>
		/// <p class="note">The value of this property must be a value between zero and one, inclusive.</p>
		/// </remarks>
		[LocalizedDescription("SR_20062_30")]
		[DefaultValue(DEFAULT_SPACING)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public virtual double Spacing 
		{
			get
			{
				return this._Spacing;
				}
			set
			{
				 // Checked before the assignment, so a value outside 0 to 1 leaves the current
				 // Spacing unchanged.
				 ValidatePropertyDouble("Spacing", value, 0.0, 1.0 );
				this._Spacing = value;
				this.UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Indicates whether Spacing should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSpacing()
		{
			return Spacing != DEFAULT_SPACING;
		}

		/// <summary>
		/// Resets the Spacing property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetSpacing()
		{
			Spacing = DEFAULT_SPACING;
		}

		#endregion Spacing

		#region OthersCategoryPercent

		private const double DEFAULT_OTHERSCATEGORYPERCENT = 3.0;

		/// <summary>
		/// Gets or sets the highest percent of items to combine into the Others category.
		/// </summary>
		[LocalizedDescription("SR_20062_31")]
		[NotifyParentProperty(true)] 
		[DefaultValue(DEFAULT_OTHERSCATEGORYPERCENT)]
		public virtual double OthersCategoryPercent
		{
			get
			{
				return this._OthersCategoryPercent;
			}

			set
			{
				// Percent is given on a 0 to 100 scale, not 0 to 1; with the default of 3, items
				// at or below 3 percent are meant to be combined into Others.
				ValidatePropertyDouble("OthersCategoryPercent", value, 0.0, 100.0 );
				this._OthersCategoryPercent = value;
				this.UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Must stay equal to DEFAULT_OTHERSCATEGORYPERCENT, or a new instance would serialize this
		/// property as if it had been changed.
		/// </summary>
		private double _OthersCategoryPercent = 3.0;

		/// <summary>
		/// Indicates whether OthersCategoryPercent should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeOthersCategoryPercent()
		{
			return OthersCategoryPercent != DEFAULT_OTHERSCATEGORYPERCENT;
		}

		/// <summary>
		/// Resets the OthersCategoryPercent property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetOthersCategoryPercent()
		{
			OthersCategoryPercent = DEFAULT_OTHERSCATEGORYPERCENT;
		}

		#endregion OthersCategoryPercent

		#region OthersCategoryText

		private const string DEFAULT_OTHERSCATEGORYTEXT = "Others";

		/// <summary>
		/// Gets or sets the name of the Others category.
		/// </summary>
		[LocalizedDescription("SR_20062_32")]
		[NotifyParentProperty(true)] 
		[DefaultValue("Others")]
		public virtual string OthersCategoryText
		{
			get { return _OthersCategoryText; }
			set { _OthersCategoryText = value; UpdateAll( false, true ); }
		}
		/// <summary>
		/// Initialized with the same literal as DEFAULT_OTHERSCATEGORYTEXT and the DefaultValue
		/// attribute; all three must agree.
		/// </summary>
		private string _OthersCategoryText = "Others";

		/// <summary>
		/// Indicates whether OthersCategoryText should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeOthersCategoryText()
		{
			return OthersCategoryText != DEFAULT_OTHERSCATEGORYTEXT;
		}

		/// <summary>
		/// Resets the OthersCategoryText property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetOthersCategoryText()
		{
			OthersCategoryText = DEFAULT_OTHERSCATEGORYTEXT;
		}

		#endregion OthersCategoryText
            
		#region Labels

		/// <summary>
		/// Gets or sets an object which controls the appearance and behavior of data value labels displayed for a hierarchical chart.
		/// </summary>
		/// <seealso cref="HierarchicalChart3DLabelsAppearance"/>
		[NotifyParentProperty(true)] 
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual HierarchicalChart3DLabelsAppearance Labels
		{
			get { return _Labels; }
		}
		private HierarchicalChart3DLabelsAppearance _Labels;

		/// <summary>
		/// Indicates whether HierarchicalChart3DLabels should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLabels()
		{
			return Labels.ShouldSerialize();
		}

		/// <summary>
		/// Resets the HierarchicalChart3DLabels property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetLabels()
		{
			Labels.Reset();
		}

		#endregion Labels

		#region SetComponent

		/// <summary>
		/// Associates the <see cref="ChartAppearance"/> with the specified chart component.
		/// </summary>
		/// <param name="chartComponent">The chart component with which the <see cref="ChartAppearance"/> is associated.</param>
		/// <remarks>
		/// <P CLASS="body">Use this method to associate the <see cref="ChartAppearance"/> with a different chart component. Usually this method is called once by the chart component itself when the <see cref="ChartAppearance"/> is added to the chart component's collection.</P>
		/// </remarks>
		public override void SetComponent( IChartComponent chartComponent )
		{
			base.SetComponent( chartComponent );

			// The base component is set first, then passed on to Labels so that it is linked to
			// the same chart.
			Labels.SetComponent( chartComponent );
		}

		#endregion SetComponent

		#region ShouldSerialize / Reset

		/// <summary>
		/// Indicates whether any properties should be serialized.
		/// </summary>
		public override bool ShouldSerialize()
		{
			// Includes the nested Labels state, so label changes alone cause the appearance to be
			// persisted.
			return this.ShouldSerializeAxis() || this.ShouldSerializeLabels() || this.ShouldSerializeOthersCategoryPercent() || this.ShouldSerializeOthersCategoryText() || this.ShouldSerializeSort() || this.ShouldSerializeSpacing();
		}

		/// <summary>
		/// Resets all properties to their default value.
		/// </summary>
		public virtual void Reset()
		{
			// Each reset goes through a virtual member, so subclasses that override Sort or Axis
			// reset to their own defaults.
			this.ResetAxis();
			this.ResetLabels();
			this.ResetOthersCategoryPercent();
			this.ResetOthersCategoryText();
			this.ResetSort();
			this.ResetSpacing();
		}

		#endregion ShouldSerialize / Reset
	}

	#endregion Hierarchical3DAppearance Class
}
