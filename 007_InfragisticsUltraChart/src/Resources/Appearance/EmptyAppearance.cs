#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using ISCore = Infragistics.UltraChart.Shared.Styles.ColorModels;

#endregion Using directives
namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Represents the format used for displaying empty areas in the chart.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class EmptyAppearance : ChartAppearance
	{
		#region Private members

		/// <summary>
		/// Default for Text; the DefaultValue attribute and ShouldSerializeText both compare
		/// against this literal, so changing it changes which saved layouts omit the Text
		/// attribute.
		/// </summary>
		private const string DEFAULT_TEXT = "Empty";

        /// <summary>
        /// These four members are created in the constructor, and the ShouldSerialize and Reset
        /// methods dereference them without a null check, so assigning null through a setter makes
        /// those methods throw.
        /// </summary>
        private PointStyle _pointStyle;
		private PaintElement _pointPE;
		private LineStyle _lineStyle;
		private PaintElement _pE;

		#endregion Private members

		#region Serialization

		#region Default values

		/// <summary>
		/// Initializes the default <see cref="PaintElement"/> class.
		/// </summary>
		/// <param name="parent">The <see cref="ChartAppearance"/> object away which owns the newly created <see cref="PaintElement"/>.</param>
		/// <returns>A new <see cref="PaintElement"/> that serves as the default value.</returns>
		public static PaintElement GetDefaultPE( EmptyAppearance parent )
		{
			// A fresh PaintElement is built on every call, so ShouldSerializePE and ResetPE each
			// compare against or assign a new object rather than a shared instance.
			PaintElement paintElement = new PaintElement( parent, "PE" );
			return paintElement;
		}

		/// <summary>
		/// Initializes the default <see cref="PaintElement"/> class.
		/// </summary>
		/// <param name="parent">The <see cref="ChartAppearance"/> object away which owns the newly created <see cref="PaintElement"/>.</param>
		/// <returns>A new <see cref="PaintElement"/> that serves as the default value.</returns>
		public static PaintElement GetDefaultPointPE( EmptyAppearance parent )
		{
			// The name "PointPE" passed here pairs this element with the PointPE property, just as
			// "PE" does for PE.
			PaintElement paintElement = new PaintElement( parent, "PointPE" );
			return paintElement;
		}

		#endregion Default values

		#region EnableLineStyle

		private const bool   DEFAULT_ENABLE_LINESTYLE = false;
		private bool _enableLineStyle = DEFAULT_ENABLE_LINESTYLE;

		/// <summary>
		/// The Draw methods use this to determine whether to render the various components of the <see cref="EmptyAppearance"/>. Changing this property to a value which is different than its current value invokes the AxisItemChange event.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can make a particular appearance invisible without explicitly changing its <strong>Visible</strong> property simply by setting this property to <b>false</b>.</p>
		/// </remarks>
		[LocalizedDescription("SR_1058")]
		[NotifyParentProperty( true )]
		[DefaultValue( DEFAULT_ENABLE_LINESTYLE )]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public bool EnableLineStyle
		{
			get
			{
				return this._enableLineStyle;
			}
			set
			{
				_enableLineStyle = value;
				// Every setter assigns first and then calls UpdateAll, even when the value has not
				// changed; during construction SetNoUpdate(true) holds these calls back.
				this.UpdateAll( false, true );			
			}
		}

		/// <summary>
		/// Indicates whether EnableLineStyle should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEnableLineStyle()
		{
			// Only a non-default value is persisted, which matches the DefaultValue attribute so
			// designers and saved layouts stay in step.
			return EnableLineStyle != DEFAULT_ENABLE_LINESTYLE;
		}

		/// <summary>
		/// Resets the EnableLineStyle property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetEnableLineStyle( )
		{
			this.EnableLineStyle = DEFAULT_ENABLE_LINESTYLE;
		}

		#endregion EnableLineStyle
		
		#region EnablePE

		private const bool _DEFAULT_ENABLE_PE = false;
		private bool _enablePE = _DEFAULT_ENABLE_PE;

		/// <summary>
		/// Identifies whether to render the lines interconnecting the data points (except for Bar charts). Changing this property to a value which is different than its current value invokes the AxisItemChange event.
		/// </summary>
		[LocalizedDescription("SR_1059")]
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( _DEFAULT_ENABLE_PE )]
		[PersistenceMode( PersistenceMode.Attribute )]
		public bool EnablePE
		{
			get
			{
				return this._enablePE;
			}
			set
			{
				_enablePE = value;
				this.UpdateAll( false, true );		
			}
		}

		/// <summary>
		/// Indicates whether EnablePE should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeEnablePE( )
		{
			return EnablePE != _DEFAULT_ENABLE_PE;
		}

		/// <summary>
		/// Resets the EnablePE property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetEnablePE( )
		{
			this.EnablePE = _DEFAULT_ENABLE_PE;
		}

		#endregion EnablePE

		#region EnablePoint

		private const bool _DEFAULT_ENABLE_POINT = false;

		private bool _enablePoint = _DEFAULT_ENABLE_POINT;

		/// <summary>
		/// The Draw methods use this to determine whether to render the various components of the <see cref="EmptyAppearance"/>. Changing this property to a value which is different than its current value invokes the AxisItemChange event.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can make a particular appearance invisible without explicitly changing its <strong>Visible</strong> property simply by setting this property to <b>false</b>.</p>
		/// </remarks>
		[LocalizedDescription("SR_1060")]
		[NotifyParentProperty( true )]
		[DefaultValue( _DEFAULT_ENABLE_POINT )]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public bool EnablePoint
		{
			get
			{
				return this._enablePoint;
			}
			set
			{
				_enablePoint = value;
				this.UpdateAll( false, true );			
			}
		}

		/// <summary>
		/// Indicates whether EnablePoint should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeEnablePoint( )
		{
			return EnablePoint != _DEFAULT_ENABLE_POINT;
		}

		/// <summary>
		/// Resets the EnablePoint property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetEnablePoint( )
		{
			this.EnablePoint = _DEFAULT_ENABLE_POINT;
		}

		#endregion EnablePoint

		#region Text

		/// <summary>
		/// Starts at DEFAULT_TEXT; the value is stored as given, so null or an empty string is kept
		/// and then counts as non-default for serialization.
		/// </summary>
		private string _text = DEFAULT_TEXT;

		/// <summary>
		/// The Text property holds a string that will be displayed for the variable it represents in a chart's legend or the Zoom Indicator. Changing this property to a value which is different than its current value invokes the AxisItemChange event.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note: </b>This property returns a value which corresponds to a localized text string by default.</p>
		/// </remarks>
		[LocalizedDescription("SR_1081")]
		[NotifyParentProperty( true )]
		[DefaultValue( DEFAULT_TEXT)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public string Text
		{
			get
			{
				return this._text;
			}
			set
			{
				_text = value;
				this.UpdateAll( false, true );				
			}
		}

		/// <summary>
		/// Indicates whether Text should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeText( )
		{
			return this.Text != DEFAULT_TEXT;
		}

		/// <summary>
		/// Resets the Text property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetText( )
		{
			this.Text = DEFAULT_TEXT;
		}

		#endregion Text

		#region ShowInLegend

		private const bool DEFAULT_SHOW_IN_LEGEND = false;

		private bool _showInLegend = DEFAULT_SHOW_IN_LEGEND;

		/// <summary>
		/// Returns or sets a value that controls displaying of hidden series in the legend. Changing this property to a value which is different than its current value invokes the AxisItemChange event.
		/// </summary>
		[LocalizedDescription("SR_1062")]
		[NotifyParentProperty( true )]
		[DefaultValue( DEFAULT_SHOW_IN_LEGEND )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool ShowInLegend
		{
			get
			{
				return this._showInLegend;
			}
			set
			{
				_showInLegend = value;
				this.UpdateAll( false, true );			
			}
		}

		/// <summary>
		/// Indicates whether ShowInLegend should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeShowInLegend( )
		{
			return ShowInLegend != DEFAULT_SHOW_IN_LEGEND;
		}

		/// <summary>
		/// Resets the ShowInLegend property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetShowInLegend( )
		{
			this.ShowInLegend = DEFAULT_SHOW_IN_LEGEND;
		}

		#endregion ShowInLegend
		#endregion Serialization

		#region PointStyle

		/// <summary>
		/// Returns an object which can be used to access appearance settings regarding the vertices of the border applied to <see cref="EmptyAppearance"/> visually represented on the chart.
		/// </summary>
		[LocalizedDescription("SR_1054")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PointStyle PointStyle
		{
			get
			{
				return this._pointStyle;
			}
			set
			{
				this._pointStyle = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Indicates whether <see cref="PointStyle"/> should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializePointStyle( )
		{
			// Delegates to the nested object, which throws if PointStyle was set to null.
			return this.PointStyle.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the PointStyle property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetPointStyle( )
		{
			// Resets the existing PointStyle in place instead of replacing it, so outside
			// references to it stay valid.
			this.PointStyle.Reset( );
		}

		#endregion PointStyle

		#region PointPE

		/// <summary>
		/// Used to access the <see cref="PaintElement"/> for the data points for which the attribute set this <see cref="EmptyAppearance"/> object is applied to. For <b>Pie Charts</b>, this property identifies the attributes of the paint element used to render the data point marker. Changing this property to a value which is different than its current value invokes the AxisItemChange event.
		/// </summary>
		[LocalizedDescription("SR_1055")]
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PaintElement PointPE
		{
			get
			{
				return this._pointPE;
			}
			set
			{
				this._pointPE = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Indicates whether PointPE should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializePointPE()
		{
			// Serialized only when PointPE no longer matches a newly built default PaintElement.
			return !this.PointPE.Match( GetDefaultPointPE(this) );
		}

		/// <summary>
		/// Resets the PointPE property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetPointPE( )
		{
			// Unlike ResetPointStyle and ResetLineStyle, this swaps in a new PaintElement, so
			// references to the old PointPE no longer affect the chart.
			this.PointPE = GetDefaultPointPE(this);
		}

		#endregion PointPE

		#region LineStyle

		/// <summary>
		/// Returns an object which can be used to set the appearance for the border applied to the EmptyAppearance object visually represented on the chart.
		/// </summary>
		[LocalizedDescription("SR_1056")]
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public LineStyle LineStyle
		{
			get
			{
				return this._lineStyle;
			}
			set
			{
				this._lineStyle = value;
				this.UpdateAll( false, true );			
			}
		}

		/// <summary>
		/// Indicates whether LineStyle should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineStyle( )
		{
			return this.LineStyle.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the LineStyle property to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetLineStyle( )
		{
			// Resets in place; the LineStyle instance and the component given to it in the
			// constructor are kept.
			this.LineStyle.Reset();
		}

		#endregion LineStyle

		#region PE

		/// <summary>
		/// Used to access the <see cref="PaintElement"/> for the <see cref="EmptyAppearance"/> object represented by this <see cref="EmptyAppearance"/> class. Changing this property to a value which is different than its current value invokes the AxisItemChange event.
		/// </summary>
		[LocalizedDescription("SR_1057")]
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PaintElement PE
		{
			get
			{
				return this._pE;
			}
			set
			{
				this._pE = value;
				this.UpdateAll( false, true );				
			}
		}

		/// <summary>
		/// Indicates whether PE should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializePE()
		{
			return !this.PE.Match( GetDefaultPE(this) );
		}

		/// <summary>
		/// Resets the PE property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetPE( )
		{
			// Replaces PE with a new default object rather than resetting the current one in
			// place.
			this.PE = GetDefaultPE(this);
		}

		#endregion PE

		#region LegendDisplayType

		private const LegendEmptyDisplayType DEFAULT_LEGEND_DISPLAY_TYPE = LegendEmptyDisplayType.PE;
		private LegendEmptyDisplayType _LegendDisplayType = DEFAULT_LEGEND_DISPLAY_TYPE;

		/// <summary>
		/// Returns or sets the format to display empty 
		/// legend items in the chart legend.
		/// </summary>
		/// <remarks>
		/// <p class="TEXT">
		/// The <see cref="LegendDisplayType"/> defines how the items 
		/// with the empty values will be defined in the chart legend.
		/// the default is <see cref="LegendEmptyDisplayType.PE"/> which uses
		/// the chart's <see cref="EmptyAppearance.PE"/> property to display
		/// a small graphics representation in the legend.
		/// </p>
		/// </remarks>
		/// <seealso cref="LegendDisplayType"/>
		[NotifyParentProperty( true )]
		[DefaultValue( DEFAULT_LEGEND_DISPLAY_TYPE )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[PersistenceMode( PersistenceMode.Attribute )]
		public LegendEmptyDisplayType LegendDisplayType
		{
			get
			{
				return this._LegendDisplayType;
			}
			set
			{
				this._LegendDisplayType = value;
				this.UpdateAll( false, true );	
			}
		}

		/// <summary>
		/// Indicates whether LegendDisplayType should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLegendDisplayType()
		{
			return ( LegendDisplayType != DEFAULT_LEGEND_DISPLAY_TYPE );
		}

		/// <summary>
		/// Resets the LegendDisplayType property to its default value.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected void ResetLegendDisplayType( )
		{
			// This reset is protected while the other Reset methods are public; Reset() can still
			// call it from inside the class.
			this.LegendDisplayType = DEFAULT_LEGEND_DISPLAY_TYPE;
		}

		#endregion

		#region ShouldSerialize / Reset

		/// <summary>
		/// Indicates whether any property should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// Key is checked too, so an appearance that differs only by its Key is still
			// persisted.
			return ShouldSerializeKey() || ShouldSerializeEnableLineStyle() || ShouldSerializeEnablePE() || ShouldSerializeEnablePoint() || ShouldSerializeLineStyle() || ShouldSerializePE() || ShouldSerializePointPE() || ShouldSerializePointStyle() || ShouldSerializeShowInLegend() || ShouldSerializeText() || ShouldSerializeLegendDisplayType( );
		}

		/// <summary>
		/// Resets all properties to their default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void Reset()
		{
			// Each Reset method goes through a property setter, so each one calls UpdateAll in
			// turn.
			ResetEnableLineStyle( );
			ResetEnablePE( );
			ResetEnablePoint( );
			ResetLineStyle();
			ResetPE();
			ResetPointPE();
			ResetPointStyle( );
			ResetShowInLegend( );
			ResetText( );
			ResetLegendDisplayType( );
            ResetKey( );
		}

		#endregion ShouldSerialize / Reset

		/// <summary>
		/// Picked once per instance, so the Random icon stays the same across redraws of this
		/// appearance. Random.Next(2, 8) returns 2 to 7 inclusive, and each value is cast straight
		/// to SymbolIcon.
		/// </summary>
		private SymbolIcon _RandomIcon = ( SymbolIcon )Infragistics.UltraChart.Core.ChartCore.RANDOM.Next( 2, 8 );

		internal SymbolIcon RandomIcon
		{
			get
			{
				return this._RandomIcon;
			}
		}

		/// <summary>
		/// returns the pointset to be drawn for this entity.
		/// </summary>
		/// <returns></returns>
		internal PointSet GetPointSet( DataPoint [] points )
		{
			PointSet pointSet = null;

			// Character icons are drawn from the font and character, Random uses the icon fixed at
			// construction, and every other icon value is passed through with IconSize.
			switch ( this.PointStyle.Icon )
			{
				case (Shared.Styles.SymbolIcon.Character):
				{
					pointSet = new PointSet( points, 
						this.PointStyle.CharacterFont, 
						this.PointStyle.Character
						);
				}
					break;

				case (Shared.Styles.SymbolIcon.Random):
				{
					pointSet = new PointSet( points,
						this.RandomIcon,
						this.PointStyle.IconSize );
				}
					break;

				default:
				{
					pointSet = new PointSet( points, 
						this.PointStyle.Icon, 
						this.PointStyle.IconSize
						);
				}
					break;
			}

			// Each PointSet gets a clone of PointPE, so changing the PointSet's paint does not
			// change this appearance.
			pointSet.PE = this.PointPE.Clone();

			return pointSet;
		}

        #region Key

        private const string _KeyResourceName = "SR_20063_05";

        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public virtual void ResetKey()
        {
            // Null is the default Key; ShouldSerializeKey treats null and an empty string the same
            // and persists neither.
            this.Key = null;
        }

        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        protected virtual bool ShouldSerializeKey()
        {
            return ( ( this.Key != null ) && ( this.Key.Length > 0 ) );
        }

        /// <summary>
        /// Gets or sets an alphanumeric key that can be used to uniquely identify an instance of this class.
        /// </summary>
        /// <remarks>
        /// <p class="body">You can use this property to obtain a reference to a component using the <b>FromKey</b> method of its parent collection class.</p>
        /// </remarks>
        /// <seealso cref="EmptyAppearanceCollection.FromKey"/>
        [LocalizedDescription(_KeyResourceName)]
        [DefaultValue( null )]
        public virtual string Key 
        { 
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
                this.UpdateAll( false, true );				
            }
        }
        private string _Key;
        #endregion Key

        #region ToString

        /// <summary>
        /// Returns a string representation of the appearance.
        /// </summary>
        /// <returns>A string representation.</returns>
        public override string ToString()
        {
            // An unset or empty Key shows up as the type name, for instance in designer lists.
            if ( ( this.Key != null ) && ( this.Key.Length > 0 ) )
            {
                return this.Key;
            }
            return "EmptyAppearance";
        }
        #endregion ToString
        #region Constructors

        /// <overloads>
        /// Initializes a new instance of the <see cref="EmptyAppearance"/> class. 
        /// </overloads>
        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyAppearance"/> class without an associated chart component.
        /// </summary>
        public EmptyAppearance() : this(null)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyAppearance"/> class with an associated chart component.
		/// </summary>
		/// <param name="component">The chart component with which to associate this instance.</param>
		public EmptyAppearance(IChartComponent component) : base(component)
		{
			// While updates are suppressed, building the nested objects through property setters
			// does not fire UpdateAll on a partly built object.
			this.SetNoUpdate( true );
			// LineStyle is built without an owner, so the component is attached to it separately
			// on the next line.
			this.LineStyle = new LineStyle();
			this.LineStyle.SetComponent( component );
			this.PointPE = EmptyAppearance.GetDefaultPointPE( this );
			this.PE = EmptyAppearance.GetDefaultPE( this );
            // Assigned to the field directly, so no update is requested even though updates are
            // suppressed anyway.
            this._pointStyle = new PointStyle(this, "PointStyle", component);

			// Updates are turned back on only after every member exists, because the
			// ShouldSerialize and Reset methods dereference all of them.
			this.SetNoUpdate( false );
		}

		#endregion Constructors
	}
}
