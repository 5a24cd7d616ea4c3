using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An object defining all the column index properties for objects that are used to determine what column
	/// is used to retrieve a particular value for drawing a bar in a Gantt chart.  Because these objects are created once with
	/// the Chart, they are defaulted to values that work for the default Gantt Chart data so define the columns in a 
	/// particular order, or specify the column indexes appropriately when using the default columns.
	/// </summary>
	public class GanttColumnAppearance : ChartAppearance
	{
		#region Variables

		/// <summary>
		/// These defaults, 0 to 7, are the column order of the default Gantt data; each must match
		/// its DefaultValue attribute, ShouldSerialize method and Reset method.
		/// </summary>
		private			int		_seriesLabelsColumnIndex = 0;
		private			int		_itemLabelsColumnIndex = 1;
		private			int		_startTimeColumnIndex = 2;
		private			int		_endTimeColumnIndex = 3;
		private			int		_idColumnIndex = 4;
		private			int		_linkToColumnIndex = 5;
		private			int		_percentCompleteColumnIndex = 6;
		private			int		_ownerColumnIndex = 7;
		
		#endregion //Variables

		#region Constructor


		/// <summary>
		/// Default Constructor for a GanttColumn Appearance - should not be used because the component needs to be set.
		/// </summary>
		public GanttColumnAppearance():this( null ){}

		/// <summary>
		/// Constructor for a GanttColumn Appearance.
		/// </summary>
		public GanttColumnAppearance(IChartComponent component) : base( component ){}

		#endregion Constructor

		#region Public Properties
		
		#region SeriesLabelsColumnIndex
		/// <summary>
		/// This value defaults to 0 and specifies the column to use when retrieving the series label data to draw the leftover space on the left side of the bars.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 0 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int SeriesLabelsColumnIndex
		{
			get
			{
				return this._seriesLabelsColumnIndex;
			}
			set
			{
				// Column index setters store the value only: there is no range check and no
				// UpdateAll call, so changing an index does not redraw the chart.
				this._seriesLabelsColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeSeriesLabelsColumnIndex()
		{
			// Persisted only when it differs from the default 0.
			return this.SeriesLabelsColumnIndex != 0;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetSeriesLabelsColumnIndex()
		{
			this.SeriesLabelsColumnIndex = 0;
		} 


		#endregion //SeriesLabelsColumnIndex

		#region ItemLabelsColumnIndex
		/// <summary>
		/// This value defaults to 1 and specifies the column to use when retrieving the item labels which draws the bars on the right side of the chart.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 1 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int ItemLabelsColumnIndex
		{
			get
			{
				return this._itemLabelsColumnIndex;
			}
			set
			{
				this._itemLabelsColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeItemLabelsColumnIndex()
		{
			// Persisted only when it differs from the default 1.
			return this.ItemLabelsColumnIndex != 1;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetItemLabelsColumnIndex()
		{
			this.ItemLabelsColumnIndex = 1;
		}		
		#endregion //ItemLabelsColumnIndex

		#region StartTimeColumnIndex
		/// <summary>
		/// This value defaults to 2 and specifies the column to use when retrieving the start time for a bar.  The BarX object based on
		/// the value of this column in addition to the column indexes for the position of the ItemLabel and the SeriesLabel determines
		/// the row and column of the bar in the Gantt chart.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 2 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int StartTimeColumnIndex
		{
			get
			{
				return this._startTimeColumnIndex;
			}
			set
			{
				// The index is not checked against the data's column count or against the other
				// indexes, so two roles may point to the same column.
				this._startTimeColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeStartTimeColumnIndex()
		{
			// Persisted only when it differs from the default 2.
			return this.StartTimeColumnIndex != 2;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetStartTimeColumnIndex()
		{
			this.StartTimeColumnIndex = 2;
		} 
		#endregion //StartTimeColumnIndex

		#region EndTimeColumnIndex
		/// <summary>
		/// This value defaults to 3 and specifies the column to use when retrieving the end time for a bar.  The BarX object based on
		/// the value of this column in addition to the column indexes for the position of the ItemLabel and the SeriesLabel determines
		/// the row and column of the bar in the Gantt chart.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 3 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int EndTimeColumnIndex
		{
			get
			{
				return this._endTimeColumnIndex;
			}
			set
			{
				this._endTimeColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeEndTimeColumnIndex()
		{
			// Persisted only when it differs from the default 3.
			return this.EndTimeColumnIndex != 3;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetEndTimeColumnIndex()
		{
			this.EndTimeColumnIndex = 3;
		} 
		#endregion //EndTimeColumnIndex

		#region IDColumnIndex
		/// <summary>
		/// This value defaults to 4 and specifies the column to use when retrieving the id of the bar.  This value is necessary only for draw connecting
		/// links since they reference bars not by row/column indexes (because some bars could be clones in the representation) but 
		/// by providing and id for the bar they are connecting to and the id of the bar where they start.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 4 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int IDColumnIndex
		{
			get
			{
				return this._idColumnIndex;
			}
			set
			{
				// The column at this index holds the bar IDs that LinkToColumnIndex values refer
				// to.
				this._idColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeIDColumnIndex()
		{
			// Persisted only when it differs from the default 4.
			return this.IDColumnIndex != 4;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetIDColumnIndex()
		{
			this.IDColumnIndex = 4;
		} 
		#endregion //IDColumnIndex

		#region LinkToColumnIndex
		/// <summary>
		/// This value defaults to 5 and specifies the column to use when retrieving the id of the bar in a series item for a particular row that the link it bound
		/// to in the column indicated by the IDColumnIndex.  This value is necessary only for draw connecting links since they reference bars not by row/column indexes (because some bars could
		/// be clones in the representation) but by providing and id for the
		/// bar they are connecting to and the id of the bar where they start.  So the value retrieved from this column is the link to value <i>on a specific row.</i>  
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 5 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int LinkToColumnIndex
		{
			get
			{
				return this._linkToColumnIndex;
			}
			set
			{
				this._linkToColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLinkToColumnIndex()
		{
			// Persisted only when it differs from the default 5.
			return this.LinkToColumnIndex != 5;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetLinkToColumnIndex()
		{
			this.LinkToColumnIndex = 5;
		} 
		#endregion //LinkToColumnIndex

		#region PercentCompleteColumnIndex
		/// <summary>
		/// This value defaults to 6 and specifies the column to use when retrieving the percent complete for a bar.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 6 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int PercentCompleteColumnIndex
		{
			get
			{
				return this._percentCompleteColumnIndex;
			}
			set
			{
				this._percentCompleteColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializePercentCompleteColumnIndex()
		{
			// Persisted only when it differs from the default 6.
			return this.PercentCompleteColumnIndex != 6;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetPercentCompleteColumnIndex()
		{
			this.PercentCompleteColumnIndex = 6;
		} 
		#endregion //PercentCompleteColumnIndex
		
		#region OwnerColumnIndex
		/// <summary>
		/// This value defaults to 7 and specifies the column to use when retrieving the 'owner(s)' for a bar.
		/// </summary>
		[ System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.DefaultValue( 7 ) ]
		[ System.ComponentModel.NotifyParentProperty( true ) ]

		public int OwnerColumnIndex
		{
			get
			{
				return this._ownerColumnIndex;
			}
			set
			{
				this._ownerColumnIndex = value;
			}
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeOwnerColumnIndex()
		{
			// Persisted only when it differs from the default 7.
			return this.OwnerColumnIndex != 7;
		}

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void ResetOwnerColumnIndex()
		{
			this.OwnerColumnIndex = 7;
		} 
		#endregion //OwnerColumnIndex

		#endregion Public Properties

		#region Public Methods
		
		#region ShouldSerialize

		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public bool ShouldSerialize()
		{
			// True when any column index differs from its default; GanttChartAppearance uses this
			// to decide whether Columns is written.
			return this.ShouldSerializeEndTimeColumnIndex()
				|| this.ShouldSerializeIDColumnIndex()
				|| this.ShouldSerializeItemLabelsColumnIndex()
				|| this.ShouldSerializeLinkToColumnIndex()
				|| this.ShouldSerializePercentCompleteColumnIndex()
				|| this.ShouldSerializeSeriesLabelsColumnIndex()
				|| this.ShouldSerializeStartTimeColumnIndex()
				|| this.ShouldSerializeOwnerColumnIndex();
		}
		#endregion //ShouldSerialize

		#region Reset
		/// <summary>
		/// Resets the object to an initial state
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never ) ]
		public void Reset()
		{
			// Resets all eight indexes to the defaults 0 to 7; the order of the calls does not
			// matter because each only stores a value.
			this.ResetEndTimeColumnIndex();
			this.ResetIDColumnIndex();
			this.ResetItemLabelsColumnIndex();
			this.ResetLinkToColumnIndex();
			this.ResetPercentCompleteColumnIndex();
			this.ResetSeriesLabelsColumnIndex();
			this.ResetStartTimeColumnIndex();
			this.ResetOwnerColumnIndex();
		}
		#endregion //Reset
		#endregion //Public Methods
	}
}
