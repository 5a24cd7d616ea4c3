/*
 * Shared settings base for hierarchical charts: sort order, axis mode, spacing,
 * OthersCategoryPercent and OthersCategoryText, a labels sub-object and a collection of chart
 * texts. Scalar properties follow the setter, ShouldSerializeX and ResetX pattern, with every
 * setter calling UpdateAll(false, true). The two sub-objects are created in the constructor and
 * exposed read-only. Their serialization and reset are handed to the sub-objects themselves, and
 * SetComponent pushes a new chart component down to both after the base class takes it.
 */
using System;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core;
using System.Runtime.CompilerServices;
using System.Web.UI;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public abstract class HierarchicalChartAppearance : ChartTypeAppearance, IOthersCategory
	{
		#region Constants and Statics

		/// <summary>
		/// Default for OthersCategoryText, shared by its attribute, its ShouldSerialize test and
		/// its reset.
		/// </summary>
		private const string OTHERSCATEGORYTEXT_DEFAULT = "Others";

		#endregion
		#region Fields

		/// <summary>
		/// Created once in the constructor and never replaced, so Labels always returns the same
		/// object; ResetLabels resets its contents instead.
		/// </summary>
		private HierarchicalChartLabelsAppearance _Labels;
		/// <summary>
		/// Unlike _Labels, this field is replaced with a fresh collection by ResetChartText, so
		/// callers holding the old collection keep the old contents.
		/// </summary>
		private ChartTextCollection _ChartText;
		
		#endregion Fields
		#region Constructors
		/// <summary>
		/// Passing null builds the sub-objects without a component; SetComponent attaches one
		/// later.
		/// </summary>
		protected HierarchicalChartAppearance() : this(null) {}
		
		protected HierarchicalChartAppearance( IChartComponent chartComponent )  : base( chartComponent )
		{
			this._Labels					= new HierarchicalChartLabelsAppearance( chartComponent );
			// The collection is built here with this appearance object as its argument, as
			// ResetChartText below does, so added texts take this appearance's component.
			this._ChartText					= new ChartTextCollection( this );
		}
		#endregion
		#region Properties

		/// <summary>
		/// Descending is the default sort, and any other SortStyle value is persisted.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue( Infragistics.UltraChart.Shared.Styles.SortStyle.Descending ),
		LocalizedDescription("SR_20062_25"),
		PersistenceMode(PersistenceMode.Attribute),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),]
		public virtual SortStyle Sort
		{
			get
			{
				return _Sort;
			}
			set
			{
				_Sort = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeSort() { return Sort != Infragistics.UltraChart.Shared.Styles.SortStyle.Descending; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetSort() { Sort = Infragistics.UltraChart.Shared.Styles.SortStyle.Descending; }


		[NotifyParentProperty(true),
		DefaultValue( Infragistics.UltraChart.Shared.Styles.HierarchicalChartAxis.HeightAndRadius ),
		LocalizedDescription("SR_20062_26"),
		PersistenceMode(PersistenceMode.Attribute),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),]
		public virtual HierarchicalChartAxis Axis
		{
			get
			{
				return _Axis;
			}
			set
			{
				_Axis = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeAxis() { return Axis != Infragistics.UltraChart.Shared.Styles.HierarchicalChartAxis.HeightAndRadius; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetAxis() { Axis = Infragistics.UltraChart.Shared.Styles.HierarchicalChartAxis.HeightAndRadius; }


		[NotifyParentProperty(true),
		DefaultValue( 0.0 ),
		LocalizedDescription("SR_20062_30"),
		PersistenceMode(PersistenceMode.Attribute),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),]
		public virtual double Spacing
		{
			get
			{
				return _Spacing;
			}
			set
			{
				// Accepted range is 0 to 1, the same bounds the funnel radii use.
				ValidatePropertyDouble("Spacing", value, 0, 1);
				_Spacing = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSpacing() { return Spacing != 0; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetSpacing() { Spacing = 0; }

        [NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual HierarchicalChartLabelsAppearance Labels
        {
            get
            {
                return _Labels;
            }
        }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLabels() { return Labels.ShouldSerialize(); }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetLabels() { Labels.Reset(); }


		[NotifyParentProperty(true),
		DefaultValue( 3.0 ),
		LocalizedDescription("SR_20062_31")]
		public virtual double OthersCategoryPercent
		{
			get
			{
				return _OthersCategoryPercent;
			}
			set
			{
				// Range is 0 to 100; the default 3.0 is repeated in the attribute, the
				// ShouldSerialize test and the reset.
				ValidatePropertyDouble("OthersCategoryPercent", value, 0, 100 );
				_OthersCategoryPercent = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeOthersCategoryPercent() { return OthersCategoryPercent != 3.0; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetOthersCategoryPercent() { OthersCategoryPercent = 3.0; }


		[NotifyParentProperty(true),
		DefaultValue( OTHERSCATEGORYTEXT_DEFAULT ),
		LocalizedDescription("SR_20062_32")]
		public virtual string OthersCategoryText
		{
			get
			{
				return _OthersCategoryText;
			}
			set
			{
				_OthersCategoryText = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeOthersCategoryText() { return OthersCategoryText != OTHERSCATEGORYTEXT_DEFAULT; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetOthersCategoryText() { OthersCategoryText = OTHERSCATEGORYTEXT_DEFAULT; }

        [PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        LocalizedDescription("SR_20062_41")]
        public virtual ChartTextCollection ChartText
        {
            get
            {
                return _ChartText;
            }
        }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeChartText() { return ChartText != null && ChartText.Count > 0; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetChartText() { this._ChartText = new ChartTextCollection(this); }
		
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override bool ShouldSerialize() 
		{ 
			return 
				ShouldSerializeAxis() 
				|| ShouldSerializeChartText()
				|| ShouldSerializeLabels()
				|| ShouldSerializeOthersCategoryPercent()
				|| ShouldSerializeOthersCategoryText()
				|| ShouldSerializeSort()
				|| ShouldSerializeSpacing()
				; 
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void Reset() 
		{ 
			ResetAxis();
			ResetChartText();
			ResetLabels();
			ResetOthersCategoryPercent();
			ResetOthersCategoryText();
			ResetSort();
			ResetSpacing();
		}

		public override void SetComponent(IChartComponent chartComponent)
		{
			// The base call comes first, then the two sub-objects are re-pointed; without this,
			// Labels would keep the component it was built with, null in the parameterless case,
			// and ChartText would not get this one.
			base.SetComponent( chartComponent );
			ChartText.ChartComponent = chartComponent;	
			Labels.SetComponent( chartComponent );
		}

		#endregion Properties
		#region Fields Continued
		
		/// <summary>
		/// These initial values match the defaults used by the ShouldSerialize and Reset methods,
		/// so a new object and a reset one agree.
		/// </summary>
		private Infragistics.UltraChart.Shared.Styles.SortStyle _Sort = Infragistics.UltraChart.Shared.Styles.SortStyle.Descending;
		private Infragistics.UltraChart.Shared.Styles.HierarchicalChartAxis _Axis = Infragistics.UltraChart.Shared.Styles.HierarchicalChartAxis.HeightAndRadius;
		private double _Spacing = 0.0;
		private double _OthersCategoryPercent = 3.0;
		private string _OthersCategoryText = OTHERSCATEGORYTEXT_DEFAULT;
		
		#endregion Fields Continued
	}
}
