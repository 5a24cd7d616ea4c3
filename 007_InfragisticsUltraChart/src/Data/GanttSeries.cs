using System;
using System.ComponentModel;
using System.Globalization;

using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;

using Infragistics.UltraChart.Resources.Appearance;
using System.Data;
using System.Web.UI;


namespace Infragistics.UltraChart.Data
{
	public class GanttSeries : SeriesBase 
	{
		private GanttItemCollection _items;
        private GanttSeriesDataAppearance _Data;

        /// <summary>
        /// Returns the GetDataAppearance, used internally to facilitate Data Binding
        /// </summary>
        /// <returns>New Series Data Appearance</returns>
        protected override SeriesDataAppearance GetDataAppearance()
        {
            return this.Data;
        }

		public GanttSeries() : this("")
		{
		}

		public GanttSeries(string key): this((IChartComponent)null)
		{
			this.Key = key;
		}

		private string _key = "";

		public GanttSeries( IChartComponent chartComponent) : base(chartComponent)
		{
			// Replaces the palette the base constructor built, using the same component.
			this.SetPEs(new PaintElementCollection(chartComponent));
			this._items = new GanttItemCollection(chartComponent);
            this.Data = new GanttSeriesDataAppearance(chartComponent);
		}

		#region ProvidePoints
		public override IProvideDataPoints ProvidePoints()
		{
			return this.Items;
		}
		#endregion //ProvidePoints

		#region Clone

		protected override ISeries OnClone()
		{
			return this.Clone();
		}

		public GanttSeries Clone()
		{
			// This constructor sets no component, so the component is copied afterwards and passed
			// on to the new Items.
			GanttSeries s = new GanttSeries(this.Key);

			s.Key = this.Key;
			s.Visible = this.Visible;
			s.ChartComponent = this.ChartComponent;
			foreach (GanttItem i in this.Items)
			{
				s.Items.Add(i.Clone());
			}
			s.Label = this.Label;
			// The palette is cloned so the copy does not share PaintElements with the original.
			s.SetPEs(this.PEs.Clone());

			return s;
		}
		#endregion //Clone


		#region Items
		/// <summary>
		/// Gets a collection of <see cref="GanttItem"/> objects that are extracted from the specified DataSource
		/// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("SR_20053_35")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GanttItemCollection Items
		{
			get
			{
				return this._items;
			}
		}
		#endregion //Items

		#region Points

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GanttItemCollection Points
		{
			get
			{
				return this.Items;
			}
		}

		#endregion //Points

		#region Key

		[LocalizedDescription("SR_20053_36")]
		public override string Key
		{
			get
			{
				return this._key;
			}
			set
			{
				this._key = value;
			}
		}
		#endregion //Key


		#region Data



        /// <summary>
        /// Gets/Sets the <see cref="GanttSeriesDataAppearance"/> that is used to extract data for series that are data bound.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GanttSeriesDataAppearance Data
        {
            get { return this._Data; }
            set { this._Data = value; }
        }

        #endregion //Data

		#region InitializeData

