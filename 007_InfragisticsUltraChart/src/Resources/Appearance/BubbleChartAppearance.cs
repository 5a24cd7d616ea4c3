#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Web.UI;
using System.Resources;
using System.Globalization;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;

using CultureInfo = System.Globalization.CultureInfo;
#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region BubbleChartAppearance
	/// <summary>
	/// This Class allow the developer to customize the look of a Bubble chart.
	/// </summary>
	public class BubbleChartAppearance : ChartTypeAppearance
	{
		#region Fields
		
		// columnX           - specifies which, of the data binded column, 
		//					   is the one to use as X
		// columnY           - specifies which, of the data binded column, 
		//					   is the one to use as Y
		// columnZ           - specifies which, of the data binded column, 
		//					   is the one to use as Z
		// columnColorCue	
		//					 - specifies which, of the data binded column, 
		//					   is the one to use as Cue for color.
		private int				columnX				=	0; 
		/// <summary>
		/// Defaults take columns 0, 1 and 2 for X, Y and Z, and -1 for color cue, meaning none.
		/// </summary>
		private int				columnY				=	1; 
		private int				columnZ				=	2; 
		private int				columnColorCue		=  -1; 
		
		private NullHandling	nullHandling		=  NullHandling.Zero;   
		private BubbleShape		bblShape			=	BubbleShape.Circle;
		private ChartSortType	sortDir				=  ChartSortType.None;  		

		/// <summary>
		/// Provides appearance (settings) for individual ChartText items.
		/// </summary>
		private ChartTextCollection chartTextAppearance = new ChartTextCollection();

		#endregion // Fields
		
		#region Constructor(s)

		/// <summary>
		/// Constructor for the BubbleChartAppearance class.
		/// </summary>
		public BubbleChartAppearance() : base() 
		{
			this.chartTextAppearance.cApp = this;
		}

		/// <summary>
		/// Constructs a new BubbleChartAppearance.
		/// </summary>
		public BubbleChartAppearance(IChartComponent component) : 	base( component )
		{
			this.chartTextAppearance.cApp = this;
		}
		#endregion // Constructor(s)

		#region Properties
		#region Apperance related

		#region ColorCueColumn

		/// <summary>
		/// Indicates the column number whose values are used as the color cue for the bubbles.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_44")]
		public int ColorCueColumn 
		{
			get 
			{ 
				return this.columnColorCue; 
			}
			set 
			{
				// ColorCueColumn alone allows -1, which means no color cue column; the X, Y and Z
				// columns require 0 to 255.
				this.ValidatePropertyInt("ColorCueColumn",value,-1, 255);
				this.columnColorCue = value;
				this.UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeColorCueColumn() 
		{
			return (this.columnColorCue == -1 ? false : true );
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetColorCueColumn() 
		{ 
			this.ColorCueColumn = -1;
		}
		#endregion // ColorCueColumn

		#region ColumnX

		/// <summary>
		/// Indicates the column number for the bubble chart's X values.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_40")]
		public int ColumnX 
		{
			get 
			{ 
				return this.columnX; 
			}
			set 
			{
				this.ValidatePropertyInt("ColumnX",value, 0, 255);
				// Nothing prevents X, Y and Z from naming the same column.
				this.columnX = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeColumnX() 
		{
			return (this.ColumnX == 0 ? false : true );
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetColumnX() 
		{ 
			this.ColumnX = 0; 
		}
		#endregion // ColumnX
		
		#region ColumnY
		/// <summary>
		/// Indicates the column number for the bubble chart's Y values.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_41")]
		public int ColumnY 
		{
			get 
			{ 
				return this.columnY; 
			}
			set 
			{
				this.ValidatePropertyInt("ColumnY",value, 0, 255);
				this.columnY = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeColumnY() 
		{
			return (this.ColumnY == 1 ? false : true );
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetColumnY() 
		{ 
			this.ColumnY = 1; 
		}
		#endregion // ColumnY

		#region ColumnZ
		/// <summary>
		/// Indicates the column number for the bubble chart's Z values.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_42")]
		public int ColumnZ 
		{
			get 
			{ 
				return this.columnZ; 
			}
			set 
			{
				this.ValidatePropertyInt("ColumnZ",value, 0, 255);
				this.columnZ = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeColumnZ() 
		{
			return (this.ColumnZ == 2 ? false : true );
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetColumnZ() 
		{ 
			this.ColumnZ = 2; 
		}
		#endregion // ColumnZ

		#region BubbleShape

		/// <summary>
		/// Indicates the shape of the bubbles.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]	
		public BubbleShape BubbleShape 
		{
			get 
			{ 
				return this.bblShape; 
			}
			set 
			{ 
				this.bblShape = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeBubbleShape() 
		{
			return (this.BubbleShape == BubbleShape.Circle ? false : true );
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetBubbleShape() 
		{
			this.BubbleShape = BubbleShape.Circle;
		}

		#endregion

		#region NullHandling

		/// <summary>
		/// Indicates how to handle null values. Null values are usually used when a matrix of data is being specified and one column is longer than another. Setting this property determines how the missing data messes should be handled.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_278")]
		public NullHandling NullHandling 
		{
			get 
			{ 
				return this.nullHandling; 
			}
			set 
			{ 
				this.nullHandling = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeNullHandling() 
		{
			return (this.nullHandling == NullHandling.Zero ? false : true);
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetNullHandling() 
		{
			// Writes the field directly, skipping UpdateAll, unlike the setter.
			this.nullHandling = NullHandling.Zero;
		}

		#endregion //NullHandling

		#region SortByRadius
		/// <summary>
		/// Gets or sets the order in which the bubbles are sorted by radius.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_217")]
		public ChartSortType SortByRadius
		{
			get { return this.sortDir; }
			set 
			{
				ChartSortType existing = this.sortDir;
                // Only this setter skips the redraw when the value does not change.
                if (value != existing)
                {
                    this.sortDir = value;
                    this.UpdateAll(false, true);
                }
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeSortByRadius()
		{
			return (this.sortDir == ChartSortType.None ? false : true);
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetSortByRadius()
		{
			// Resets the field directly, so no redraw is triggered.
			this.sortDir = ChartSortType.None;
		}	
		#endregion // SortByRadius	

		#endregion // Apperance related
		
		#region ChartText
		/// <summary>
		/// Gets a collection of ChartText objects, each with their own text and appearance setting.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]   
		[LocalizedDescription("SR_283")]
		[NotifyParentProperty(true)]
		public ChartTextCollection ChartText
		{
			get { return this.chartTextAppearance; }
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeChartText()
		{
			return (this.chartTextAppearance.Count > 0);
		}
		
		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetChartText()
		{
			// Clears in place instead of replacing the collection, unlike the bar chart, so
			// references callers hold to ChartText stay valid.
			this.ChartText.Clear();
			this.ChartText.cApp = this;
			this.UpdateAll(false, true);
		}

		#endregion ChartText
		#endregion // Properties

		#region Methods

		#region ShouldSerialize
		/// <summary>
		/// Checks to see if any of the properties have changed.  Returns true if so, false o/w
		/// </summary>
		/// <returns>True if any of the properties have changed, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			return ( this.ShouldSerializeBubbleShape() ||
				this.ShouldSerializeColorCueColumn() ||
				this.ShouldSerializeColumnX() ||
				this.ShouldSerializeColumnY() ||
				this.ShouldSerializeColumnZ() ||
				this.ShouldSerializeNullHandling() ||
				this.ShouldSerializeChartText() ||
				this.ShouldSerializeSortByRadius() );
		}
		#endregion //ShouldSerialize
		#endregion // Methods
	}
	#endregion BubbleChartAppearance
}
