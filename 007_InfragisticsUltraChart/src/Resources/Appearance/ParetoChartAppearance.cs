namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.UltraChart.Shared.Styles;
	using System.Drawing;
	#region ParetoChartAppearance
	
	/// <summary>
	/// The ParetoChartAppearance class allows you to specify how you want to show the Pareto chart.
	/// </summary>
	public class ParetoChartAppearance : ChartTypeAppearance
	{
		#region Constructor

		/// <summary>
		/// Default constructor with no arguments.
		/// </summary>
		public ParetoChartAppearance() : this( null ) { }

		/// <summary>
		/// Constructor that takes a chart component.
		/// </summary>
		/// <param name="component">A class that implements IChartComponent.</param>
		public ParetoChartAppearance( IChartComponent component ) : base( component )
		{
			// The line element is tied to this appearance under the "LinePE" name, which
			// ResetLinePE does not repeat; a replacement gets the binding only through the LinePE
			// setter.
			_linePE = new PaintElement( this, "LinePE" );
			// Updates are suspended around the default fill, so setting it during construction
			// raises no change notification.
			_linePE.SetNoUpdate( true );
			_linePE.Fill = Color.Blue;
			_linePE.SetNoUpdate( false );
			// The default line style is built by the same helper that ShouldSerializeLineStyle and
			// ResetLineStyle compare against. Changing the helper therefore changes all three
			// together.
			_lineStyle = GetLineStyle();
		}

		#endregion //Constructor

		#region Member Variables

		LineStyle           _lineStyle;
		PaintElement	    _linePE;
		NullHandling        _nullHandling = NullHandling.Zero;
		/// <summary>
		/// The default spacing of 0.5 must stay equal to the literal in
		/// ShouldSerializeColumnSpacing and ResetColumnSpacing.
		/// </summary>
		double	   		    _columnSpacing = 0.5;
		bool                _showLineInLegend =true;
		/// <summary>
		/// This default text has to match ShouldSerializeLineLabel and ResetLineLabel exactly, or
		/// designer serialization will disagree with the reset value.
		/// </summary>
		string              _lineLabel = "Running Total";

		#endregion Member Variables

		#region LineStyle
		/// <summary>
		/// Each call builds a new style object, so a comparison or reset never shares an instance
		/// with the live style.
		/// </summary>
		private LineStyle GetLineStyle()
		{
			LineStyle newLineStyle = new LineStyle( 
				this, "LineStyle", this.component );

			// Updates are suppressed while the defaults are applied, so building the style raises
			// no change notification.
			newLineStyle.SetNoUpdate( true );
			newLineStyle.StartStyle = LineCapStyle.RoundAnchor;
			newLineStyle.EndStyle = LineCapStyle.RoundAnchor;
			newLineStyle.MidPointAnchors = true;

			newLineStyle.SetNoUpdate( false );
			return newLineStyle;
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("SR_1074")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public LineStyle LineStyle
		{
			get { return _lineStyle; }
			set 
			{
				// The value is stored without a null check. A null style would make
				// ShouldSerializeLineStyle throw.
				_lineStyle = value; 
				UpdateAll(false, true); 
			} 
		}
		/// <summary>
		/// Internal method to determine if LineStyle should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineStyle()
		{
			// The current style is compared with a freshly built default; it is serialized only
			// when Match reports a difference.
			return !this.LineStyle.Match( GetLineStyle() );
		}

		/// <summary>
		/// Resets the LineStyle property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineStyle()
		{
			this.LineStyle = GetLineStyle();
		}
		#endregion LineStyle

		#region LinePE
		[LocalizedDescription("SR_1075")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PaintElement LinePE
		{
			get { return _linePE; }
			set 
			{
				this._linePE = value;
				// Binding happens only when the element has no owner yet, so an element that
				// already has a component keeps its own parent and property name.
				if (this._linePE.component == null)
				{
					this._linePE.component = this.component;
					this._linePE.SetParentAppearance( this );
					this._linePE.SetParentProperty( "LinePE" );
				}
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Internal method to determine if LinePE should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLinePE()
		{
			// The comparison default is a plain blue-filled element, which must stay in line with
			// the constructor's blue fill.
			return !this.LinePE.Match( new PaintElement(Color.Blue) );
		}

		/// <summary>
		/// Resets the LinePE property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLinePE()
		{
			this.LinePE = new PaintElement(Color.Blue);
		}
		#endregion LinePE

		#region NullHandling
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_1076")]
		public NullHandling NullHandling
		{
			get 
			{ 
				return _nullHandling; 
			}
			set 
			{
				_nullHandling = value;
				UpdateAll(false, true); 
			}
		}

		/// <summary>
		/// Internal method to determine if NullHandling should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNullHandling()
		{
			return this.NullHandling != NullHandling.Zero;
		}

		/// <summary>
		/// Resets the NullHandling property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNullHandling()
		{
			this.NullHandling = NullHandling.Zero;
		}
		#endregion NullHandling

		#region ColumnSpacing
		
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_1077")]
		public double ColumnSpacing
		{
			get { return _columnSpacing; }
			set
			{
				// A spacing outside 0.0 to 1.0 is rejected before it is stored, so the field keeps
				// its old value.
				ValidatePropertyDouble("ColumnSpacing", value, 0.0, 1.0);
				_columnSpacing = value; 
				UpdateAll(false, true); 
			}
		}
		/// <summary>
		/// Internal method to determine if ColumnSpacing should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumnSpacing()
		{
			return this.ColumnSpacing != 0.5;
		}
		/// <summary>
		/// Resets the ColumnSpacing property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnSpacing()
		{
			this.ColumnSpacing = 0.5;
		}
		#endregion ColumnSpacing

		#region ShowLineInLegend

		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_1078")]
		public bool ShowLineInLegend
		{
			get { return _showLineInLegend; }
			set
			{
				_showLineInLegend = value; 
				UpdateAll(false, true); 
			}
		}
		/// <summary>
		/// Internal method to determine if ShowLineInLegend should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeShowLineInLegend()
		{
			return this.ShowLineInLegend != true;
		}
		/// <summary>
		/// Resets the ShowLineInLegend property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShowLineInLegend()
		{
			this.ShowLineInLegend = true;
		}
		#endregion ShowLineInLegend

		#region LineLabel
	
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_1079")]
		public string LineLabel
		{
			get { return _lineLabel; }
			set
			{
				_lineLabel = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Internal method to determine if LineLabel should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineLabel()
		{
			return _lineLabel != "Running Total";
		}

		/// <summary>
		/// Resets the LineLabel property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineLabel()
		{
			this.LineLabel = "Running Total";
		}
		#endregion LineLabel

		#region ShouldSerialize

		/// <summary>
		/// Indicates whether the property or its group should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// The group counts as changed when any one member differs from its default. A property
			// added to the class must be added here and to Reset, or a designer will drop it.
			return	this.ShouldSerializeColumnSpacing( ) ||
				this.ShouldSerializeLineLabel( ) ||
				this.ShouldSerializeLinePE( ) ||
				this.ShouldSerializeLineStyle( ) ||
				this.ShouldSerializeNullHandling( ) ||
				this.ShouldSerializeShowLineInLegend();
		}
		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
			// Each reset goes through its property setter, so every step raises its own update.
			this.ResetColumnSpacing( );
			this.ResetLineLabel( );
			this.ResetLinePE( );
			this.ResetLineStyle( );
			this.ResetNullHandling( );
			this.ResetShowLineInLegend();
		}
		#endregion Reset
	}
	#endregion ParetoChartAppearance
}
