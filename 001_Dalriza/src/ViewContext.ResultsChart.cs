using System;

public partial class ViewContext
{
	public partial class ViewSettings
	{
		private ResultsChartSettings resultsChart;

		/// <summary>The choices of the results chart, kept from one opening to the next.</summary>
		public ResultsChartSettings ResultsChart
		{
			get
			{
				if (resultsChart == null)
					resultsChart = new ResultsChartSettings(this);
				return resultsChart;
			}
		}
	}

	/// <summary>
	/// The choices of the results chart (goal progress), kept in the settings store (all off until set).
	/// </summary>
	public class ResultsChartSettings : SettingsBase.SettingsSectionBase
	{
		public ResultsChartSettings(SettingsBase owner) : base(owner)
		{
		}

		/// <summary>Charts the relative progress of each day.</summary>
		public bool DayInitiatives
		{
			get { return GetFlag("ResultsChartDayInitiatives"); }
			set { Store.SetValue("ResultsChartDayInitiatives", value, true); }
		}

		/// <summary>Lists the open goals only.</summary>
		public bool ActiveProjects
		{
			get { return GetFlag("ResultsChartActiveProjects"); }
			set { Store.SetValue("ResultsChartActiveProjects", value, true); }
		}

		/// <summary>Charts the goals from a common start date.</summary>
		public bool NormalizeProjectDates
		{
			get { return GetFlag("ResultsChartNormalizeProjectDates"); }
			set { Store.SetValue("ResultsChartNormalizeProjectDates", value, true); }
		}

		public bool TimeFocus
		{
			get { return GetFlag("ResultsChartTimeFocus"); }
			set { Store.SetValue("ResultsChartTimeFocus", value, true); }
		}

		public bool ProgressReviewOnly
		{
			get { return GetFlag("ResultsChartProgressReviewOnly"); }
			set { Store.SetValue("ResultsChartProgressReviewOnly", value, true); }
		}

		public bool CompareOnly
		{
			get { return GetFlag("ResultsChartCompareOnly"); }
			set { Store.SetValue("ResultsChartCompareOnly", value, true); }
		}

		private bool GetFlag(string key)
		{
			return Store.KeyExists(key) && Store.GetBool(key);
		}
	}
}
