using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	///  Contains all associated Appearance objects that define the formatting of a ScatterChart Chart Type. 
	/// </summary>
	public partial class ScatterChartAppearance : ChartTypeAppearance
	{
		
		#region Constructors 
		/// <summary>
		/// Constructs an ScatterChartAppearance object.
		/// </summary>
		public ScatterChartAppearance() 
		{
			// The text collection is created in its field initializer, before this body runs.
			// Setting cApp here links it back to this appearance.
			this.chartTextAppearance.cApp = this;
			// This spline has no parent, unlike the one the component constructor creates.
			this.splineAppearance = new SplineAppearance();
		}

		/// <summary>
		/// Constructs an ScatterChartAppearance object.
		/// </summary>
		/// <param name="component">Refrence to the <see cref="IChartComponent"/> this appearance is part of</param>
		public ScatterChartAppearance(IChartComponent component) : base(component) 
		{
			this.chartTextAppearance.cApp = this;
			// The spline is given this appearance as its parent under the name "LineAppearance",
			// so its changes are reported as changes to that property.
			this.splineAppearance = new SplineAppearance(this, "LineAppearance");
		}
		#endregion //Constructors

		#region NullHandling Property
		/// <summary>
		/// Zero means empty X or Y values are plotted as zero. DontPlot drops those points instead.
		/// </summary>
		private NullHandling nullHandling = NullHandling.Zero;
		/// <summary>
		/// <p>Gets or sets a value that determines whether to treat empty values as missing values or as zero values.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">When a developer sets this property to NullHandling.Zero, empty values in a data source are charted as points with zero values. 
		/// When a developer sets this property to NullHandling.DontPlot, empty values in the chart are charted as missing, meaning there 
		/// are no data points for the ColumnX or ColumnY values. This is the equivalent of not having a value defined in the data table for the column.</p>
		/// <p class="body">For null values encountered in the ChartText.Column1 or ChartText.Column2 columns, there is no effect, as the point 
		/// will be plotted as <i>(0,Y1)</i>, where <i>Y1</i> is the value contained in the <i>Y1</i> column.</p>
		/// </remarks>
		[LocalizedDescription("SR_212")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		public NullHandling NullHandling
		{
			get 
			{
				return this.nullHandling;
			}
			set
			{
				this.nullHandling = value;
				// Every property setter in this class that ends with UpdateAll(false, true) stores
				// the value first, so the update sees the new value.
				this.UpdateAll(false, true); 
			}
		}


		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNullHandling() { return ( this.nullHandling != NullHandling.Zero ); }
		
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNullHandling() { this.nullHandling = NullHandling.Zero; }
		#endregion // NullHandling

		#region ConnectWithLines Property

		#region ConnectWithLines
		/// <summary>
		/// ConnectWithLines is virtual. Subclasses can replace its default together with
		/// ShouldSerializeConnectWithLines and ResetConnectWithLines, as the polar appearance does.
		/// </summary>
		private bool connectWithLines = false;
		/// <summary>
		/// Gets or sets the ConnectWithLines value.
		/// </summary>
		[LocalizedDescription("SR_2011")]
		[NotifyParentProperty(true)]
		public virtual bool ConnectWithLines
		{
			get
			{
				return this.connectWithLines;
			}
			set
			{
				this.connectWithLines = value;

				this.UpdateAll(false, true);
			}
		}


		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeConnectWithLines() { return this.connectWithLines; }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetConnectWithLines() { this.connectWithLines = false; }
		#endregion // ConnectWithLines

		#endregion // ConnectWithLines Property

		#region Icon

		#region Icon
		/// <summary>
		/// Random is the default symbol. ShouldSerializeIcon and ResetIcon compare against and
		/// restore the same value.
		/// </summary>
		private SymbolIcon icon= SymbolIcon.Random; 
		/// <summary>
		/// Gets or Sets the symbol that indicates the location of the data on a ScatterChart.
		/// Valid values are: SymbolIcon.Random, SymbolIcon.DiagonalCross, SymbolIcon.Square, SymbolIcon.Triangle, SymbolIcon.X
		/// </summary>
		[LocalizedDescription("SR_127")]
		[NotifyParentProperty(true)]
		public SymbolIcon Icon
		{
			get
			{
				return this.icon;
			}
			set
			{
				this.icon = value;

				this.UpdateAll(false, true);
			}
		}


		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIcon() { return ( this.icon != SymbolIcon.Random ); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetIcon() { this.Icon = SymbolIcon.Random; }
		#endregion // Icon

		#endregion // Icon Property

		#region Size

		#region IconSize
		private SymbolIconSize iconSize= SymbolIconSize.Auto;
		/// <summary>
		/// Gets or Sets the size of the symbol used to indicate the locations of data on a ScatterChart.
		/// Valid values are: SymbolIconSize.Auto, SymbolIconSize.ExtraSmall, SymbolIconSize.Small, SymbolIconSize.Medium, SymbolIconSize.Large, SymbolIconSize.ExtraLarge
		/// </summary>
		[LocalizedDescription("SR_128")]
		[NotifyParentProperty(true)]
		public SymbolIconSize IconSize
		{
			get
			{
				return this.iconSize;
			}
			set
			{
				this.iconSize = value;

				this.UpdateAll(false, true);
			}
		}


		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIconSize() { return !(this.iconSize == SymbolIconSize.Auto); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetIconSize() { this.IconSize = SymbolIconSize.Auto; }
		#endregion // IconSize

		#endregion // Size Property

		#region Character

		#region Character
		private char character = 'A';
		/// <summary>
		/// Gets or Sets the character used to create the symbol indicating the locations of data on a ScatterChart.
		/// Valid values are any valid character from the specified font that is used.
		/// </summary>
		[LocalizedDescription("SR_129")]
		[NotifyParentProperty(true)]
		public char Character
		{
			get
			{
				return this.character;
			}
			set
			{
				this.character = value;

				this.UpdateAll(false, true);
			}
		}

		
		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCharacter() { return ( this.character != 'A' ); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCharacter() { this.Character = 'A'; }
		#endregion // Character

		#region CharacterFont
		/// <summary>
		/// This field starts as the shared DefaultConstants.D_ScatterChartSymbolFont instance.
		/// </summary>
		private Font characterFont = DefaultConstants.D_ScatterChartSymbolFont;
		/// <summary>
		/// Gets or Sets the font used to create the symbol indicating the locations of data on a ScatterChart.
		/// Valid values are any valid font that contains the character specified.
		/// </summary>
		[LocalizedDescription("SR_130")]
		[NotifyParentProperty(true)]
		public Font CharacterFont
		{
			get
			{
				return this.characterFont;
			}
			set
			{
				this.characterFont = value;

				this.UpdateAll(false, true);
			}
		}
		
		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCharacterFont() { return ( !this.characterFont.Equals( DefaultConstants.D_ScatterChartSymbolFont ) ); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCharacterFont() { this.CharacterFont = DefaultConstants.D_ScatterChartSymbolFont; }
		#endregion // CharacterFont

		#endregion // Character Property

		#region GroupBy

		#region UseGroupByColumn
		/// <summary>
		/// The group-by column number only takes effect while this flag is true.
		/// </summary>
		private bool groupByColumn = false;
		/// <summary>
		/// Gets or sets a value indicating whether the GroupByColumn value will be used to group the data points of this scatter chart.
		/// </summary>
		[LocalizedDescription("SR_131")]
		[NotifyParentProperty(true)]
		public bool UseGroupByColumn
		{
			get
			{
				return this.groupByColumn;
			}
			set
			{
				this.groupByColumn = value;

				this.UpdateAll(false, true);
			}
		}
		
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetUseGroupByColumn() { this.UseGroupByColumn = false; }
		#endregion // UseGroupByColumn

		#region GroupByColumn
		/// <summary>
		/// The default is 0, and 0 is also an accepted column value in the setter's range.
		/// </summary>
		private int groupByColumnNumber = 0;
		/// <summary>
		/// Gets or sets a value indicating the column number used to group the data points on the chart.
		/// In order to use this property the UseGroupByColumn property must be set to true as well.
		/// </summary>
		[LocalizedDescription("SR_132")]
		[NotifyParentProperty(true)]
		public int GroupByColumn
		{
			get
			{
				return this.groupByColumnNumber;
			}
			set
			{
				// The value is checked against 0..255 through the base class before it is stored,
				// so a value outside that range never reaches the field.
				base.ValidatePropertyInt( "GroupByColumn", value, 0, 255 );

				this.groupByColumnNumber = value;

				this.UpdateAll(false, true);
			}
		}
		
		
		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeGroupByColumn() { return (this.groupByColumnNumber != 0); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetGroupByColumn() { this.GroupByColumn = 0; }
		#endregion // GroupByColumn

		#endregion // GroupBy Property

		#region ColumnXY
		/// <summary>
		///  Used in Data Binding
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public int columnXVar = 1;
		/// <summary>
		///  Used in Data Binding
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public int columnYVar = 2;

		#region ColumnX
		/// <summary>
		/// Gets or Sets the column from the datasource that represents the value for the X Axis used to plot the chart.
		/// Valid values are any column number that has a corresponding row in the Datasource.  For example, ColumnX = 1 and ColumnY = 4 tells Infragistics.UltraChart that the column represents the values for X Axis are in
		/// column 1 of the Datasource and the values that represnt the Y axis are in column 4 of the datasource.
		/// </summary>
		[LocalizedDescription("SR_40")]
		[NotifyParentProperty(true)]
		public int ColumnX
		{
			get
			{
				return this.columnXVar;
			}
			set
			{
				// The range is 0..255, the same as for ColumnY and GroupByColumn. The default is
				// column 1.
				base.ValidatePropertyInt( "ColumnX", value, 0, 255 );

				this.columnXVar = value;

				this.UpdateAll(false, true);
			}
		}

		
		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumnX() { return !(this.ColumnX == 1 ); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnX() { this.ColumnX = 1; }
		#endregion // ColumnX

		#region ColumnY
		/// <summary>
		/// Gets or Sets the column from the datasource that represents the value for the Y Axis used to plot the chart.
		/// Valid values are any column number that has a corresponding row in the Datasource.  For example, ColumnX = 1 and ColumnY = 4 tells Infragistics.UltraChart that the column represents the values for X Axis are in
		/// column 1 of the Datasource and the values that represnt the Y axis are in column 4 of the datasource.
		/// </summary>
		[LocalizedDescription("SR_41")]
		[NotifyParentProperty(true)]
		public int ColumnY
		{
			get
			{
				return this.columnYVar;
			}
			set
			{
				// The range is 0..255. The default is column 2, so with no settings the X values
				// come from column 1 and the Y values from column 2.
				base.ValidatePropertyInt( "ColumnY", value, 0, 255 );

				this.columnYVar = value;

				this.UpdateAll(false, true);
			}
		}

		
		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumnY() { return !(this.ColumnY == 2 ); }
		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnY() { this.ColumnY = 2; }
		#endregion // ColumnY

		#endregion // ColumnXY Property

		#region LineAppearance

		#region LineAppearance
		private SplineAppearance splineAppearance = null;
		/// <summary>
		/// If ConnectWithLines = true, LineAppearance uses SplineAppearance class to allow developers 
		/// to change all visual properties of the spline that is used to connect the lines.
		/// </summary>
		[LocalizedDescription("SR_2012")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplineAppearance LineAppearance
		{
			get
			{
				return this.splineAppearance;
			}
			set
			{
				// Null is accepted. In that case no parent is attached, but UpdateAll still runs.
				this.splineAppearance = value;
				if (value != null)
				{
					// Attaching the parent and the property name makes later changes to the spline
					// report back as changes to "LineAppearance".
					splineAppearance.SetParentAppearance(this);
					splineAppearance.SetParentProperty("LineAppearance");
				}
				
				this.UpdateAll(false, true);
			}
		}
		#endregion LineAppearance

		#endregion // LineAppearance 
				
		#region ChartTextAppearance

		#region ChartTextAppearance

		/// <summary>
		/// The collection is read-only through ChartText. It is replaced only by ResetChartText,
		/// which has to link it back to this appearance again.
		/// </summary>
		private ChartTextCollection chartTextAppearance = new ChartTextCollection();
		/// <summary>
		/// <p>Gets or sets defines an Appears that includes a <see cref="ChartTextCollection"/> that contains the Appearance objects for 
		/// the text displayed on the bars of a <see cref="ScatterChartAppearance"/>.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">Each <see cref="ChartTextAppearance"/> is bound to the associated X/Y Column values on the data source.</p>
		/// </remarks>
		[LocalizedDescription("SR_283")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public ChartTextCollection ChartText
		{
			get
			{
				return this.chartTextAppearance;
			}
		}
		
		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartText() 
		{ 			
			// Any entry at all causes the whole collection to be persisted. Only an empty
			// collection counts as the default.
			if (this.chartTextAppearance.Count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Resets to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetChartText() 
		{ 
			// Reset creates a new collection instead of clearing the old one, so any reference
			// held to the old collection no longer affects this appearance.
			this.chartTextAppearance = new ChartTextCollection();
			// A new collection has no link to this appearance until cApp is set here, as the
			// constructors also do.
			this.chartTextAppearance.cApp = this;
			
			this.UpdateAll(false, true);
		}
		#endregion // ChartTextAppearance

		#endregion // ChartTextAppearance

		#region ShouldSerialize/Reset methods

		/// <summary>
		/// Returns TRUE if the property should be persisted
		/// </summary>
		/// <returns>TRUE if the property should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// This list includes the spline's own ShouldSerialize, which is only asked when
			// splineAppearance is not null.
			return ( this.ShouldSerializeCharacter() || this.ShouldSerializeCharacterFont() || 
				this.ShouldSerializeChartText() || this.ShouldSerializeColumnX() || 
				this.ShouldSerializeColumnY() || this.ShouldSerializeConnectWithLines() ||
				this.ShouldSerializeGroupByColumn() || this.ShouldSerializeIcon() || 
				this.ShouldSerializeIconSize() || this.ShouldSerializeNullHandling() ||
				this.ShouldSerializeUseGroupByColumn() || (this.splineAppearance != null && this.splineAppearance.ShouldSerialize()));
		}

		/// <summary>
		/// Resets all properties to their default values
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			// The line appearance is not reset here, although ShouldSerialize does include it.
			this.ResetCharacter();
			this.ResetCharacterFont();
			this.ResetChartText();
			this.ResetColumnX();
			this.ResetColumnY();
			this.ResetConnectWithLines();
			this.ResetGroupByColumn();
			this.ResetIcon();
			this.ResetIconSize();
			this.ResetNullHandling();
			this.ResetUseGroupByColumn();
		}
		#endregion // ShouldSerialize/Reset methods
	}

	
}
