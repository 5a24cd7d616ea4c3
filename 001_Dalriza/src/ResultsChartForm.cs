/*
 * Lists projects and draws their progress scores as line charts with the Infragistics chart
 * control. Activating a list item calls RefreshChart, which either charts the active project alone
 * or charts it with up to two neighbours; in both cases ProjectGoal.CollectProgressScores fills a
 * shared date table and one score table per project, which are turned into a DataTable with one
 * date column and one int column per series. The refresh methods set startPeriod and endPeriod,
 * and ApplyTickmarkInterval reads them afterwards; zooming the chart reruns it. The checkbox
 * handlers act only while activated is true, and OnClosed writes the checkbox states back into the
 * wrapper's settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;

public partial class ResultsChartForm : Form
{
	// Chart Colors
	protected static Color[] PaletteColors = new Color[]{
		Color.Red,
		Color.Navy,
		Color.Green,
		Color.Firebrick,
		Color.Purple,
		Color.DarkOrange,
		Color.Black
	};

	#region Private Instance Members

	/// <summary>
	/// Occupies the same bounds as chartCtrl (8,216 and 824x304), and each refresh path shows it
	/// whenever it hides the chart.
	/// </summary>
	private System.Windows.Forms.Label noDateLabel;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor activeProjectsOnlyCheck;
	/// <summary>
	/// Its state is passed as the first argument of CollectProgressScores in both chart paths.
	/// </summary>
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor normalizeDatesCheck;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor progressReviewCheck;
	private System.ComponentModel.IContainer components;
	private Infragistics.Win.Misc.UltraButton printButton;
	private Infragistics.Win.Misc.UltraButton cancelButton;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor progressReviewDaysCheck;
	private Infragistics.Win.Misc.UltraButton exportButton;
	private Infragistics.Win.Misc.UltraButton newProgressButton;
	private System.Windows.Forms.Panel topPanel;
	private System.Windows.Forms.Panel panel1;
	/// <summary>
	/// Each item's Tag is read as a Project3, and items whose Tag is not one are skipped when
	/// charting.
	/// </summary>
	private Infragistics.Win.UltraWinListView.UltraListView projectList;
	private Infragistics.Win.UltraWinChart.UltraChart chartCtrl;
	private Infragistics.Win.Misc.UltraButton dayButton;
	/// <summary>
	/// When checked, RefreshChart hands off to RefreshSingleItemChart, and the print button can be
	/// enabled; it starts checked.
	/// </summary>
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor relProgressChk;
	private Infragistics.Win.Misc.UltraButton compareButton;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor compareDaysCheck;
	private ImageList projImageList;

	// Wrapper
	private ViewContext wrapper;
	/// <summary>
	/// Every CheckedChanged handler and resultArea_Changed refreshes only while this is true.
	/// </summary>
	private bool activated;

	// Dates for chart
	private DateTime startPeriod;
	/// <summary>
	/// Together with startPeriod, this first spans the 30 days ending today and is then narrowed to
	/// the first and last charted date; ApplyTickmarkInterval uses the difference.
	/// </summary>
	private DateTime endPeriod;

	#endregion

	#region Public Static Methods
	// Add ordering by result area to data set items
	public static System.Collections.ArrayList GroupByResultArea(System.Collections.ArrayList items)
	{
		// Create new hash table to contain list of result areas
		// and the set of items associated with it
		System.Collections.Hashtable resultAreaTable =
			new System.Collections.Hashtable();

		// Create new array list to contain a sorted list of the result area names
		System.Collections.ArrayList resultAreaNames =
			new System.Collections.ArrayList();
		
		// Loop through our set of data
		foreach(Project3 di in items)
		{
			// The name is the Hashtable key, so a null ResultAreaName throws, and an element that
			// is not a Project3 fails the foreach cast.
			string resultAreaName = di.ResultAreaName;

			// Get the items in the result area hash table
			// containing this result area.
			System.Collections.ArrayList resultAreaChildren = 
				(System.Collections.ArrayList) resultAreaTable[resultAreaName];
			
			// If there is nothing currently in the table then add
			// it and create a new array list to go along with it.
			if(resultAreaChildren == null)
			{
				// On the first sighting of a name, a bucket is created and the name is recorded
				// once, so resultAreaNames has no duplicates to sort.
				resultAreaChildren = new System.Collections.ArrayList();
				resultAreaTable[resultAreaName] = resultAreaChildren;
				resultAreaNames.Add(resultAreaName);
			}

			// Now add our data item to the list associated with this
			// specific result area
			resultAreaChildren.Add(di);
		}

		// Sort our result area names
		resultAreaNames.Sort();

		// Clear out our original items
		items.Clear();

		// Loop through our result areas and add the data items contained
		// in each.
		foreach(string resultAreaName in resultAreaNames)
		{
			// Get our list of items for this result are
			System.Collections.ArrayList resultAreaList =
				(System.Collections.ArrayList) resultAreaTable[resultAreaName];
			
			// Items keep their original order within each area, so [A1, B1, A2] becomes [A1, A2,
			// B1].
			items.AddRange(resultAreaList);
		}
		// The caller's own list is emptied and refilled, so any holder of that instance sees the
		// new order; an empty input comes back empty.
		return items;
	}
	#endregion

	#region Protected Method

	/// <summary>
	/// Charts the active project together with up to two neighbours, unless single-item mode is on.
	/// Only projects whose goal record has a nonzero ProgressReviewSchedule are charted, and the
	/// chart is hidden unless there are at least two distinct dates.
	/// </summary>
	protected void RefreshChart()
	{
		// If there is no wrapper then we aren't running
		if(wrapper == null || this.IsDisposed)
			return;

		// See if the user wants to see only the active project
		if(this.relProgressChk.Checked)
		{
			this.RefreshSingleItemChart();
			return;
		}

		// Only the single-item path sets a title, so it is cleared here to drop any leftover
		// project name.
		this.chartCtrl.TitleTop.Text = "";
		
		// Assume nothing is wrong
		noDateLabel.Visible = false;

		// See if we have any project items 
		if(this.projectList.Items.Count == 0)
		{
			// Even with an empty list the method carries on: start becomes 0, end becomes -1 and
			// numberOfProjects becomes 0, so nothing is charted and the no-data branch runs.
			this.chartCtrl.Visible = false;
			noDateLabel.Visible = true;
		}
		else
		{
			this.chartCtrl.Visible = true;
		}

		// Get our selected project index
		int selectedProjectItem = 0;
		if(this.projectList.ActiveItem != null)
			selectedProjectItem = this.projectList.ActiveItem.Index;

		// Determine up to two additional projects to chart
		// with the selected project.
		int startProj = System.Math.Max(0, selectedProjectItem - 1);
		// The window normally runs from one before to one after the selection, but always reaches
		// index 2; with 10 items, selection 0 gives 0..2 and selection 5 gives 4..6.
		int endProj = System.Math.Max(selectedProjectItem + 1, 2);

		// If the end project has exceeded our proj list then try
		// to restore a 1-2 visible project view
		if(endProj >= this.projectList.Items.Count)
		{
			// This pulls the window back inside the list; with 10 items, selection 9 gives an end
			// of 10, which becomes 9 with a start of 7.
			endProj = this.projectList.Items.Count - 1;
			startProj = System.Math.Max(0, endProj - 2);
		}

		// Determine how many projects to show
		int numberOfProjects = System.Math.Min(this.projectList.Items.Count, endProj - startProj + 1);

		System.Collections.ArrayList projAdded = new System.Collections.ArrayList(numberOfProjects); 

		// Loop through each project and retrieve the
		for(int p = 0; p < numberOfProjects; p++)
		{
			if(p + startProj < this.projectList.Items.Count)
			{
				Project3 pInfo = this.projectList.Items[startProj + p].Tag as Project3;

				// Make sure we have a project for this record
				if(pInfo != null)
				{
					ProjectGoal projData =
						pInfo.GetGoalRecord(false);

					// projAdded holds list indices rather than projects; an index is added only if
					// a goal record exists and has a nonzero schedule.
					if(projData != null && projData.ProgressReviewSchedule != 0)
						projAdded.Add(p + startProj);
				}
			}
		}
		
		// Create a data table to contain our data
		DataTable dataTable = new DataTable();

		// Add columns, first is our date columns, which
		// we don't want sorted.
		DataColumn myImagesColumn = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u001E;.?"), typeof(System.DateTime));
		// Column 0 holds the dates and is later used as the row labels.
		dataTable.Columns.Add(myImagesColumn);

		// Need to determine how many columns
		foreach(int idxItem in projAdded)
		{
			// One int column is added per charted project; the list index in the name keeps each
			// column name distinct.
			myImagesColumn = new DataColumn(StringDecoder.DecodeString("\u001D5;6")+idxItem.ToString(), typeof(int));
			dataTable.Columns.Add(myImagesColumn);
		}


		// Set our range of dates for display
		endPeriod = DateTime.Today;
		startPeriod = this.endPeriod.AddDays(-30);

		// The same flag is passed to every project's score collection.
		bool useImages = this.normalizeDatesCheck.Checked;

		// Store our data
		System.Collections.Hashtable dataPts = new System.Collections.Hashtable();
					
		{
			// Get the data for our projects
			System.Collections.ArrayList projList = new System.Collections.ArrayList();
			// Judging by how they are read below, dataPts collects DateTime keys shared across all
			// projects, and each projTable maps a date to that project's score stored as a byte.
			foreach(int projItem in projAdded)
			{
				if(projItem < this.projectList.Items.Count)
				{
					Project3 pInfo = this.projectList.Items[projItem].Tag as Project3;

					// Make sure we have a project for this record
					if(pInfo != null)
					{
						ProjectGoal projData =
							pInfo.GetGoalRecord(true);

						System.Collections.Hashtable projTable =
							new System.Collections.Hashtable();

						// The i-th table added here feeds column i+1 below, so this list must stay
						// in projAdded order.
						projList.Add(projTable);

						projData.CollectProgressScores(useImages, startPeriod, endPeriod, dataPts,
							projTable);
					}
				}
			}

			System.Collections.ArrayList dateList = new System.Collections.ArrayList(dataPts.Keys);
			// The dates are sorted ascending, so the first and last entries bound the period.
			dateList.Sort();

			// A single date gives no line to draw, so at least two distinct dates are needed.
			if(projAdded.Count > 0 && dateList.Count > 1)
			{
				startPeriod = (DateTime)dateList[0];
				endPeriod = (DateTime)dateList[dateList.Count-1];

				int numberOfProjectsAdded = projAdded.Count;

				foreach(DateTime d in dateList)
				{
					DataRow dataRow = dataTable.NewRow();

					// Need to add date field
					dataRow[0] = d.Date;
					
					// Add default data to the columns
					for(int i = 0; i < numberOfProjectsAdded; i++)
					{
						// If a project has no score on this date it plots at 5, the middle of the
						// Y axis, which InitializeComponent fixes at a maximum of 10.
						dataRow[i+1] = 5;
						if(i < projList.Count)
						{
							System.Collections.Hashtable projTable =
								(System.Collections.Hashtable) projList[i];

							object tempObj = projTable[d];

							if(tempObj != null)
							{
								// The value is unboxed as a byte and then widened; a boxed value
								// of any other type throws InvalidCastException.
								dataRow[i+1] = (int)(byte)tempObj;
							}
						}
					}
					dataTable.Rows.Add(dataRow);
				}

				// Set chart type
				this.chartCtrl.ChartType = ChartType.LineChart;

				//Re-setting
				this.chartCtrl.Data.ResetDataSource();
				// The old binding is cleared before the new table is assigned, so series from an
				// earlier refresh do not remain.
				this.chartCtrl.Data.ResetDataFilter();
				this.chartCtrl.DataSource = null;

				// Settting the datasource on the chart
				this.chartCtrl.DataSource = dataTable;

				// Trnspose rows and columns
				chartCtrl.Data.SwapRowsAndColumns = true;

				// Set Row Labels
				chartCtrl.Data.RowLabelsColumn = 0;
				// With rows and columns swapped, each project column becomes a series and the date
				// column labels the points.
				chartCtrl.Data.UseRowLabelsColumn = true;
			
				// Make sure scrolling is on
				chartCtrl.Axis.X.ScrollScale.Visible = true;

				chartCtrl.DataBind();
				chartCtrl.Data.DataBind();
			
				// Set Colors
				chartCtrl.ColorModel.CustomPalette = PaletteColors;
				// Series take colours from PaletteColors in order, which matches GetSeriesColor
				// below, so each list item's text colour matches its line.
				chartCtrl.ColorModel.ModelStyle = ColorModels.CustomLinear;

				int d2 = 0;
				foreach(int idxItem in projAdded)
				{
					if(idxItem < this.projectList.Items.Count)
					{		
						Infragistics.Win.UltraWinListView.UltraListViewItem projItem =
							this.projectList.Items[idxItem];

						// d2 counts only the charted items, so the n-th series and its list item
						// share palette entry n.
						projItem.Appearance.ForeColor = this.GetSeriesColor(d2);
						projItem.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
						d2++;
					}
				}

				string format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
				// The current culture's short date pattern, with one decoded token replaced by
				// another, becomes the X axis label format.
				format = format.Replace(StringDecoder.DecodeString("####"), StringDecoder.DecodeString("##"));

				this.chartCtrl.Axis.X.Labels.ItemFormatString = string.Format("{0}", format);
				this.chartCtrl.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Custom;
				this.chartCtrl.Axis.Y.Labels.ItemFormatString = "";

				// This must run after startPeriod and endPeriod have been narrowed to the actual
				// dates.
				ApplyTickmarkInterval();

				// The early return skips the no-data branch below.
				return;
			}
			else
			{
				// Display
				this.chartCtrl.Visible = false;
				this.noDateLabel.Visible = true;
			}
		}

	}
	/// <summary>
	/// Picks the X tick spacing from the shown span, that is the period length times the scroll
	/// scale. A 30-day span at scale 1 gives weekly ticks, 100 days gives ticks every 2 weeks, 200
	/// days every month, and 400 days every 2 months.
	/// </summary>
	protected void ApplyTickmarkInterval()
	{
		// Determine current time range
		TimeSpan currentTimeScale = endPeriod - startPeriod;

		// Rough number of days are periods represents * multiplier
		double daysDisplayed = currentTimeScale.TotalDays * chartCtrl.Axis.X.ScrollScale.Scale;

		// 720 displayed days or fewer falls through to the next bands: above 360, above 160, above
		// 120, above 80, and otherwise weekly.
		if(daysDisplayed > 360 * 2)
		{
			// Set tickmark visiblity
			chartCtrl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Months;
			chartCtrl.Axis.X.TickmarkInterval = 4.0;
		}
		else if(daysDisplayed > 360)
		{
			// Set tickmark visiblity
			chartCtrl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Months;
			chartCtrl.Axis.X.TickmarkInterval = 2.0;
		}
		else if(daysDisplayed > 140 + 20)
		{
			// Set tickmark visiblity
			chartCtrl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Months;
			chartCtrl.Axis.X.TickmarkInterval = 1.0;
		}
		else if(daysDisplayed > 120)
		{
			chartCtrl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Weeks;
			chartCtrl.Axis.X.TickmarkInterval = 3.0;
		}
		else if(daysDisplayed > 80)
		{
			// Set tickmark visiblity
			chartCtrl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Weeks;
			chartCtrl.Axis.X.TickmarkInterval = 2.0;
		}
		else
		{
			// Set tickmark visiblity
			chartCtrl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Weeks;
			chartCtrl.Axis.X.TickmarkInterval = 1.0;
		}
	}
	/// <summary>
	/// Charts only the active project in a single int column, with the project name as the title.
	/// With no active item it shows the no-data label and returns.
	/// </summary>
	protected void RefreshSingleItemChart()
	{
		// Assume nothing is wrong
		noDateLabel.Visible = false;

		// See if we have any project items
		if(this.projectList.Items.Count == 0)
		{
			this.chartCtrl.Visible = false;
			this.noDateLabel.Visible = true;
		}
		else
		{
			this.chartCtrl.Visible = true;
		}

		// Get our selected project index, without one there is nothing to show
		int selectedProjectItem = 0;
		// Unlike RefreshChart, which falls back to index 0, a missing active item means nothing is
		// shown.
		if(this.projectList.ActiveItem != null)
		{
			selectedProjectItem = this.projectList.ActiveItem.Index;
		}
		else
		{
			this.chartCtrl.Visible = false;
			this.noDateLabel.Visible = true;
			return;
		}

		DataTable dataTable = new DataTable();

		// Add columns, first is our date columns, which
		// we don't want sorted.
		DataColumn myDataColumn = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u001E;.?"), typeof(System.DateTime));
		dataTable.Columns.Add(myDataColumn);

		myDataColumn = new DataColumn(StringDecoder.DecodeString("\u001D5;6\t95(?"), typeof(int));
		dataTable.Columns.Add(myDataColumn);

		// Set our range of dates for display
		endPeriod = DateTime.Today;
		startPeriod = this.endPeriod.AddDays(-30);

		bool useImages = this.normalizeDatesCheck.Checked;

		// Store our data
		System.Collections.Hashtable dataPts = new System.Collections.Hashtable();
		System.Collections.ArrayList projList = new System.Collections.ArrayList();
		bool hasProgress = false;

		// This point is reached only with an active item, so the index is within the list.
		Project3 project = this.projectList.Items[selectedProjectItem].Tag as Project3;

		if(project != null)
		{
			this.chartCtrl.TitleTop.Text = string.Format("{0}", project.Name);

			ProjectGoal data =
				project.GetGoalRecord(true);

			// hasProgress is set only when the schedule is nonzero, so an unscheduled project
			// produces the no-data label.
			if(data.ProgressReviewSchedule != 0)
			{
				hasProgress = true;

				System.Collections.Hashtable projTable =
					new System.Collections.Hashtable();

				projList.Add(projTable);

				data.CollectProgressScores(useImages, startPeriod,
					endPeriod, dataPts, projTable);
			}
		}

		// Set our data to display
		System.Collections.ArrayList dates = new System.Collections.ArrayList(dataPts.Keys);
		dates.Sort();

		// As in RefreshChart, at least two distinct dates are needed.
		if(hasProgress && dates.Count > 1)
		{
			startPeriod = (DateTime)dates[0];
			endPeriod = (DateTime)dates[dates.Count-1];

			foreach(DateTime d in dates)
			{
				DataRow dataRow = dataTable.NewRow();
				// Need to add date field
				dataRow[0] = d;

				// Add default data to the columns
				dataRow[1] = 5;

				System.Collections.Hashtable projTable =
					(System.Collections.Hashtable) projList[0];

				object tempObj = projTable[d];

				if(tempObj != null)
				{
					// This uses the same byte unboxing as the multi-project path, and a missing
					// score stays at 5.
					dataRow[1] = (int)(byte)tempObj;
				}

				dataTable.Rows.Add(dataRow);
			}

			// Set chart type
			this.chartCtrl.ChartType = ChartType.LineChart;

			// Only DataSource is cleared here; the data source and filter resets used by
			// RefreshChart are not repeated.
			this.chartCtrl.DataSource = null;
			// Settting the datasource on the chart
			this.chartCtrl.DataSource = dataTable;

			// Trnspose rows and columns
			chartCtrl.Data.SwapRowsAndColumns = true;

			// Set Row Labels
			chartCtrl.Data.RowLabelsColumn = 0;
			chartCtrl.Data.UseRowLabelsColumn = true;

			// Make sure scrolling is on
			chartCtrl.Axis.X.ScrollScale.Visible = true;

			chartCtrl.DataBind();
			chartCtrl.Data.DataBind();
		
			// Set Colors
			chartCtrl.ColorModel.CustomPalette = PaletteColors;
			chartCtrl.ColorModel.ModelStyle = ColorModels.CustomLinear;

			int idxItem = selectedProjectItem;

			if(idxItem < this.projectList.Items.Count)
			{		
				UltraListViewItem projItem =
					this.projectList.Items[idxItem];

				// The single series gets the first palette colour, and its list item is coloured
				// to match.
				projItem.Appearance.ForeColor = this.GetSeriesColor(0);
				projItem.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			}

			// This path uses the chart's default X label format instead of the culture date
			// pattern.
			this.chartCtrl.Axis.X.Labels.ItemFormatString = "";
			this.chartCtrl.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Custom;
			this.chartCtrl.Axis.Y.Labels.ItemFormatString = "";

			ApplyTickmarkInterval();

			return;
		}

		// Display
		this.chartCtrl.Visible = false;
		this.noDateLabel.Visible = true;
	}
	/// <summary>
	/// Indices 0 to 6 map to PaletteColors; any other index, including a negative one, gives Black,
	/// which is also entry 6.
	/// </summary>
	protected Color GetSeriesColor(int i)
	{
		// Use default color if nothing
		// is available
		if(i >= 0 && i < PaletteColors.Length)
			return PaletteColors[i];
		return Color.Black;
	}

	#endregion

	#region Events

	/// <summary>
	/// The settings are saved before base.OnClosed runs, and only if a wrapper exists.
	/// </summary>
	protected override void OnClosed(System.EventArgs e)
	{
		// Pass dialog state information to wrapper
		if(wrapper != null)
		{
			ViewContext tempWrap = wrapper;
			// relProgressChk is saved as DayInitiatives, progressReviewCheck as TimeFocus, and
			// compareDaysCheck as CompareOnly; the other checkboxes map by name.
			tempWrap.GetSettings().ResultsChart.DayInitiatives = relProgressChk.Checked;
			tempWrap.GetSettings().ResultsChart.ActiveProjects = this.activeProjectsOnlyCheck.Checked;
			tempWrap.GetSettings().ResultsChart.NormalizeProjectDates = this.normalizeDatesCheck.Checked;
			tempWrap.GetSettings().ResultsChart.TimeFocus = this.progressReviewCheck.Checked;
			tempWrap.GetSettings().ResultsChart.ProgressReviewOnly = this.progressReviewDaysCheck.Checked;
			tempWrap.GetSettings().ResultsChart.CompareOnly = this.compareDaysCheck.Checked;
		}
		base.OnClosed(e);
	}
	
	/// <summary>
	/// Does nothing for a null item or a Tag that is not a Project3.
	/// </summary>
	protected void OpenItemEditor(Infragistics.Win.UltraWinListView.UltraListViewItem projItem)
	{
		if(projItem != null && projItem.Tag != null)
		{
			Project3 pInfo =
				projItem.Tag  as Project3;
						
			if(pInfo != null)
			{
				// The "as" cast makes any result that is not a GoalDetailForm null, and in that
				// case no form is shown.
				GoalDetailForm goalForm = AppearanceStyles.OpenOrActivateForm(wrapper, 80, pInfo.ProjectId, typeof(GoalDetailForm), false) as GoalDetailForm;

				if(goalForm != null)
					goalForm.ShowForm();
			}
		}
	}

	/// <summary>
	/// Creates the controls, sets their layout and wires every event handler named in this class.
	/// The SuspendLayout/ResumeLayout and BeginInit/EndInit pairs bracket all settings, so the
	/// chart and list apply them together.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.UltraChart.Resources.Appearance.PaintElement paintelement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
		Infragistics.UltraChart.Resources.Appearance.GradientEffect gradienteffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
		Infragistics.UltraChart.Resources.Appearance.LineChartAppearance lineChartAppearance = new Infragistics.UltraChart.Resources.Appearance.LineChartAppearance();
		Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn(StringDecoder.DecodeString("\u0008?,3?-"));
		Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn(StringDecoder.DecodeString("\u0008;4=?"));
		Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;"));
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsChartForm));
		this.topPanel = new System.Windows.Forms.Panel();
		this.progressReviewDaysCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.newProgressButton = new Infragistics.Win.Misc.UltraButton();
		this.printButton = new Infragistics.Win.Misc.UltraButton();
		this.relProgressChk = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.cancelButton = new Infragistics.Win.Misc.UltraButton();
		this.panel1 = new System.Windows.Forms.Panel();
		this.progressReviewCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.activeProjectsOnlyCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.normalizeDatesCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.dayButton = new Infragistics.Win.Misc.UltraButton();
		this.chartCtrl = new Infragistics.Win.UltraWinChart.UltraChart();
		this.projectList = new Infragistics.Win.UltraWinListView.UltraListView();
		this.projImageList = new System.Windows.Forms.ImageList(this.components);
		this.noDateLabel = new System.Windows.Forms.Label();
		this.compareDaysCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.compareButton = new Infragistics.Win.Misc.UltraButton();
		this.exportButton = new Infragistics.Win.Misc.UltraButton();
		this.topPanel.SuspendLayout();
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.chartCtrl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.projectList)).BeginInit();
		this.SuspendLayout();
		// 
		// topPanel
		// 
		this.topPanel.Controls.Add(this.progressReviewDaysCheck);
		this.topPanel.Controls.Add(this.newProgressButton);
		this.topPanel.Controls.Add(this.printButton);
		this.topPanel.Controls.Add(this.relProgressChk);
		this.topPanel.Controls.Add(this.cancelButton);
		this.topPanel.Controls.Add(this.panel1);
		this.topPanel.Controls.Add(this.compareButton);
		this.topPanel.Controls.Add(this.exportButton);
		this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.topPanel.Location = new System.Drawing.Point(0, 0);
		this.topPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		this.topPanel.Size = new System.Drawing.Size(840, 563);
		this.topPanel.TabIndex = 0;
		// 
		// progressReviewDaysCheck
		// 
		this.progressReviewDaysCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.progressReviewDaysCheck.Location = new System.Drawing.Point(248, 536);
		this.progressReviewDaysCheck.Name = StringDecoder.DecodeString("7\u001546#\t25-\t95(?9;(>\u00185\"");
		this.progressReviewDaysCheck.Size = new System.Drawing.Size(160, 20);
		this.progressReviewDaysCheck.TabIndex = 2;
		this.progressReviewDaysCheck.Text = "";
		this.progressReviewDaysCheck.UseMnemonics = true;
		this.progressReviewDaysCheck.CheckedChanged += new System.EventHandler(this.progressReviewDaysCheck_CheckedChanged);
		// 
		// newProgressButton
		// 
		this.newProgressButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.newProgressButton.Location = new System.Drawing.Point(496, 536);
		this.newProgressButton.Name = StringDecoder.DecodeString("7\u0008?-;(>)\u0018/..54");
		this.newProgressButton.TabIndex = 4;
		this.newProgressButton.Text = "|";
		this.newProgressButton.Click += new System.EventHandler(this.newProgressButton_Click);
		// 
		// printButton
		// 
		this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.printButton.Location = new System.Drawing.Point(672, 536);
		this.printButton.Name = StringDecoder.DecodeString("7\n(34.\u0018/..54");
		this.printButton.TabIndex = 6;
		this.printButton.Text = StringDecoder.DecodeString("\n(34|.");
		this.printButton.Click += new System.EventHandler(this.OnPrintButtonClick);
		// 
		// relProgressChk
		// 
		this.relProgressChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.relProgressChk.Checked = true;
		this.relProgressChk.CheckState = System.Windows.Forms.CheckState.Checked;
		this.relProgressChk.Location = new System.Drawing.Point(8, 536);
		this.relProgressChk.Name = StringDecoder.DecodeString("7\u001546#\u001D(;*2\n(5=(?))\t?6?9.?>\u001D5;6\u00185\"");
		this.relProgressChk.Size = new System.Drawing.Size(232, 20);
		this.relProgressChk.TabIndex = 1;
		this.relProgressChk.Text = "";
		this.relProgressChk.UseMnemonics = true;
		this.relProgressChk.CheckedChanged += new System.EventHandler(this.relProgressChk_CheckedChanged);
		// 
		// cancelButton
		// 
		this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.cancelButton.Location = new System.Drawing.Point(760, 536);
		this.cancelButton.Name = StringDecoder.DecodeString("7\u001F\"3.\u0018/..54");
		this.cancelButton.TabIndex = 7;
		this.cancelButton.Text = StringDecoder.DecodeString("\u001F|\"3.");
		this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
		// 
		// panel1
		// 
		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.panel1.Controls.Add(this.progressReviewCheck);
		this.panel1.Controls.Add(this.activeProjectsOnlyCheck);
		this.panel1.Controls.Add(this.normalizeDatesCheck);
		this.panel1.Controls.Add(this.dayButton);
		this.panel1.Controls.Add(this.chartCtrl);
		this.panel1.Controls.Add(this.projectList);
		this.panel1.Controls.Add(this.noDateLabel);
		this.panel1.Controls.Add(this.compareDaysCheck);
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = StringDecoder.DecodeString("7\n(5=(?))\u0008?,3?-\n;4?6");
		this.panel1.Size = new System.Drawing.Size(840, 528);
		this.panel1.TabIndex = 0;
		// 
		// progressReviewCheck
		// 
		this.progressReviewCheck.Checked = true;
		this.progressReviewCheck.CheckState = System.Windows.Forms.CheckState.Checked;
		this.progressReviewCheck.Location = new System.Drawing.Point(368, 184);
		this.progressReviewCheck.Name = StringDecoder.DecodeString("7\t25-\u001E;36#\u0008?,3?-\u00185\"");
		this.progressReviewCheck.TabIndex = 3;
		this.progressReviewCheck.Text = "";
		this.progressReviewCheck.UseMnemonics = true;
		this.progressReviewCheck.CheckedChanged += new System.EventHandler(this.progressOnly_CheckedChanged);
		// 
		// activeProjectsOnlyCheck
		// 
		this.activeProjectsOnlyCheck.Location = new System.Drawing.Point(168, 184);
		this.activeProjectsOnlyCheck.Name = StringDecoder.DecodeString("7\u001546#\t25-\n(5=(?))\u0008?,3?-\u001D5;6)");
		this.activeProjectsOnlyCheck.Size = new System.Drawing.Size(192, 20);
		this.activeProjectsOnlyCheck.TabIndex = 2;
		this.activeProjectsOnlyCheck.Text = "";
		this.activeProjectsOnlyCheck.UseMnemonics = true;
		this.activeProjectsOnlyCheck.CheckedChanged += new System.EventHandler(this.activeProjectsOnly_CheckedChanged);
		// 
		// normalizeDatesCheck
		// 
		this.normalizeDatesCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.normalizeDatesCheck.Location = new System.Drawing.Point(712, 184);
		this.normalizeDatesCheck.Name = StringDecoder.DecodeString("7\u000C3?-\u001B66\n(5=(?))\u001E;.;\u00185\"");
		this.normalizeDatesCheck.TabIndex = 5;
		this.normalizeDatesCheck.Text = "";
		this.normalizeDatesCheck.UseMnemonics = true;
		this.normalizeDatesCheck.CheckedChanged += new System.EventHandler(this.normalizeDates_CheckedChanged);
		// 
		// dayButton
		// 
		this.dayButton.Location = new System.Drawing.Point(16, 184);
		this.dayButton.Name = StringDecoder.DecodeString("7\n?(<5(7\u000E5>;#\u0008?,3?-\u0018/..54");
		this.dayButton.Size = new System.Drawing.Size(144, 23);
		this.dayButton.TabIndex = 1;
		this.dayButton.Text = "Day";
		this.dayButton.Click += new System.EventHandler(this.dayButton_Click);
		// 
		// chartCtrl
		// 
		this.chartCtrl.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
		this.chartCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.chartCtrl.Axis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
		paintelement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
		paintelement1.Fill = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
		this.chartCtrl.Axis.PE = paintelement1;
		this.chartCtrl.Axis.X.Labels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
		this.chartCtrl.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
		this.chartCtrl.Axis.X.Labels.SeriesLabels.FormatString = "";
		this.chartCtrl.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
		this.chartCtrl.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.X.LineThickness = 1;
		this.chartCtrl.Axis.X.TickmarkInterval = 1;
		this.chartCtrl.Axis.X.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Weeks;
		this.chartCtrl.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.DataInterval;
		this.chartCtrl.Axis.X2.Labels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
		this.chartCtrl.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
		this.chartCtrl.Axis.X2.Labels.SeriesLabels.FormatString = "";
		this.chartCtrl.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
		this.chartCtrl.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.X2.Labels.Visible = false;
		this.chartCtrl.Axis.X2.LineThickness = 1;
		this.chartCtrl.Axis.X2.TickmarkIntervalType = Infragistics.UltraChart.Shared.Styles.AxisIntervalType.Months;
		this.chartCtrl.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
		this.chartCtrl.Axis.Y.Labels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
		this.chartCtrl.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
		this.chartCtrl.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
		this.chartCtrl.Axis.Y.Labels.SeriesLabels.FormatString = "";
		this.chartCtrl.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
		this.chartCtrl.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
		this.chartCtrl.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Y.LineThickness = 1;
		this.chartCtrl.Axis.Y.RangeMax = 10;
		this.chartCtrl.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
		this.chartCtrl.Axis.Y.TickmarkInterval = 1;
		this.chartCtrl.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.DataInterval;
		this.chartCtrl.Axis.Y2.Labels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
		this.chartCtrl.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
		this.chartCtrl.Axis.Y2.Labels.SeriesLabels.FormatString = "";
		this.chartCtrl.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
		this.chartCtrl.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Y2.Labels.Visible = false;
		this.chartCtrl.Axis.Y2.LineThickness = 1;
		this.chartCtrl.Axis.Y2.TickmarkInterval = 40;
		this.chartCtrl.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
		this.chartCtrl.Axis.Z.Labels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
		this.chartCtrl.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
		this.chartCtrl.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
		this.chartCtrl.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Z.Labels.Visible = false;
		this.chartCtrl.Axis.Z.LineThickness = 1;
		this.chartCtrl.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
		this.chartCtrl.Axis.Z2.Labels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
		this.chartCtrl.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
		this.chartCtrl.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 7F);
		this.chartCtrl.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
		this.chartCtrl.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
		this.chartCtrl.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
		this.chartCtrl.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.Axis.Z2.Labels.Visible = false;
		this.chartCtrl.Axis.Z2.LineThickness = 1;
		this.chartCtrl.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
		this.chartCtrl.ColorModel.AlphaLevel = 150;
		this.chartCtrl.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
		this.chartCtrl.Effects.Effects.Add(gradienteffect1);
		lineChartAppearance.TreatDateTimeAsString = false;
		this.chartCtrl.LineChart = lineChartAppearance;
		this.chartCtrl.Location = new System.Drawing.Point(8, 216);
		this.chartCtrl.Name = StringDecoder.DecodeString("7\u001D5;6\n(5=(?))\u00192;(.");
		this.chartCtrl.Size = new System.Drawing.Size(824, 304);
		this.chartCtrl.TabIndex = 1;
		this.chartCtrl.TitleBottom.Visible = false;
		this.chartCtrl.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
		this.chartCtrl.TitleTop.Text = "";
		this.chartCtrl.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
		this.chartCtrl.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
		this.chartCtrl.VisibleChanged += new System.EventHandler(this.chartCtrl_VisibleChanged);
		this.chartCtrl.Scaling += new Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventHandler(this.chartCtrl_Scaling);
		// 
		// projectList
		// 
		this.projectList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.projectList.Location = new System.Drawing.Point(8, 8);
		this.projectList.MainColumn.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
		this.projectList.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
		this.projectList.MainColumn.DataType = typeof(string);
		this.projectList.MainColumn.Key = StringDecoder.DecodeString("\u001D5;6");
		this.projectList.MainColumn.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
		this.projectList.MainColumn.Text = StringDecoder.DecodeString("\u001D5;6");
		this.projectList.MainColumn.VisiblePositionInDetailsView = 0;
		this.projectList.MainColumn.Width = 750;
		this.projectList.Name = StringDecoder.DecodeString("7\u001D5;6\u00163).\u000C3?-");
		this.projectList.Size = new System.Drawing.Size(824, 168);
		ultraListViewSubItemColumn1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
		ultraListViewSubItemColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
		ultraListViewSubItemColumn1.DataType = typeof(string);
		ultraListViewSubItemColumn1.Key = StringDecoder.DecodeString("\u0008?,3?-");
		ultraListViewSubItemColumn1.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
		ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 2;
		ultraListViewSubItemColumn2.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
		ultraListViewSubItemColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
		ultraListViewSubItemColumn2.DataType = typeof(string);
		ultraListViewSubItemColumn2.Key = StringDecoder.DecodeString("\u0008;4=?");
		ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 3;
		ultraListViewSubItemColumn3.Key = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;");
		ultraListViewSubItemColumn3.Text = StringDecoder.DecodeString("\u0008?)/6.z\u001B(?;");
		ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 1;
		ultraListViewSubItemColumn3.Width = 150;
		this.projectList.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
																														ultraListViewSubItemColumn1,
																														ultraListViewSubItemColumn2,
																														ultraListViewSubItemColumn3});
		this.projectList.TabIndex = 0;
		this.projectList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
		this.projectList.ViewSettingsDetails.AllowColumnMoving = false;
		this.projectList.ViewSettingsDetails.AllowColumnSorting = false;
		this.projectList.ViewSettingsDetails.ColumnsShowSortIndicators = false;
		this.projectList.ViewSettingsDetails.FullRowSelect = true;
		this.projectList.ViewSettingsDetails.ImageList = this.projImageList;
		this.projectList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_ProjectsList_KeyDown);
		this.projectList.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lv_ProjectsList_ItemActivated);
		this.projectList.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.dg_ProjectsList_ItemDoubleClick);
		// 
		// projImageList
		// 
		this.projImageList.ImageSize = new System.Drawing.Size(16, 16);
		this.projImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("projImageList.ImageStream")));
		this.projImageList.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// noDateLabel
		// 
		this.noDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.noDateLabel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.noDateLabel.Location = new System.Drawing.Point(8, 216);
		this.noDateLabel.Name = StringDecoder.DecodeString("7\u00145.\u001F45/=2\u001E;.;\u0016;8?6");
		this.noDateLabel.Size = new System.Drawing.Size(824, 304);
		this.noDateLabel.TabIndex = 6;
		this.noDateLabel.Text = "";
		this.noDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.noDateLabel.Visible = false;
		// 
		// compareDaysCheck
		// 
		this.compareDaysCheck.Checked = true;
		this.compareDaysCheck.CheckState = System.Windows.Forms.CheckState.Checked;
		this.compareDaysCheck.Location = new System.Drawing.Point(504, 184);
		this.compareDaysCheck.Name = StringDecoder.DecodeString("7\t25-\r??16#\u0008?,3?-\u00185\"");
		this.compareDaysCheck.Size = new System.Drawing.Size(136, 20);
		this.compareDaysCheck.TabIndex = 4;
		this.compareDaysCheck.Text = "compareDaysCheck";
		this.compareDaysCheck.UseMnemonics = true;
		this.compareDaysCheck.CheckedChanged += new System.EventHandler(this.compareDays_CheckedChanged);
		// 
		// compareButton
		// 
		this.compareButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.compareButton.Location = new System.Drawing.Point(584, 536);
		this.compareButton.Name = StringDecoder.DecodeString("7\u0017#\r34)\u0018/..54");
		this.compareButton.TabIndex = 5;
		this.compareButton.Text = "|";
		this.compareButton.Click += new System.EventHandler(this.showNote_Click);
		// 
		// exportButton
		// 
		this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.exportButton.Location = new System.Drawing.Point(408, 536);
		this.exportButton.Name = StringDecoder.DecodeString("7\t95(?9;(>\u0018/..54");
		this.exportButton.TabIndex = 3;
		this.exportButton.Text = StringDecoder.DecodeString("\t|95(?9;(>ttt");
		this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
		// 
		// ResultsChartForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(840, 563);
		this.Controls.Add(this.topPanel);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.DecodeString("~.23)t\u0013954"))));
		this.MinimumSize = new System.Drawing.Size(848, 600);
		this.Name = StringDecoder.DecodeString("\u001D5;6\n(5=(?))\u000E556\u001C5(7");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "";
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.topPanel.ResumeLayout(false);
		this.panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.chartCtrl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.projectList)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion Private Instance Members

	protected void exportButton_Click(object sender,EventArgs e)
	{
		// The report covers the 7 days before today through today, and the finally block disposes
		// it even if the dialog throws.
		DateRangeReportForm report = new DateRangeReportForm(wrapper, System.DateTime.Today.AddDays(-7), System.DateTime.Today);
		try{DialogHelper.ShowDialog(report, null);}
		finally{if(report != null) report.Dispose();}
	}

	/// <summary>
	/// This refreshes the project list rather than the chart, and does so only while activated is
	/// true.
	/// </summary>
	protected void activeProjectsOnly_CheckedChanged(object sender, System.EventArgs e)
	{
		if(activated)
			RefreshProjectList();
	}

	private void compareDays_CheckedChanged(object sender, System.EventArgs e)
	{
		if(activated)
			RefreshProjectList();
	}

	private void resultArea_Changed(object sender, ResultAreaForm2 e)
	{
		if(activated)
			RefreshProjectList();
	}

	/// <summary>
	/// Each item's colour and bold font are reset before RefreshChart re-highlights only the
	/// charted ones; BeginUpdate and EndUpdate batch the repaint.
	/// </summary>
	private void lv_ProjectsList_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
	{
		this.projectList.BeginUpdate();
		try
		{
			// Clear the highlighting of the previously charted projects
			foreach(Infragistics.Win.UltraWinListView.UltraListViewItem item in this.projectList.Items)
			{
				item.Appearance.ResetForeColor();
				item.Appearance.ResetFontData();
			}
			// This runs inside try, so EndUpdate still runs if RefreshChart throws.
			this.RefreshChart();
		}
		finally
		{
			this.projectList.EndUpdate(true);
			this.projectList.Refresh();
		}
	}

	private void dg_ProjectsList_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
	{
		this.OpenItemEditor(e.Item);
	}

	/// <summary>
	/// Selects master projects through two filters and a sort, all on field names decoded at run
	/// time, and lists them in a dialog disposed by the using block.
	/// </summary>
	private void newProgressButton_Click(object sender, System.EventArgs e)
	{
		RecordSelectCriteria rsc = 
			new Dalriza.Record.RecordSelectCriteria(true);

		rsc.AddFilter(StringDecoder.DecodeString("\n(50?9.\u000E#*?"),Dalriza.Record.RecordFilterOperator.GT,0);
		rsc.AddFilter(StringDecoder.DecodeString("\u0013)\u001957*6?.?>"),Dalriza.Record.RecordFilterOperator.Equal,false);

		rsc.AddSort (StringDecoder.DecodeString("\n(35(3.#"),true);

		System.Collections.ArrayList allRecords =
			wrapper.GetDatabase().MasterProjects.Select(rsc);
	
		using(RewardAwardForm progList = new RewardAwardForm(allRecords))
		{
			DialogHelper.ShowDialog(progList,null);
		}
	}

	private void normalizeDates_CheckedChanged(object sender, System.EventArgs e)
	{
		if(activated)
			RefreshChart();
	}

	private void showNote_Click(object sender, EventArgs e)
	{
		// The answer decides which records are selected: No adds the second filter, and Yes leaves
		// it off.
		System.Windows.Forms.DialogResult dr = 
			SyncItemRecord.ShowMessage("Include projects that are complete?", "Select projects to compare",
			System.Windows.Forms.MessageBoxButtons.YesNo,
			System.Windows.Forms.MessageBoxIcon.Question,
			System.Windows.Forms.MessageBoxDefaultButton.Button1);

		RecordSelectCriteria rsc = new RecordSelectCriteria(true);

		rsc.AddFilter(StringDecoder.DecodeString("\n(50?9.\u000E#*?"),Dalriza.Record.RecordFilterOperator.GT,0);
		if(dr == System.Windows.Forms.DialogResult.No)
		{
			rsc.AddFilter(StringDecoder.DecodeString("\u0013)\u001957*6?.?>"),Dalriza.Record.RecordFilterOperator.Equal,false);
		}

		rsc.AddSort (StringDecoder.DecodeString("\n(35(3.#"),true);

		System.Collections.ArrayList allRecords =
			wrapper.GetDatabase().MasterProjects.Select(rsc);

		System.Text.StringBuilder allNotes =
			new System.Text.StringBuilder();

		// Create note record
		foreach(Project3 pInfo in allRecords)
		{
			ProjectGoal proj = 
				pInfo.GetGoalRecord(false);
			
			// Projects without a goal record add nothing to the report.
			if(proj != null)
				proj.AppendProgressReport(allNotes);
		}

		if(allNotes.Length == 0)
			allNotes.Append("");

		// Display
		ReportViewerForm note = new ReportViewerForm();
		try
		{
			// The finally block disposes the viewer whether or not the dialog throws.
			note.Text = StringDecoder.DecodeString("\u0017#z\r34)");
			note.ReportText = allNotes.ToString();
			DialogHelper.ShowDialog(note, null);
		}
		finally
		{
			if(note != null)
				note.Dispose();
		}
	}

	private void progressOnly_CheckedChanged(object sender, System.EventArgs e)
	{
		if(activated)
			RefreshProjectList();
	}

	protected void progressReviewDaysCheck_CheckedChanged(object sender, System.EventArgs e)
	{
		if(activated)
			RefreshProjectList();
	}

	private void relProgressChk_CheckedChanged(object sender, System.EventArgs e)
	{
		// The print button follows this checkbox even while activated is false.
		if(activated)
			RefreshProjectList();
		
		printButton.Enabled = relProgressChk.Checked;
	}

	private void cancelButton_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Zooming changes ScrollScale.Scale, so the tick spacing is recomputed from the new displayed
	/// span.
	/// </summary>
	private void chartCtrl_Scaling(object sender, Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventArgs e)
	{
		this.ApplyTickmarkInterval();
	}

	private void OnPrintButtonClick(object sender, System.EventArgs e)
	{
		try
		{
			// The chart's PrintDocument is disposed at the end of the using block, after both
			// dialogs have used it.
			using (System.Drawing.Printing.PrintDocument printDocument = chartCtrl.PrintDocument)
			{
				// First, allow user to make changes, then they can print
				using (System.Windows.Forms.PageSetupDialog pageSetupDialog = new System.Windows.Forms.PageSetupDialog())
				{
					pageSetupDialog.Document = printDocument;

					// Only print them their dialog, then handle the outcome
					if (DialogHelper.ShowDialog(pageSetupDialog, null) == System.Windows.Forms.DialogResult.OK)
					{
						// Now get ready to print the chart
						using (System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog())
						// Set the associated print document
						{
							printDialog.Document = printDocument;

							if (DialogHelper.ShowDialog(printDialog, null) == System.Windows.Forms.DialogResult.OK)
							{
								// Hide scroll scale prior to printing, temporarily
								bool oldXScrollScaleOn = chartCtrl.Axis.X.ScrollScale.Visible;
								bool oldYScrollScaleOn = chartCtrl.Axis.Y.ScrollScale.Visible;

								// The scroll scales are hidden so they do not appear on paper, and
								// the finally block restores their previous visibility even if
								// printing fails.
								chartCtrl.Axis.X.ScrollScale.Visible = false;
								chartCtrl.Axis.Y.ScrollScale.Visible = false;

								try
								{
									// Print the default library system page configuration
									chartCtrl.PrintChart(printDialog.PrinterSettings, printDocument.DefaultPageSettings);
								}
								finally
								{
									// Now restore chart scroll scale setting
									chartCtrl.Axis.X.ScrollScale.Visible = oldXScrollScaleOn;
									chartCtrl.Axis.Y.ScrollScale.Visible = oldYScrollScaleOn;
								}
							}
						}
					}
				}
			}
		}
		catch(System.Exception ex)
		{
			// Any exception from the dialogs or from printing is shown in a message box and not
			// passed on.
			SyncItemRecord.ShowMessage(ex.Message, StringDecoder.DecodeString("\n(34.z\u001F((5("), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Printing is possible only while the chart is visible and single-item mode is on.
	/// </summary>
	private void chartCtrl_VisibleChanged(object sender, System.EventArgs e)
	{
		if(!chartCtrl.Visible)
		{
			this.printButton.Enabled = false;
		}
		else
		{
			this.printButton.Enabled = this.relProgressChk.Checked;
		}
	}

	private void dayButton_Click(object sender, System.EventArgs e)
	{
		// The wrapper's current date is set to today; the chart paths themselves already take
		// today's date from DateTime.Today.
		wrapper.SetCurrentDate(System.DateTime.Today);
		this.RefreshChart();
	}

	private void dg_ProjectsList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if(e.KeyCode == System.Windows.Forms.Keys.Enter)
		{
			// Handled is set for Enter even with no selection; each selected item then opens its
			// own editor.
			e.Handled = true;
			if(this.projectList.SelectedItems.Count > 0)
			{
				foreach(Infragistics.Win.UltraWinListView.UltraListViewItem item in this.projectList.SelectedItems)
				{
					this.OpenItemEditor(item);
				}
			}
		}
	}
}
