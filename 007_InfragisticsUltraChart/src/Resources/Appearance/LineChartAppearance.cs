#region Using directives

using System;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;
	using System.Web.UI;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources.Editor;


	/// <summary>
	/// <p class="body">
	/// The LineChartAppearance is used for how to draw Scatter Charts and Line Charts. 
	/// </p>
	/// </summary>
	public partial class LineChartAppearance : ChartTypeAppearance
	{
		#region Constructors

		public LineChartAppearance():this(null)
		{
		}

		public LineChartAppearance(IChartComponent component) : base(component)
		{
			// The text collection holds a back reference to this appearance; ResetChartText sets
			// it again whenever it swaps in a new collection.
			this.chartTextAppearance.cApp = this;
			this._LineAppearances = new LineAppearanceCollection( component );
			this._EmptyStyles = new EmptyAppearanceCollection( component );
		}
		#endregion

		
		#region LineAppearance Members

		#region Thickness Property
		/// <summary>
		/// <p class="body">
		/// Property: Thickness.
		/// </p>
		/// Description: Thickness for the lines that connect between data points, applies
		///              to automatic collection colors as well.
		/// </summary>
		[ NotifyParentProperty( true ) ]
        [LocalizedDescription("SR_0")]
		public int Thickness
		{
			get
			{
				return lineThickness;
			}
			set
			{
				// Values outside 0 to 100 are rejected before storing, so a bad value leaves the
				// old thickness in place.
				this.ValidatePropertyInt("Thickness", value, 0, 100);
				lineThickness = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeThickness()
		{
			// The chart-wide default is 3, unlike the per-series LineAppearance default of 1;
			// reset and serialize must use the same value.
			return (lineThickness != 3);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetThickness()
		{
			Thickness = 3;
		}
		private int lineThickness = 3;

		#endregion //Thickness


		#region Start/End Style Properties

		/// <summary>
		/// <p class="body">
		/// Property: StartStyle
		/// </p>
		/// Description: Anchor Style of the beginning point of a series
		/// </summary>
		[ NotifyParentProperty( true ) ]
        [LocalizedDescription("SR_1")]
		public Infragistics.UltraChart.Shared.Styles.LineCapStyle StartStyle
		{
			get
			{
				return startStyle;
			}
			set
			{
				startStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStartStyle()
		{			
			return (startStyle != Infragistics.UltraChart.Shared.Styles.LineCapStyle.DiamondAnchor);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStartStyle()
		{
			StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.DiamondAnchor;
		}

		private Infragistics.UltraChart.Shared.Styles.LineCapStyle startStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.DiamondAnchor;


		/// <summary>
		/// <p class="body">
		/// Property: EndStyle
		/// </p>
		/// Description: Anchor Style of the ending point for the series
		/// </summary>
		[ NotifyParentProperty( true ) ]
        [LocalizedDescription("SR_2")]
		public  Infragistics.UltraChart.Shared.Styles.LineCapStyle EndStyle
		{
			get
			{
				return endStyle;
			}
			set
			{
				endStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEndStyle()
		{
			return (endStyle != Infragistics.UltraChart.Shared.Styles.LineCapStyle.DiamondAnchor);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEndStyle()
		{
			EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.DiamondAnchor;
		}

		private Infragistics.UltraChart.Shared.Styles.LineCapStyle endStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.DiamondAnchor;

		#endregion //Start/End Style Properties
		

		#region DrawStyle Property
		/// <summary>
		/// <p class="body">
		/// Property: DrawStyle
		/// </p>
		/// Description: Apperance of a Line - e.g. can look like a dashed line, dotted line, etc.
		/// </summary>
		[ NotifyParentProperty( true ) ]
        [LocalizedDescription("SR_3")]
		public Infragistics.UltraChart.Shared.Styles.LineDrawStyle DrawStyle
		{
			get
			{
				return drawStyle;
			}
			set
			{
				drawStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDrawStyle()
		{
			return (drawStyle != Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDrawStyle()
		{
			DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
		}

		private Infragistics.UltraChart.Shared.Styles.LineDrawStyle drawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
		#endregion //DrawStyle


		#region MidPointAnchors Property

		/// <summary>
		/// <p class="body">
		/// Property: MidPointAnchors
		/// </p>
		/// Description: True indicates they are to be displayed.
		/// </summary>
		[ NotifyParentProperty( true ) ]
        [LocalizedDescription("SR_4")]
		public bool MidPointAnchors
		{
			get
			{
				return midPointAnchors;
			}
			set
			{
				midPointAnchors = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMidPointAnchors()
		{
			// Midpoint anchors are on by default, so only turning them off is persisted.
			bool defValue = true;
			return ( midPointAnchors != defValue);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMidPointAnchors()
		{
			MidPointAnchors = true;
		}

		private bool midPointAnchors = true;

		#endregion //MidPointAnchors
		
		#region HighLightLines Property

		/// <summary>
		/// <p class="body">
		/// Property: HighLightLines
		/// </p>
		/// Description: True indicates they are to be displayed.
		/// </summary>
		[ NotifyParentProperty( true ) ]
        [LocalizedDescription("SR_4")]
		public bool HighLightLines
		{
			get
			{
				return highLightLines;
			}
			set
			{
				highLightLines = value;
				UpdateAll(false, true);
			}
		}


        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetHighLightLines()
        {
            // HighLightLines has a reset but no ShouldSerialize in this partial, though
            // ShouldSerialize below calls ShouldSerializeHighLightLines.
            HighLightLines=false ;
        }

		private bool highLightLines = false;

		#endregion //HighLightLines

		#region NullHandling Property

		/// <summary>
		/// <p class="body">
		/// Property: NullHandling
		/// </p>
		/// Description: Determines how Null Values are handled when encountered.
		/// </summary>
		[ NotifyParentProperty( true ) ]
        [LocalizedDescription("SR_212")]       
	    public NullHandling NullHandling
		{
			get
			{
				return nullHandling;
			}
			set
			{
				nullHandling = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNullHandling()
		{
			NullHandling defValue = NullHandling.Zero;
			return ( nullHandling != defValue);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNullHandling()
		{
			// This reset writes the field directly, so, unlike the other resets, it raises no
			// UpdateAll.
			nullHandling = NullHandling.Zero;
		}

		private NullHandling nullHandling = NullHandling.Zero;

		#endregion //NullHandling

		
		#region ChartText

		/// <summary>
		/// <p class="body">
		/// Property: ChartText
		/// </p>
		/// Description: Gets a collection of ChartText appearance objects.
		/// </summary>
		[ NotifyParentProperty( true ) ]
		[ PersistenceMode(PersistenceMode.InnerProperty) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [LocalizedDescription("SR_283")]
		public ChartTextCollection ChartText
		{
			get
			{
				return chartTextAppearance;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartText()
		{
			// Any text item at all marks the collection for serialization, even if every item
			// keeps its defaults.
			if (chartTextAppearance.Count > 0)
			{
				return true;
			}
			return false;
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetChartText()
		{
			// A new collection replaces the old one, so references held to the old ChartText no
			// longer reach this chart.
			this.chartTextAppearance = new ChartTextCollection();
			this.chartTextAppearance.cApp = this;			
			UpdateAll(false, true);
            
		}
		private ChartTextCollection chartTextAppearance = new ChartTextCollection();

		#endregion //ChartText

		#endregion //LineAppearance Members

		#region ShouldSerialize
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// The chart-type appearance is persisted when any single member differs from its
			// default.
			return ( this.ShouldSerializeLineAppearances() ||
				this.ShouldSerializeEmptyStyles() ||
				this.ShouldSerializeTreatDateTimeAsString( ) ||
				this.ShouldSerializeDrawStyle() ||
				this.ShouldSerializeEndStyle() ||
				this.ShouldSerializeMidPointAnchors() ||
				this.ShouldSerializeStartStyle() ||
				this.ShouldSerializeThickness() ||
				this.ShouldSerializeNullHandling() ||
				ShouldSerializeHighLightLines() || 
				this.ShouldSerializeChartText() ); 
		}


		#endregion //ShouldSerialize

		
		#region TreatDateTimeAsString Property

		[ DefaultValue(true) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ NotifyParentProperty( true ) ]
        [ PersistenceMode( PersistenceMode.Attribute ) ]
		[ CompositeChartBrowsable(false) ]
		public virtual bool TreatDateTimeAsString
		{
			get
			{
				return this._TreatDateTimeAsString;
			}
			set
			{
				this._TreatDateTimeAsString = value;
                
                // At design time the demo data is rebuilt because this flag changes how date
                // values in it are treated.
                if (this.component != null && this.component.IsDesignMode())
                {
                    this.component.ResetDemoData();
                }

				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTreatDateTimeAsString()
		{
		    this.TreatDateTimeAsString = true;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTreatDateTimeAsString()
		{
		    // Default is true, so only false is written out.
		    return !this.TreatDateTimeAsString;
		}

		private bool _TreatDateTimeAsString = true;

		#endregion //TreatDateTimeAsString
		

		#region SetComponent Method Override
		
		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );

            // Both collections follow the new component so items added to them later are attached
            // to the same chart.
            this.LineAppearances.SetComponent(component);
            this.EmptyStyles.SetComponent(component);

            // Demo data is rebuilt only in design mode and only when the component really changes.
            if (null != component && component.IsDesignMode() &&
                component != this.ChartComponent)
            {
                component.ResetDemoData();
            }
		}
		#endregion	//SetComponent Method Override		

		#region LineAppearances Property and "Should" Functions

		/// <summary>
		/// <p class="body">
		/// Property: LineAppearanceCollection
		/// </p>
		/// Description: Manages a collection of LineAppearance objects, each manages the 
		/// appearance of a line specifically. Sets the lines' apperances in order
		/// of the decelaration within the collection.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		[ NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_20063_15") ]
		public virtual LineAppearanceCollection LineAppearances
		{
			get
			{
				return this._LineAppearances;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializeLineAppearances()
		{
			return ( this.LineAppearances.Count > 0 );
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetLineAppearances()
		{
			this.LineAppearances.Clear( );
		}

		#endregion //LineAppearances Property and "Should" Functions


		#region EmptyStyles Property and "Should" Functions

		/// <summary>
		/// <p class="body">
		/// Property: EmpytStylesAppearanceCollection
		/// </p>
		/// Description: Manages a collection of EmptyStylesAp[[earance objects, each performing
		/// the manage the appearance of an empty style specifically. also sets the empty styles'
		/// apperances in order of the decelaration within the collection.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [ PersistenceMode( PersistenceMode.InnerProperty ) ]
		[ NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_20063_16") ]
        public virtual EmptyAppearanceCollection EmptyStyles
        {
            get
            {
                return _EmptyStyles;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never) ]
        protected virtual bool ShouldSerializeEmptyStyles()
        {
			return ( this.EmptyStyles.Count > 0 );
		}

        [EditorBrowsable(EditorBrowsableState.Never) ]
        public virtual void ResetEmptyStyles()
        {
			this.EmptyStyles.Clear( );
		}
		#endregion //EmptyStylesAppearances Property and "Should" Functions

		
		#region Private Data Members

		private LineAppearanceCollection _LineAppearances;
		private EmptyAppearanceCollection _EmptyStyles;

		#endregion //Private Data Members
	}
}
