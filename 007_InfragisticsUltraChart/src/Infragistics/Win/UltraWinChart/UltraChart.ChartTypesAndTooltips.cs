using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Timers;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data;
using System.Reflection;
using System.Data.OleDb;
using Infragistics.UltraChart.Render;
using Infragistics.UltraChart.Resources;
using System.Web.UI;
using Control = System.Windows.Forms.Control;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// Class that represents the UltraChart control.  UltraChart can display a large
    /// variety of Charts to visualize data.
    /// </summary>
    /// <exclude />
	public partial class UltraChart : System.Windows.Forms.UserControl, Infragistics.UltraChart.Resources.IChartComponent, System.ComponentModel.ISupportInitialize
	{
		#region Charts and misc

        #region BarChart3D
        /// <summary>
		/// Gets the BarChart3D appearance collection.
		/// </summary>
		/// <returns>BarChart3DAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/BarChart3DAppearance/BarChart3D/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("SR_BarChart3D"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public BarChart3DAppearance BarChart3D
		{
			// Each appearance lives at a fixed slot of chartTypeAppearance. The getter casts that
			// slot, so it must hold this type.
			get
			{
				return (BarChart3DAppearance)this.chartTypeAppearance[8];
			}
			set	
			{
				// Null resets the slot to a fresh default appearance, which is how ResetBarChart3D
				// works. The getter therefore does not return null after any assignment.
				if (value == null)
				{
					value = new BarChart3DAppearance(this);
				}

				this.chartTypeAppearance[8] = value;

				// Rebinds the appearance to this chart, since an assigned object may belong to
				// another chart. Layer-level invalidation then redraws with the new settings.
				this.chartTypeAppearance[8].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		protected bool ShouldSerializeBarChart3D()
		{			
			bool hsp = this.BarChart3D.ShouldSerialize();
			return hsp;
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/BarChartDefault/BarChartDefault/*'/>
		public void ResetBarChart3D()
		{			
			// Assigning null makes the setter install a new default appearance.
			this.BarChart3D = null;
		}        
        #endregion //BarChart3D

        #region ColumnChart
        /// <summary>
        /// Gets the ColumnChart appearance collection.
        /// </summary>
        /// <returns>ColumnChartAppearance</returns>		
        /// <include file='UltraChart.xml' path='//ControlDoc/ColumnChartAppearance/ColumnChart/*'/>
        [
            LocalizedCategory("Win_SR_1"),
            LocalizedDescription("Win_SR_22"),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
            TypeConverter(typeof(ExpandableObjectConverter)),
            PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public ColumnChartAppearance ColumnChart
        {
            get
            {
                return (ColumnChartAppearance)this.chartTypeAppearance[0];
            }
            set
            {
                if (value == null)
                {
                    value = new ColumnChartAppearance(this);
                }

                this.chartTypeAppearance[0] = value;

                this.chartTypeAppearance[0].SetComponent(this);

                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }

        /// <summary>
        /// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
        /// </summary>
        /// <returns>true or false</returns>
        /// <exclude />
        protected bool ShouldSerializeColumnChart()
        {
            bool hsp = this.ColumnChart.ShouldSerialize();
            return hsp;
        }

        /// <summary>
        /// Resets the accessor and the underlying Chart object.
        /// </summary>
        /// <include file='UltraChart.xml' path='//ControlDoc/ColumnChartDefault/ColumnChartDefault/*'/>
        public void ResetColumnChart()
        {			
            this.ColumnChart = null;
        }
        #endregion //ColumnChart

		#region GanttChart
		[			
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_52"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public GanttChartAppearance GanttChart 
		{
			get
			{
				// Slot 27. The null case is handled the same way as in the other appearance
				// setters.
				return (GanttChartAppearance)this.chartTypeAppearance[27];
			}
			set	
			{
				if (value == null)
					value = new GanttChartAppearance(this);

				this.chartTypeAppearance[27] = value;

				this.chartTypeAppearance[27].SetComponent(this);

				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}		
		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		protected bool ShouldSerializeGanttChart()
		{			
			return this.GanttChart.ShouldSerialize();
		}
		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/GanttChartDefault/GanttChartDefault/*'/>
		public void ResetGanttChart()
		{			
			this.GanttChart = null;
		}        
		#endregion //GanttChart

        #region ColumnChart3D
        /// <summary>
		/// Gets the ColumnChart3D appearance collection.
		/// </summary>
		/// <returns>ColumnChart3DAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/ColumnChart3DAppearance/ColumnChart3D/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_23"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ColumnChart3DAppearance ColumnChart3D
		{
			get
			{
				return (ColumnChart3DAppearance)this.chartTypeAppearance[9];
			}
			set	
			{
				if (value == null)
				{
					value = new ColumnChart3DAppearance(this);
				}

				this.chartTypeAppearance[9] = value;

				this.chartTypeAppearance[9].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		protected bool ShouldSerializeColumnChart3D()
		{			
			bool hsp = this.ColumnChart3D.ShouldSerialize();
			return hsp;
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/ColumnChartDefault/ColumnChartDefault/*'/>
		public void ResetColumnChart3D()
		{			
			this.ColumnChart3D = null;
		}
        #endregion //ColumnChart3D

        #region AreaChart
        /// <summary>
		/// Gets the AreaChart appearance collection.
		/// </summary>
		/// <returns>AreaChartAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/AreaChartAppearance/AreaChart/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_24"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public AreaChartAppearance AreaChart
		{
			get
			{
				return (AreaChartAppearance)this.chartTypeAppearance[2];
			}
			set	
			{
				if (value == null)
				{
					value = new AreaChartAppearance(this);
				}

				this.chartTypeAppearance[2] = value;

				this.chartTypeAppearance[2].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeAreaChart()
		{			
			bool hsp = this.AreaChart.ShouldSerialize();
			return hsp;
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/AreaChartDefault/AreaChartDefault/*'/>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetAreaChart()
		{			
			this.AreaChart = null;
		}        
        #endregion //AreaChart

		#region HeatMapChart

		/// <summary>
		/// Gets the HeatMap appearance collection.
		/// </summary>
		/// <returns>HeatMapChartAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/HeatMapAppearance/HeatMap/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_26"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public HeatMapChartAppearance HeatMapChart
		{
			get
			{
				return (HeatMapChartAppearance)this.chartTypeAppearance[7];
			}
			set	
			{
				if (value == null)
				{
					value = new HeatMapChartAppearance(this);
				}

				this.chartTypeAppearance[7] = value;

				this.chartTypeAppearance[7].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		
		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeatMapChart()
		{			
			return this.HeatMapChart.ShouldSerialize();
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/HeatMapDefault/HeatMapDefault/*'/>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetHeatMapChart()
		{			
			this.HeatMapChart = null;
		}
		#endregion //HeatMapChart

		#region ScatterLineChart

		/// <summary>
		/// Gets the ScatterLineChart appearance collection.
		/// </summary>
        /// <returns>ScatterLineChartAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/ScatterLineChartAppearance/ScatterLineChart/*'/>
		[
            LocalizedCategory("Win_SR_1"),
			LocalizedDescription("ScatterLineChartAppearance"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
        public ScatterLineAppearance ScatterLineChart
		{
			get
			{
				// The declared type is ScatterLineAppearance, and the cast requires slot 24 to
				// hold it.
				return (ScatterLineAppearance)this.chartTypeAppearance[24];
			}
			set	
			{
				if (value == null)
                    value = new ScatterLineAppearance(this);

				this.chartTypeAppearance[24] = value;

				this.chartTypeAppearance[24].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeScatterLineChart()
		{			
			return this.ScatterLineChart.ShouldSerialize();
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/ScatterLineChartDefault/ScatterLineChartDefault/*'/>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetScatterLineChart()
		{			
			this.ScatterLineChart = null;
		}
		#endregion //ScatterLineChart

		#region ColumnLineChart
		/// <summary>
		/// Gets the ColumnLineChart appearance collection.
		/// </summary>
		/// <returns>ColumnLineChartAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/ColumnLineChartAppearance/ColumnLineChart/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("ColumnLineChartAppearance"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ColumnLineChartAppearance ColumnLineChart
		{
			get
			{
				return (ColumnLineChartAppearance)this.chartTypeAppearance[23];
			}
			set	
			{
				if (value == null)
					value = new ColumnLineChartAppearance(this);

				this.chartTypeAppearance[23] = value;

				this.chartTypeAppearance[23].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumnLineChart()
		{			
			return this.ColumnLineChart.ShouldSerialize();
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/ColumnLineChartDefault/ColumnLineChartDefault/*'/>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetColumnLineChart()
		{			
			this.ColumnLineChart = null;
		}
		#endregion //ColumnLineChart

		#region HeatMapChart3D
		/// <summary>
		/// Gets the HeatMap3D appearance collection.
		/// </summary>
		/// <returns>HeatMapChartAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/HeatMap3DAppearance/HeatMap3D/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("HeatMap3DAppearance"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public HeatMapChartAppearance HeatMapChart3D
		{
			// Shares slot 7 with HeatMapChart. Setting or resetting either property replaces the
			// appearance both of them return.
			get
			{
				// Same object as HeatMapChart.
				return (HeatMapChartAppearance)this.chartTypeAppearance[7];
			}
			set	
			{
				if (value == null)
				{
					value = new HeatMapChartAppearance(this);
				}

				this.chartTypeAppearance[7] = value;

				this.chartTypeAppearance[7].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		
		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeatMapChart3D()
		{			
			return this.HeatMapChart3D.ShouldSerialize();
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/HeatMapDefault/HeatMapDefault/*'/>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetHeatMapChart3D()
		{			
			this.HeatMapChart3D = null;
		}
		#endregion //HeatMapChart3D

        #region BubbleChart
        /// <summary>
		/// Gets the BubbleChart appearance collection.
		/// </summary>
		/// <returns>BubbleChartAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/BubbleChartAppearance/BubbleChart/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_27"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public BubbleChartAppearance BubbleChart
		{
			get
			{
				return (BubbleChartAppearance)this.chartTypeAppearance[5];
			}
			set	
			{
				if (value == null)
				{
					value = new BubbleChartAppearance(this);
				}

				this.chartTypeAppearance[5] = value;

				this.chartTypeAppearance[5].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeBubbleChart()
		{			
			return this.BubbleChart.ShouldSerialize();
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/BubbleChartDefault/BubbleChartDefault/*'/>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetBubbleChart()
		{			
			this.BubbleChart = null;
		}
        #endregion //BubbleChart

        #region CandleChart
        /// <summary>
		/// Gets the CandleChart appearance collection.
		/// </summary>
		/// <returns>CandleChartAppearance</returns>		
		/// <include file='UltraChart.xml' path='//ControlDoc/CandleChartAppearance/CandleChart/*'/>
		[
			LocalizedCategory("Win_SR_1"),
			LocalizedDescription("Win_SR_29"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public CandleChartAppearance CandleChart
		{
			get
			{
				return (CandleChartAppearance)this.chartTypeAppearance[14];
			}
			set	
			{
				if (value == null)
				{
					value = new CandleChartAppearance(this);
				}

				this.chartTypeAppearance[14] = value;

				this.chartTypeAppearance[14].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}		
		}		

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeCandleChart()
		{			
			return this.CandleChart.ShouldSerialize();
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		/// <include file='UltraChart.xml' path='//ControlDoc/CandleChartDefault/CandleChartDefault/*'/>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetCandleChart()
		{			
			this.CandleChart = null;
		}        
        #endregion //CandleChart
        #endregion //Charts and misc

		#region Tooltips
		/// <summary>
		/// Gets/Sets the Tooltips appearance that represents how and what the tooltips display in response ot mouse clicks or mouse over.
		/// </summary>
		/// <value/>
		/// <returns/>
		[
		LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_30"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public WinTooltipAppearance Tooltips 
		{
			get 
			{
				return this.tooltipAppearance;
			}
			set 
			{
				// Null restores a default WinTooltipAppearance bound to this chart, so
				// ShouldSerializeTooltips can dereference it without a null check.
				if (value == null)
				{
					value = new WinTooltipAppearance(this);
				}

				this.tooltipAppearance = value;

				this.tooltipAppearance.SetComponent(this);

				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(  Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );
			}
		}

		/// <summary>
		/// Serializes this control's Chart object based on property accessors with fancy defaults (on/off). 
		/// </summary>
		/// <returns>true or false</returns>
		/// <exclude />
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected bool ShouldSerializeTooltips()
		{			
			return this.tooltipAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets the accessor and the underlying Chart object.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public void ResetTooltips()
		{			
			// Goes through the setter, so the new default is bound to this chart and the layers
			// are invalidated.
			this.Tooltips = null;
		}

		#endregion //Tooltips


		#region Updates

		/// <summary>
		/// Rebuilds propsToRemove, the appearance properties to hide in the designer. It starts
		/// with every ChartType name plus "StackChart" and then takes back the names that apply to
		/// the current kind. TypeDescriptor.Refresh makes the property grid re-query, so hidden and
		/// shown properties update at once.
		/// </summary>
		void UpdateComponentDesigner()
		{
			propsToRemove.Clear();

			//Remove those property Groups and properties that related to the chart type
			//not currently being displayed.
			propsToRemove.AddRange(Enum.GetNames(typeof(ChartType)));
			propsToRemove.Add("StackChart");


			string chartTypeString = chartType.ToString();
			string ctStringLower = chartTypeString.ToLower();

			//Don't remove stack chart if we are a stack chart! 
			if (ctStringLower.IndexOf("stack") > -1)
			{
				propsToRemove.Remove("StackChart");

				if (ctStringLower.IndexOf("bar") > -1)
				{
					propsToRemove.Remove("BarChart");
				}
				else if (ctStringLower.IndexOf("column") > -1)
				{
					propsToRemove.Remove("ColumnChart");
				}
				else if (ctStringLower.IndexOf("splinearea") > -1)
				{
					propsToRemove.Remove("SplineAreaChart");
				}
				else if (ctStringLower.IndexOf("area") > -1)
				{
					propsToRemove.Remove("AreaChart");
				}
				else if (ctStringLower.IndexOf("spline") > -1)
				{
					propsToRemove.Remove("SplineChart");
				}
				else if (ctStringLower.IndexOf("line") > -1)
				{
					propsToRemove.Remove("LineChart");
				}
			}	
		
			// TimeAxisStyle is listed among the names to remove, and these kinds take it back off
			// the list. The cases that reach the default branch keep it on the list.
			switch (this.ChartType)
			{		
				case ChartType.AreaChart:
				case ChartType.LineChart:
				case ChartType.ScatterChart:
				case ChartType.SplineChart:
				case ChartType.SplineAreaChart:
				case ChartType.StepLineChart:
				case ChartType.StepAreaChart:
				case ChartType.GanttChart:
				case ChartType.StackAreaChart:
				case ChartType.StackLineChart:
				case ChartType.StackSplineChart:
				case ChartType.StackSplineAreaChart:
				case ChartType.Composite:
				{
					propsToRemove.Remove("TimeAxisStyle");
					break;
				}
				case ChartType.PieChart:
				case ChartType.BubbleChart:
				case ChartType.ColumnLineChart:
				case ChartType.ScatterLineChart:
				case ChartType.PolarChart:
				case ChartType.ParetoChart:
				default:
					break;
			}

			// Step charts reuse the LineChart appearance, so it stays visible for them.
			if (this.chartType == ChartType.StepLineChart ||
				this.chartType == ChartType.StepAreaChart)
			{
				propsToRemove.Remove("LineChart");
			}
		
			//We're done with all the removals so get ready
			//to recognize the properties we want to reset
			propsToRemove.Remove(chartTypeString);
		
			//Make sure its' offically "at the footlights"

			TypeDescriptor.Refresh(this);
		}

		#endregion //Updates

		#region Misc

		/// <summary>
		/// Raises at most one event per signal. Bit 4096 (double-click) is tested first, so a
		/// signal that also has bit 1024 raises only the double-click event. The hit primitive is
		/// converted only when a handler is attached, and a primitive with no chart data (null
		/// args) raises nothing.
		/// </summary>
		void SendEvents(Primitive p, int signal, MouseEventArgs e)
		{
			if ((4096 & signal) > 0)
			{
				if ((chartDataDoubleClickedHandler != null) && ( chartDataDoubleClickedHandler.GetInvocationList().Length > 0))
				{
					ChartDataEventArgs args = chartCore.GetChartInfoFromPrimitive(p);
						
					if (args != null)
						OnChartDataDoubleClicked(args);
				}						
			}
			else if ((1024 & signal) > 0)
			{
				if ((chartDataClickedHandler != null) && ( chartDataClickedHandler.GetInvocationList().Length > 0))
				{
					ChartDataEventArgs args = chartCore.GetChartInfoFromPrimitive(p);
						
					if (args != null)
						OnChartDataClicked(args);
				}				
			}
		}

		/// <summary>
		/// The crosshair follows the mouse only on 2D charts with EnableCrossHair set. Only the
		/// image-level cache is invalidated, so layers are not rebuilt on every mouse move.
		/// </summary>
		void PositionsCrossHair(Primitive p, int signal, MouseEventArgs e)
		{
			if (!chartCore.Is3D)
			{
				if (this.EnableCrossHair)
				{
					this.crossHair.hairx = e.X;
					this.crossHair.hairy = e.Y;
					((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(CacheLevel.ImageLevelCache);
				}
			}
		}

		/// <summary>
		/// Sums Location.X from the control up through its parents. The sum stops at relativeTo or
		/// at the first Form, which adds 0. So a chart at x=30 inside a panel at x=40 on the form
		/// gives 70. If relativeTo is not an ancestor, the walk runs to the top Form or to the
		/// topmost parent.
		/// </summary>
		static private int GetClientX(Control control, Control relativeTo)
		{
			if (control is Form || control == relativeTo) {return 0;}
			if (control.Parent != null) return GetClientX(control.Parent, relativeTo) + control.Location.X;
			return control.Location.X;
		}

		/// <summary>
		/// Same as GetClientX, but sums Location.Y.
		/// </summary>
		static private int GetClientY(Control control, Control relativeTo)
		{
			if (control is Form || control == relativeTo) {return 0;}
			if (control.Parent != null) return GetClientY(control.Parent, relativeTo) + control.Location.Y;
			return control.Location.Y;
		}


		/// <summary>
		/// Places, hides and fills the tooltip from the bits of signal: 2 moves it, 64 hides it and
		/// its highlight, and 32 or 2048 show it when they match Tooltips.Display (mouse move or
		/// mouse click). The move step runs before the hide step, and both run before the show
		/// step, so one signal can reposition and then refill the tooltip. Nothing happens before
		/// OnLoad has created the tooltip.
		/// </summary>
		void ProcessTooltip(Primitive p, int signal, MouseEventArgs e)
		{
			if (tooltip != null)
			{			

				// The actual location to show. (Real Coords)

				#region Set location Signal
				if ((2 & signal) > 0)
				{
					// An empty rectangle is passed when Overflow is None, or when it is ClientArea
					// and the chart has no parent form.
					Rectangle limitRect = Rectangle.Empty;

					switch (Tooltips.Overflow)
					{
						case TooltipOverflow.ChartArea:
							// The chart's own bounds, expressed in the tooltip parent's
							// coordinates through GetClientX and GetClientY.
							limitRect = new Rectangle(GetClientX(this, tooltip.Parent),
								GetClientY(this, tooltip.Parent),
								this.Width, this.Height);
							break;
						case TooltipOverflow.ClientArea:
							if (ParentForm != null)
							{
								limitRect = ((Control)ParentForm).ClientRectangle;
							}
							break;
						case TooltipOverflow.None:
							break;
					}

					int actualX = e.X;
					int actualY = e.Y;

					if (ParentForm != null)
					{
						// e is relative to the chart, but the tooltip's parent may sit deeper in
						// the form. Subtracting each ancestor's Location, from the tooltip parent
						// up to the form, shifts the point into that parent's space. For example,
						// a parent at (10,20) inside a panel at (5,5) turns e (100,100) into
						// (85,75).
						if (tooltip.Parent != ParentForm && ParentForm.Contains(tooltip.Parent))
						{
							// Walk the control tree and add up all the locations.
							for (Control walker = tooltip.Parent;
								walker != ParentForm && walker != null;
								walker = walker.Parent)
							{
								actualX -= walker.Location.X;
								actualY -= walker.Location.Y;
							}
						}
						else if (ParentForm.IsMdiChild)
						{
							actualX -= ParentForm.Location.X;
							actualY -= ParentForm.Location.Y;

							if (ParentForm.Parent is MdiClient)
							{
								actualX -= ParentForm.Parent.Location.X;
								actualY -= ParentForm.Parent.Location.Y;
							}
						}
					}

					tooltip.SetLocation(new Point(actualX, actualY), limitRect);
				}
				#endregion //Set Location Signal
				#region Hide Signal
				if ((64 & signal) > 0)
				{
					tooltip.Hide();
					HideHilight();
				}
				#endregion // Hide Signal
				#region Display Tooltip Signals
				if (p != null)
				{
					// A hover signal shows the tooltip only in MouseMove mode, and a click signal
					// only in MouseClick mode. A hit with neither match leaves the current tooltip
					// as it is.
					if ( ( (32 & signal) > 0 && tooltipAppearance.Display == TooltipDisplay.MouseMove) ||
						 ( (2048 & signal) > 0 && tooltipAppearance.Display == TooltipDisplay.MouseClick) )
					{
						if (!this.tooltipAppearance.UseControl)
						{
							//Since this is a custom tooltip use the core tooltip layer to 
							//fill the scene graph

							bool isLegitimateTooltipPrimitive;

							// Only primitives drawn by the current chart kind get a tooltip. A
							// ScatterLineChart also accepts its scatter primitives, and a
							// Composite chart accepts every primitive. For other kinds, primitives
							// whose Path contains ".ScrollBar" are excluded, and a null Path
							// counts as not a scroll bar.
							switch(this.ChartCore.ChartType)
							{
								case ChartType.ScatterLineChart:
									isLegitimateTooltipPrimitive = 
										p.Chart == ChartType.ScatterLineChart ||
										p.Chart == ChartType.ScatterChart;
									break;
								case ChartType.Composite:
									isLegitimateTooltipPrimitive = true;
									break;
								default:
									isLegitimateTooltipPrimitive = (p.Chart == this.ChartCore.ChartType) &&
										(p.Path == null || p.Path.IndexOf(".ScrollBar") == -1);
									break;
							};

							if (isLegitimateTooltipPrimitive)
							{
								SceneGraph ttplayerscene = new SceneGraph();
								ttplayer.FillSceneGraph(ttplayerscene,  p);

								// In the newer 3D mode a Path hit takes the Path overload of
								// ShowHilight. Every other primitive takes the general overload.
								if (p is Path && this.chartCore.Is3DNew)
								{										
									ShowHilight((Path)p,signal, e);									
								}
								else
								{
									ShowHilight(p,signal, e);
								}

								//Perform this check here as opposed to earlier because the layers code
								//potentially doesn't fill the scene when hit objects do not contain a tooltip, or are selected 
								//when the selection layer wants this (legacy code)
								if (ttplayer.Text != string.Empty)  
								{
									// The size is set before Show, and the scene is assigned after
									// it, so the window is sized to the layer's outer bounds
									// before it appears.
									tooltip.Size = ttplayer.GetOuterBounds().Size;
									tooltip.Show();
									tooltip.Scene = ttplayerscene;
								}
							}
							else
							{
								tooltip.Hide();
								HideHilight();
							}
						}
						else
						{
							ShowHilight(p,signal, e);
							if (ttplayer.Text != string.Empty)  
							{
								tooltip.Show();
							}
						}
					}
				}
				#endregion //Display Tooltips
			}
		}
		#endregion //Misc

		#region UltraChart Load
		/// <summary>
		/// Marks the chart as ready and creates the tooltip window once the control has loaded.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			this.ultraChartReady = true;
			UpdateComponentDesigner();

			tooltip = new IGWinTooltip();
			tooltip.Attach(this);
			// A fixed starting size. Each shown tooltip later resets Bounds from the tooltip
			// layer.
			tooltip.Size = new Size(500, 500);
			tooltip.Hide();
			tooltip.Renderer = renderCSForAdornments;

			this.tooltipAppearance.TooltipControl = tooltip;
		}
		#endregion // UltraChart Load

		#region IDataAccessor methods
		/// <summary>
		/// Resets the demo data of the chart.
		/// </summary>
		/// <exclude />
		void Infragistics.UltraChart.Resources.IChartComponent.ResetDemoData()
		{
			this.chartCore.ResetDemoData();
		}

		/// <summary>
		/// Gets the specified property
		/// </summary>
		/// <param name="propName">Name of the property based on the class structure</param>
		/// <returns>An Object that needs to be converted to its correct type by the requester</returns>
		/// <include file='UltraChart.xml' path='//ControlDoc/GetSetProperty/IDataAccessor/*'/>
		/// <exclude />
		object Infragistics.UltraChart.Resources.IChartComponent.GetProperty(string propName)
		{
			// Resolves the property path against this control through PropertyPathAccessor, and the caller must
			// convert the returned object to its real type.
			return Infragistics.UltraChart.Resources.PropertyPathAccessor.DigAndGetProperty(propName, this);
		}

		/// <summary>
		/// Sets the specified property.
		/// </summary>
		/// <param name="propName">Name of the property based on the class structure.</param>
		/// <param name="newValue">New setting of the property.</param>
		/// <returns>Value of the property that was sent as "new value".</returns>
		/// <include file='UltraChart.xml' path='//ControlDoc/GetSetProperty/IDataAccessor/*'/>
		/// <exclude />
		object Infragistics.UltraChart.Resources.IChartComponent.SetProperty(string propName, object newValue)
		{
			return Infragistics.UltraChart.Resources.PropertyPathAccessor.DigAndSetProperty(propName, this, newValue);
		}
		#endregion // IDataAccessor methods
	}
}