		/// <summary>
		/// Initializes the new GanttItems specified in the <see cref="GanttSeriesDataAppearance"/>
		/// </summary>
		protected override void InitializeData()
		{
			base.InitializeData();

			// Only DataTable sources are read; any other source leaves Items with just the
			// hand-added points.
			if (this.Data != null && this.Data.DataSource != null && this.Data.DataSource is DataTable)
			{
				DataTable dt = ((DataTable)this.Data.DataSource);

				for (int i = 0; i < dt.Rows.Count; i++)
				{					
					// Deleted rows are skipped, as in NumericSeries, since reading their values throws.
					if (dt.Rows[i].RowState == DataRowState.Deleted)
						continue;

					// Rows with the same label collect into one item, one time entry per row, in
					// row order.
					string key = dt.Rows[i][this.Data.LabelColumn].ToString();
					if (this.Items[key] == null)
						this.Items.Add(new GanttItem(key));

					// DateTime values are used as they are. Others go through culture-dependent
					// DateTime.Parse, so an unparsable or DBNull cell throws here.
					object start = dt.Rows[i][this.Data.StartTimeColumn];
					object end = dt.Rows[i][this.Data.EndTimeColumn];
					DateTime startTime = start is DateTime ? (DateTime)start : DateTime.Parse(start.ToString());
					DateTime endTime = end is DateTime ? (DateTime)end : DateTime.Parse(end.ToString());
					int index = this.Items[key].Times.Add(new GanttTimeEntry(startTime, endTime));
					double id = 0;
					// Numeric cells parse leniently; a blank or invalid value stays 0, and
					// fractions are truncated by the cast (3.9 becomes 3).
					double.TryParse( dt.Rows[i][this.Data.TimeEntryIDColumn].ToString(), NumberStyles.Any, null, out id );
					this.Items[key].Times[index].ID = (int) id;
					double linkID = 0;
					double.TryParse( dt.Rows[i][this.Data.LinkToIDColumn].ToString(), NumberStyles.Any, null, out linkID );
					this.Items[key].Times[index].LinkToID = (int) linkID;
					double percent = 0;
					double.TryParse( dt.Rows[i][this.Data.PercentCompleteColumn].ToString(), NumberStyles.Any, null, out percent );
					this.Items[key].Times[index].PercentComplete = percent;
					this.Items[key].Times[index].Owner = dt.Rows[i][this.Data.OwnerColumn].ToString();
					// Marks the item as bound so the next InitializeData removes and rebuilds it.
					this.Items[key].DataBound = true;

				}
			}
		}
		#endregion //InitializeData	

		#region DataBind

		#region DataBind(System.Data.DataTable dataTable, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn, string labelColumn)
		/// <summary>
		/// Binds a GanttSeries to the specified <see cref="System.Data.DataTable"/>
		/// </summary>
		/// <param name="dataTable">The source of the data.</param>
		/// <param name="endTimeColumn">The name of the End column</param>
		/// <param name="linkToIDColumn">The name of the LinkTo column</param>
		/// <param name="ownerColumn">The name of the Owner column</param>
		/// <param name="percentCompleteColumn">The name of the PercentComplete column</param>
		/// <param name="startTimeColumn">The name of the Start column</param>
		/// <param name="timeEntryIDColumn">The name of the ID column</param>
		/// <param name="labelColumn">The name of the LabelColumn</param>
		public void DataBind(System.Data.DataTable dataTable, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn,
						 string labelColumn)
		{
				this.Data.DataSource = dataTable;
				this.Data.EndTimeColumn = endTimeColumn;
				this.Data.LinkToIDColumn = linkToIDColumn;
				this.Data.OwnerColumn = ownerColumn;
				this.Data.PercentCompleteColumn = percentCompleteColumn;
				this.Data.StartTimeColumn = startTimeColumn;
				this.Data.TimeEntryIDColumn = timeEntryIDColumn;
				this.Data.LabelColumn = labelColumn;

				this.DataBind();
		}
		#endregion DataBind(System.Data.DataTable dataTable )

		#region DataBind(System.Data.DataTable dataTable, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn)
		/// <summary>
		/// Binds a GanttSeries to the specified <see cref="System.Data.DataTable"/>
		/// </summary>
		/// <param name="dataTable">The source of the data.</param>
		/// <param name="endTimeColumn">The name of the End column</param>
		/// <param name="linkToIDColumn">The name of the LinkTo column</param>
		/// <param name="ownerColumn">The name of the Owner column</param>
		/// <param name="percentCompleteColumn">The name of the PercentComplete column</param>
		/// <param name="startTimeColumn">The name of the Start column</param>
		/// <param name="timeEntryIDColumn">The name of the ID column</param>
		public void DataBind(System.Data.DataTable dataTable, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn)
		{
			this.Data.DataSource = dataTable;
			this.Data.EndTimeColumn = endTimeColumn;
			this.Data.LinkToIDColumn = linkToIDColumn;
			this.Data.OwnerColumn = ownerColumn;
			this.Data.PercentCompleteColumn = percentCompleteColumn;
			this.Data.StartTimeColumn = startTimeColumn;
			this.Data.TimeEntryIDColumn = timeEntryIDColumn;

			this.DataBind();
		}
		#endregion DataBind(System.Data.DataTable dataTable, endTimeColumn, linkToIDColumn, ownerColumn, percentCompleteColumn, startTimeColumn, timeEntryIDColumn)


