using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Web.UI;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Controls drilling down into and back out of chart data.
	/// </summary>
	public class DrillDownAppearance : ChartAppearance
	{

		/// <summary>
		/// Always 0 or 1. It indexes both _lkupEnabledFlags and _lkupEnabledHandlers, so it selects
		/// the flag and the matching handler together.
		/// </summary>
		private int _enabled;
		private bool _showButton;
		private DrillElement[] _drillElements;
		private DrillDownEventHandler _drillEh;
		private Stack _ancestors;
		private DrillDownEventHandler[] _lkupEnabledHandlers;
		/// <summary>
		/// Index 0 means disabled and index 1 means enabled. This must stay in the same order as
		/// the handler array built in init.
		/// </summary>
		private static bool[] _lkupEnabledFlags = {false, true};


		public DrillDownAppearance()
			: base()
		{
			init();
		}

		public DrillDownAppearance(IChartComponent component)
			: base(component)
		{
			init();
		}


		private void init()
		{
			this._enabled = 0;
			this._showButton = false;
			// Index 0 is doNothing and index 1 is doDrilling, matching the order of
			// _lkupEnabledFlags.
			this._lkupEnabledHandlers = new DrillDownEventHandler[]{new DrillDownEventHandler(doNothing), new DrillDownEventHandler(doDrilling)};
			this._drillElements = null;
			// Starts disabled: the handler is doNothing and _enabled is 0.
			this._drillEh = new DrillDownEventHandler(doNothing);
			// The drill history starts empty. The 10 is only the initial capacity; the stack can
			// grow past it.
			this._ancestors = new Stack(10);
		}

		private void doNothing(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
		{
		}

		private void doDrilling(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
		{
			// A null event argument is ignored.
			if (e == null) return;
			string s = string.Empty;
			if (sender != null)
			{
				s = sender as string;
			}
			// Only a string sender equal to "Drill.Prev" triggers going back. A sender of any
			// other type converts to null with as and falls through to element matching.
			if (s != null && s.Equals("Drill.Prev"))
			{
				DrillBack();
				return;
			}
			if (_drillElements != null)
			{
				// Only the first element whose row and column match the event is drilled into.
				for (int i=0, length=this.DrillElements.Length; i<length; i++)
				{
					DrillElement elem = this.DrillElements[i];
					DrillDownID id = elem.ID;
					if (e.DataRow == id.Row && e.DataColumn == id.Column)
					{
						// The current state is captured and pushed before the data source and
						// chart type change, so DrillBack can restore the parent view.
						RestorableContext context = new RestorableContext(this);
						this.Ancestors.Push(context);

						if (elem.DrillDown != null)
						{
							// Drill runs before the data source and chart type are swapped.
							elem.DrillDown.Drill(id.Row, id.Column, elem.ChartType, elem.DataSource);
						}
						DataAppearance da = this.component.GetChartAppearance(ChartAppearanceTypes.Data) as DataAppearance;
						//data source
						da.DataSource = elem.DataSource;
						
						//chart type
						this.component.SetProperty("ChartType", elem.ChartType);
						
						// PostDrill runs only for IDrillDown2 when Cancel is false. By this point
						// the context has already been pushed and the new data source and chart
						// type have already been set.
						if (elem.DrillDown is IDrillDown2)
						{
							IDrillDown2 ddown = (IDrillDown2)elem.DrillDown;
							if (ddown.Cancel)
							{
								return;
							}
							ddown.PostDrill(id.Row, id.Column, elem.ChartType, elem.DataSource);
						}
						return;
					}
				}
			}
		}

		/// <summary>
		/// Displays the number of elements stored (which can be zero).
		/// </summary>
		/// <returns>A string containing the amount of elements stored in this object</returns>
		public override string ToString()
		{
			// Returns "none" only when the array is null. An empty array gives "0 - element(s)".
			if (this._drillElements == null)
				return "none";
			else
				return this._drillElements.Length.ToString() + " - element(s)";
		}

		/// <summary>
		/// Resets state in the higher level chart.
		/// </summary>
		/// <returns><i>true</i> if a restore is performed, <i>false</i> if no previous drilldown state is available.</returns>
		public bool DrillBack()
		{
			// Returns false when the history is empty, and nothing changes.
			if (Ancestors.Count > 0)
			{
				RestorableContext context = (RestorableContext)Ancestors.Pop();
				// RestoreTo assigns DrillElements, which turns Enabled on again when the restored
				// array is not empty.
				context.RestoreTo(this);
				return true;
			}
			else
			{
				return false;
			}
		}

		internal System.Collections.Stack Ancestors
		{
			get
			{
				return _ancestors;
			}
		}

		/// <summary>
		/// Array of drill down elements placed here.
		/// </summary>
		[LocalizedDescription("SR_270"), Browsable(false)]
		public DrillElement[] DrillElements
		{
			get
			{
				return this._drillElements;
			}

			set
			{
				this._drillElements = value;
				// Assigning a non-empty array turns drilling on. Assigning null or an empty array
				// leaves Enabled as it was.
				if (value != null && value.Length > 0)
					Enabled = true;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Enables or disables drilldown/drillup within the chart.
		/// </summary>
		[LocalizedDescription("SR_271")]
		public bool Enabled
		{
			get
			{
				return _lkupEnabledFlags[this._enabled];
			}

			set
			{
				// Setting the value Enabled already has does nothing, so no refresh runs.
				if (_lkupEnabledFlags[this._enabled] != value)
				{
					// Flips between 0 and 1: ~0 & 1 gives 1, and ~1 & 1 gives 0.
					this._enabled = ~this._enabled & 1;
					this._drillEh = this._lkupEnabledHandlers[this._enabled];
					UpdateAll(false, true);
				}
			}
		}

		/// <summary>
		/// The event handler delegation is managed based upon enabled/disabled flag setting.
		/// </summary>
		[LocalizedDescription("SR_272"), Browsable(false)]
		public DrillDownEventHandler DrillDownHandler
		{
			get
			{
				// The returned delegate changes each time Enabled flips, so a caller should read
				// it again after a toggle instead of keeping an old reference.
				return this._drillEh;
			}
		}


		/// <summary>
		/// Indicates whether to show a drill back button or not.
		/// </summary>
		[LocalizedDescription("SR_273")]
		public bool ShowButton
		{
			get
			{
				return this._showButton;
			}

			set
			{
				this._showButton = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Reports ancestor count, i.e. how many steps it will take to drillback to its original root chart.
		/// </summary>
		[LocalizedDescription("SR_274"), Browsable(false)]
		public int Depth
		{
			get
			{
				// Each successful drill adds one to this count, and each DrillBack that restores
				// removes one.
				return this._ancestors.Count;
			}
		}

		#region DrillDownContext

		class RestorableContext
		{

			private object _dataSource;
			private DrillElement[] _drillHierarchy;
			private ChartType _parentChartType;

			/// <summary>
			/// Reads DrillElements.Length before the try block, so it relies on DrillElements being
			/// non-null. doDrilling only creates it after checking that.
			/// </summary>
			internal RestorableContext(DrillDownAppearance ddApp)
			{
				this._drillHierarchy = new DrillElement[ddApp.DrillElements.Length];
				this._parentChartType = (ChartType) ddApp.component.GetProperty("ChartType");
				DataAppearance da = null;
				try {
					// If the data appearance is missing or of another type, the exception is
					// caught and the data source stays null.
					da = ddApp.component.GetChartAppearance(ChartAppearanceTypes.Data) as DataAppearance;
					this._dataSource = da.DataSource;
					// Copies the array so the saved history does not follow later changes to
					// DrillElements. The elements themselves are shared, not copied.
					ddApp.DrillElements.CopyTo(this._drillHierarchy, 0);
				} catch (InvalidCastException) {
				} catch (NullReferenceException) {
				}
			}

			internal void RestoreTo(DrillDownAppearance ddApp)
			{
				try {
					DataAppearance da = ddApp.component.GetChartAppearance(ChartAppearanceTypes.Data) as DataAppearance;
					da.DataSource = this._dataSource;
				} catch (InvalidCastException) {
				} catch (NullReferenceException) {
				}
				// The restored elements and chart type are applied even if setting the data source
				// failed above.
				ddApp.DrillElements = this._drillHierarchy;
				ddApp.component.SetProperty("ChartType", this._parentChartType);
			}
		}
		#endregion
	}

}
