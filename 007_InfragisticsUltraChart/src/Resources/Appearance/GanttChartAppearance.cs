namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A Gantt chart is a specialized chart where a bar may be clusterd with multiple series items and stacked with other bars
	/// in a series item.  The 3rd relationship stacking a bar on top of another bar is not implmented yet.
	/// Drawing of percentages complete is also an indepentant feature and is alwats part of the gantt chart drawing.
	/// It cannot be disabled or removed, nor can it be drawn on other chart types.
	/// </summary>
	public class GanttChartAppearance : ChartTypeAppearance
	{
		#region Variables

		/// <summary>
		/// Defaults here must match the literals used by ShouldSerializeItemSpacing and
		/// ResetItemSpacing (1); changing one without the others makes the designer persist or drop
		/// the wrong values.
		/// </summary>
		private			int				_itemSpacing = 1;
		private			int				_seriesSpacing = 1;
							
		private			bool			_showCompletePercentages = false;
		private			GanttColumnAppearance	_columns = null;

		/// <summary>
		/// Both percentage fills are created in the constructor, so the ShouldSerialize and
		/// SetComponent methods that dereference them assume they are non-null unless a caller
		/// assigns null.
		/// </summary>
		private			PaintElement	_completePercentagesPE = null;
		private			PaintElement	_emptyPercentagesPE = null;

		private			bool			_showLinks = false;
		private			Infragistics.UltraChart.Shared.Styles.LineStyle	_linkLineStyle = null;
		private			System.Drawing.Color	_linkLineColor = System.Drawing.Color.Black;
		private			int				_linkLineWidth = 1;

		// Owner's vars
		private			bool			_showOwners = false;
		/// <summary>
		/// A clone is taken so edits to this instance never alter the shared default style held in
		/// DefaultConstants.
		/// </summary>
		private			Infragistics.UltraChart.Shared.Styles.LabelStyle	_ownersLabelStyle = DefaultConstants.D_GanttChartOwnersLabelStyle.Clone();
		#endregion

		#region Constructor

		/// <summary>
		/// Default constructor for a Gantt Chart Appearance.
		/// </summary>
		public GanttChartAppearance():this( null ){}

		/// <summary>
		/// Constructor for a Gantt Chart Appearance.
		/// </summary>
		public GanttChartAppearance( IChartComponent component ) : base( component )
		{
			// Columns is read-only and created once here; Reset and ShouldSerialize rely on it
			// existing for the lifetime of the appearance.
			this._columns = new GanttColumnAppearance( this.component );
			this._emptyPercentagesPE = new PaintElement( this, "EmptyPercentagesPE" );
			
			// Updates are suppressed while the defaults are applied, so building the element does
			// not trigger a chart refresh for each property.
			this._emptyPercentagesPE.SetNoUpdate( true );

			this._emptyPercentagesPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
			// The constructor default is opaque white, while ResetEmptyPercentagesPE produces a
			// transparent fill with zero opacity, so a freshly built chart and a reset one draw
			// the empty part differently.
			this._emptyPercentagesPE.Fill = System.Drawing.Color.White;
			this._emptyPercentagesPE.FillOpacity = (byte)255;
			
			// Updates must be re-enabled after the defaults are set, or later edits to this fill
			// would never reach the chart.
			this._emptyPercentagesPE.SetNoUpdate( false );

			this._completePercentagesPE = new PaintElement( this, "CompletePercentagesPE" );
			
			// Same suppression as for the empty fill; the matching SetNoUpdate(false) below must
			// stay paired with this call.
			this._completePercentagesPE.SetNoUpdate( true );

			this._completePercentagesPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
			// Yellow solid fill is the default that ResetCompletePercentagesPE reproduces; keep
			// both in step.
			this._completePercentagesPE.Fill = System.Drawing.Color.Yellow;
			
			this._completePercentagesPE.SetNoUpdate( false );

			// The clone carries no component of its own, so it is assigned here before the parent
			// links are set.
			this._ownersLabelStyle.component = this.component; //need to manually set this it was originally created as a clone
			// The parent appearance and property name tie the label style back to this object as
			// "OwnersLabelStyle"; the name must match the public property.
			_ownersLabelStyle.SetParentAppearance( this );
			_ownersLabelStyle.SetParentProperty( "OwnersLabelStyle" );

			// No anchor at the start and an arrow at the end is the default link cap;
			// ResetLinkLineStyle builds the same style and must be kept identical.
			this._linkLineStyle = new Infragistics.UltraChart.Shared.Styles.LineStyle( Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor, Infragistics.UltraChart.Shared.Styles.LineCapStyle.ArrowAnchor, Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid );
			// This uses the constructor argument, not this.component as the owners label style
			// above does.
			this._linkLineStyle.SetComponent( component );
		}
		#endregion

		#region Public Properties

		#region Columns
		
		/// <summary>
		/// Returns the GanttColumnAppearance used to determine what columns 
		/// to extract objects from when calculating state parameters and drawing the items.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty ) ]
		[ System.ComponentModel.TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter) ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1039") ]

		public GanttColumnAppearance Columns
		{
			get
			{
				return this._columns;
			}
		}

		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeColumns()
		{
			// Delegates to the column indexes, so Columns is written only when at least one index
			// differs from its default.
			return this.Columns.ShouldSerialize();
		}

		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetColumns()
		{
			this.Columns.Reset();
		} 
		#endregion //Columns

		#region ItemSpacing
		/// <summary>
		/// Specifies the spacing between items (i.e. the distance between the bars on the X Axis (or series labels)).
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 1 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1040") ]

		public int ItemSpacing
		{
			get
			{
				return this._itemSpacing;
			}
			set
			{
				this._itemSpacing = value;
				// Every setter in this class calls UpdateAll(false, true) after storing the value
				// so the chart redraws with the new setting.
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeItemSpacing()
		{
			// Compared against 1 to match the DefaultValue attribute and the field initializer.
			return this.ItemSpacing != 1;
		}

		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetItemSpacing()
		{
			this.ItemSpacing = 1;
		} 
		#endregion //ItemSpacing
						
		#region SeriesSpacing
		/// <summary>
		/// Specifies the spacing between series (i.e. the distance between the bars on the Y Axis (or item labels)).
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 1 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1041") ]

		public int SeriesSpacing
		{
			get
			{
				return this._seriesSpacing;
			}
			set
			{
				this._seriesSpacing = value;
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeSeriesSpacing()
		{
			return this.SeriesSpacing != 1;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetSeriesSpacing()
		{
			this.SeriesSpacing = 1;
		} 
		#endregion //SeriesSpacing

		#region ShowCompletePercentages
		/// <summary>
		/// Determins if the percentages complete are drawn in the UI or not.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( false ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1042") ]

		public bool ShowCompletePercentages
		{
			get
			{
				return this._showCompletePercentages;
			}
			set
			{
				this._showCompletePercentages = value;
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeShowCompletePercentages()
		{
			// Default is false, so the flag is persisted only when it is true.
			return this.ShowCompletePercentages;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetShowCompletePercentages()
		{
			this.ShowCompletePercentages = false;
		} 
		#endregion //ShowCompletePercentages

		#region CompletePercentagesPE
		/// <summary>
		/// Determines the Paint Element Appearance used to fill the percentages in regions of overlap between bars and times.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty ) ]
		[ System.ComponentModel.TypeConverter( typeof(PaintElementConverter) ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1043") ]

		public PaintElement CompletePercentagesPE
		{
			get
			{
				return this._completePercentagesPE;
			}
			set
			{
				this._completePercentagesPE = value;

				// An element that already has a component is taken as already parented and is left
				// as it is; only an unattached element is bound to this appearance.
				if (this._completePercentagesPE.component == null)
				{
					this._completePercentagesPE.component = this.component;
					this._completePercentagesPE.SetParentAppearance(this);
					// The property name must match the public property so change notifications
					// from the element are routed to it.
					this._completePercentagesPE.SetParentProperty("CompletePercentagesPE");
				}

				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeCompletePercentagesPE() 
		{
			// Dereferences the property, so assigning null to CompletePercentagesPE makes this,
			// and the aggregate ShouldSerialize, throw.
			return this.CompletePercentagesPE.ShouldSerialize();
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetCompletePercentagesPE()
		{
			// Goes through the setter, so each of the next assignments and the setter itself can
			// call UpdateAll.
			this.CompletePercentagesPE = new Infragistics.UltraChart.Resources.Appearance.PaintElement(this, "CompletePercentagesPE");
			this.CompletePercentagesPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
            this.CompletePercentagesPE.Fill = System.Drawing.Color.Yellow;
		} 
		#endregion //CompletePercentagesPE

		#region EmptyPercentagesPE
		/// <summary>
		/// Determines the Paint Element Appearance used to fill the percentages in regions where the time bars do not intersect.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty ) ]
		[ System.ComponentModel.TypeConverter( typeof(PaintElementConverter) ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1044") ]

		public PaintElement EmptyPercentagesPE
		{
			get
			{
				return this._emptyPercentagesPE;
			}
			set
			{
				this._emptyPercentagesPE = value;

				// Same rule as for CompletePercentagesPE: only an element without a component is
				// attached to this appearance.
				if (this._emptyPercentagesPE.component == null)
				{
					this._emptyPercentagesPE.component = this.component;
					this._emptyPercentagesPE.SetParentAppearance(this);
					this._emptyPercentagesPE.SetParentProperty("EmptyPercentagesPE");
				}

				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeEmptyPercentagesPE() 
		{
			return this.EmptyPercentagesPE.ShouldSerialize();
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetEmptyPercentagesPE()
		{
			// The reset default here is a transparent, zero-opacity fill, not the opaque white set
			// in the constructor.
			this.EmptyPercentagesPE = new Infragistics.UltraChart.Resources.Appearance.PaintElement(this, "EmptyPercentagesPE");
			this.EmptyPercentagesPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
			this.EmptyPercentagesPE.FillOpacity = 0;
            this.EmptyPercentagesPE.Fill = System.Drawing.Color.Transparent;
		} 
		#endregion //EmptyPercentagesPE

		#region ShowLinks
		/// <summary>
		/// Determines if the connecting links are drawn between bars.  They are drawn starting from the bar set in the IDColumnIndex
		/// column and drawn to the bar referenced in the same row in the LinkToColumnIndex which references the ID of another bar in the same
		/// series item in the IDColumnIndex.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( false ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1045") ]

		public bool ShowLinks
		{
			get
			{
				return this._showLinks;
			}
			set
			{
				this._showLinks = value;
				this.UpdateAll(false, true);
			}
		}
		
		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeShowLinks()
		{
			return this.ShowLinks;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetShowLinks()
		{
			this.ShowLinks = false;
		} 
		#endregion //ShowLinks

		#region LinkLineStyle
		/// <summary>
		/// Sets the Line cap style of the link called ConnectingLinks.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty ) ]
		[ System.ComponentModel.TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter) ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1046") ]

		public Infragistics.UltraChart.Shared.Styles.LineStyle LinkLineStyle
		{
			get
			{
				return this._linkLineStyle;
			}
			set
			{
				// The style is stored before the null check, so null is accepted and kept as the
				// value.
				this._linkLineStyle = value;
				if (value != null)
					value.SetComponent(this.ChartComponent);
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLinkLineStyle()
		{
			// Always true, so the link line style is always written and the aggregate
			// ShouldSerialize always returns true.
			return true;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetLinkLineStyle()
		{
			this.LinkLineStyle = new Infragistics.UltraChart.Shared.Styles.LineStyle( Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor, Infragistics.UltraChart.Shared.Styles.LineCapStyle.ArrowAnchor, Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid );
		} 
		#endregion //LinkLineStyle

		#region LinkLineColor
		/// <summary>
		/// Sets the Line color of the link called ConnectingLinks.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1047") ]

		public System.Drawing.Color LinkLineColor
		{
			get
			{
				return this._linkLineColor;
			}
			set
			{
				this._linkLineColor = value;
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLinkLineColor()
		{
			// Default is Black, matching the field initializer and ResetLinkLineColor; this
			// property carries no DefaultValue attribute, so this method alone decides
			// persistence.
			return this.LinkLineColor != System.Drawing.Color.Black;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetLinkLineColor()
		{
			this.LinkLineColor = System.Drawing.Color.Black;
		} 
		#endregion //LinkLineColor
	
		#region LinkLineWidth
		/// <summary>
		/// Sets the Line width of the link called ConnectingLinks.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 1 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1048") ]

		public int LinkLineWidth
		{
			get
			{
				return this._linkLineWidth;
			}
			set
			{
				this._linkLineWidth = value;
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLinkLineWidth()
		{
			return this.LinkLineWidth != 1;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetLinkLineWidth()
		{
			this.LinkLineWidth = 1;
		} 
		#endregion //LinkLineWidth

		#region ShowOwners
		/// <summary>
		/// Determines if the owners are drawn in the UI or not.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( false ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1049") ]

		public bool ShowOwners
		{
			get
			{
				return this._showOwners;
			}
			set
			{
				this._showOwners = value;
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeShowOwners()
		{
			return this.ShowOwners;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetShowOwners()
		{
			this.ShowOwners = false;
		} 
		#endregion //ShowOwners

		#region ShowOwnersLabelStyle
		/// <summary>
		/// Determines the Label Appearance used for owners' information.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty ) ]
		[ System.ComponentModel.TypeConverter( typeof(System.ComponentModel.ExpandableObjectConverter) ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]
		[ LocalizedDescription("SR_1050") ]

		public Infragistics.UltraChart.Shared.Styles.LabelStyle OwnersLabelStyle
		{
			get
			{
				return this._ownersLabelStyle;
			}
			set
			{
				// Unlike the other object-valued setters, this one does not attach the new style
				// to the chart component.
				this._ownersLabelStyle = value;
				this.UpdateAll(false, true);
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeOwnersLabelStyle()
		{
			// This compares a fresh clone with != and so relies on how LabelStyle defines that
			// operator.
			return this.OwnersLabelStyle != DefaultConstants.D_GanttChartOwnersLabelStyle.Clone();
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetOwnersLabelStyle()
		{
			// Assigns a clone of the shared default, as the field initializer does, attached to
			// this appearance.
			Infragistics.UltraChart.Shared.Styles.LabelStyle style = DefaultConstants.D_GanttChartOwnersLabelStyle.Clone();
			style.component = this.component;
			style.SetParentAppearance( this );
			style.SetParentProperty( "OwnersLabelStyle" );
			this.OwnersLabelStyle = style;
		}
		#endregion //ShowOwnersLabelStyle

		#endregion Public Properties		

		#region Public Methods
		
		#region ShouldSerialize

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public override bool ShouldSerialize()
		{
			// The checks are joined with short-circuit OR, so evaluation stops at the first true
			// result; EmptyPercentagesPE is not among them.
			return this.ShouldSerializeColumns()
				|| this.ShouldSerializeItemSpacing()
				|| this.ShouldSerializeSeriesSpacing()
				|| this.ShouldSerializeShowCompletePercentages()
				|| this.ShouldSerializeCompletePercentagesPE()
				|| this.ShouldSerializeShowLinks()
				|| this.ShouldSerializeLinkLineStyle()
				|| this.ShouldSerializeLinkLineColor()
				|| this.ShouldSerializeLinkLineWidth()
				|| this.ShouldSerializeShowOwners()
				|| this.ShouldSerializeOwnersLabelStyle();
		}
		#endregion //ShouldSerialize

		#region Reset
		/// <summary>
		/// Resets the object to an initial state
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void Reset()
		{
			// EmptyPercentagesPE is not reset here, so its fill survives a full Reset.
			this.ResetColumns();
			this.ResetItemSpacing();
			this.ResetSeriesSpacing();
			this.ResetShowCompletePercentages();
			this.ResetCompletePercentagesPE();
			this.ResetShowLinks();
			this.ResetLinkLineStyle();
			this.ResetLinkLineColor();
			this.ResetLinkLineWidth();
			this.ResetShowOwners();
			this.ResetOwnersLabelStyle();
		}
		#endregion //Reset

		#region SetComponent
		/// <summary>
		/// Should only be called by Chart.SetChartComponent().
		/// </summary>
		/// <param name="chartComponent">A reference to its parent Chart.</param>
		public override void SetComponent(IChartComponent chartComponent)
		{
			// The base component is set first, then each child object is attached to the same
			// component.
			base.SetComponent (chartComponent);

			this.Columns.SetComponent( chartComponent );
			// Every child is dereferenced, so a null assigned to any of these properties makes
			// this method throw.
			this.CompletePercentagesPE.SetComponent( chartComponent );
			this.EmptyPercentagesPE.SetComponent( chartComponent);
			this.LinkLineStyle.SetComponent( chartComponent );
			this.OwnersLabelStyle.SetComponent(chartComponent);
		}
        #endregion //SetComponent
		#endregion //Public Methods
	}
}