		#region DataBind(System.Data.DataSet dataSet, int tableIndex, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn, string labelColumn)
		/// <summary>
		/// Binds a GanttSeries to the specified <see cref="System.Data.DataTable"/>
		/// </summary>
		/// <param name="dataSet">The source of the data.</param>
		/// <param name="tableIndex">The table within the DataSet to create this series from.</param>
		/// <param name="endTimeColumn">The name of the End column</param>
		/// <param name="linkToIDColumn">The name of the LinkTo column</param>
		/// <param name="ownerColumn">The name of the Owner column</param>
		/// <param name="percentCompleteColumn">The name of the PercentComplete column</param>
		/// <param name="startTimeColumn">The name of the Start column</param>
		/// <param name="timeEntryIDColumn">The name of the ID column</param>
		/// <param name="labelColumn">The name of the LabelColumn</param>
		public void DataBind(System.Data.DataSet dataSet, int tableIndex, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn,
						 string labelColumn)
		{
			if (dataSet == null)
				throw new System.ArgumentNullException("dataSet");

			// tableIndex must be a valid table index of the DataSet, or the Tables lookup throws.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.EndTimeColumn = endTimeColumn;
			this.Data.LinkToIDColumn = linkToIDColumn;
			this.Data.OwnerColumn = ownerColumn;
			this.Data.PercentCompleteColumn = percentCompleteColumn;
			this.Data.StartTimeColumn = startTimeColumn;
			this.Data.TimeEntryIDColumn = timeEntryIDColumn;
			this.Data.LabelColumn = labelColumn;

			this.DataBind();
		}
		#endregion DataBind(System.Data.DataSet dataSet, int tableIndex, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn, string labelColumn)


		#region DataBind(System.Data.DataSet dataSet, int tableIndex, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn)
		/// <summary>
		/// Binds a GanttSeries to the specified <see cref="System.Data.DataTable"/>
		/// </summary>
		/// <param name="dataSet">The source of the data.</param>
		/// <param name="tableIndex">The table within the DataSet to create this series from.</param>
		/// <param name="endTimeColumn">The name of the End column</param>
		/// <param name="linkToIDColumn">The name of the LinkTo column</param>
		/// <param name="ownerColumn">The name of the Owner column</param>
		/// <param name="percentCompleteColumn">The name of the PercentComplete column</param>
		/// <param name="startTimeColumn">The name of the Start column</param>
		/// <param name="timeEntryIDColumn">The name of the ID column</param>
		public void DataBind(System.Data.DataSet dataSet, int tableIndex, string endTimeColumn, string linkToIDColumn, string ownerColumn, string percentCompleteColumn, string startTimeColumn, string timeEntryIDColumn)
		{
			// Same as the overload above but leaves LabelColumn at its current value.
			if (dataSet == null)
				throw new System.ArgumentNullException("dataSet");

			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.EndTimeColumn = endTimeColumn;
			this.Data.LinkToIDColumn = linkToIDColumn;
			this.Data.OwnerColumn = ownerColumn;
			this.Data.PercentCompleteColumn = percentCompleteColumn;
			this.Data.StartTimeColumn = startTimeColumn;
			this.Data.TimeEntryIDColumn = timeEntryIDColumn;

			this.DataBind();
		}
		#endregion DataBind(System.Data.DataSet dataSet, endTimeColumn, linkToIDColumn, ownerColumn, percentCompleteColumn. startTimeColumn, timeEntryIDColumn)

		#endregion //DataBind

	}


}
