using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;
using System.Web.UI;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;

using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
	/// <summary>
	/// Base Windows Forms Chart class.
	/// </summary>
    public partial class UltraChart : System.Windows.Forms.UserControl, IChartComponent, ISupportInitialize, WinChartHelper.ISupportPresetSerialization, WinChartHelper.Shared.IUltraLicensedComponent
	{
        /// <summary>
        /// Used to obtain the data source for <see cref="AxisBase.LabelDataValues"/> <see cref="AxisItem.BandDataValues"/> or custom axis labels.
        /// </summary>
        [LocalizedCategory("Win_SR_1")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
#endif
        [LocalizedDescription("Win_SR_13")]
        public DataAppearance Data
        {
            get
            {
                return this.dataAppearance;
            }

            set
            {
                if (value == null)
                    value = new DataAppearance(this);

                this.dataAppearance = value;
				this.dataAppearance.SetComponent( this );

                this.dataAppearance.SetDirty(true);

				//  note that we're only invalidating the LayersCache, not the StaticMetrics
				//	so that the binding happens only once.
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
            }
        }
		/// <summary>
		/// Resets the Data appearance object off this control to the default object.
		/// </summary>
		public void ResetData()
		{
			this.Data = null;
		}
		/// <summary>
		/// This method returns whether or not the Data Appearance property of this control should be serialized or not to its designer file.
		/// </summary>
		protected bool ShouldSerializeData()
		{
			return this.dataAppearance.ShouldSerialize();
		}
        /// <summary>
        /// This method returns whether or not the Legend Appearance property of this control should be serialized or not to its designer file.
        /// </summary>
        protected bool ShouldSerializeLegend()
        {
            return this.legendAppearance.ShouldSerialize();
        }

        /// <summary>
        /// Resets the Legend Appearance object off this control to the default object.
        /// </summary>
        public void ResetLegend()
        {
            this.legendAppearance = new LegendAppearance(this);

            ((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
        }

        /// <summary>
        /// This method obtains the Data Source for the grid.  This method is overloaded.
        /// if you want to just set a data source to the chart do not call this method as it creates
        /// a new Data appearance object. 
        /// If you want to bind the chart to the datasource and you have already set up the data object,
        /// then call this method.  The member value that you set can be [Table or Query Name].[Column Name].
        /// If you just set the member to the column name only you will get back object not found errors.
        /// This method will assign the Source by generating a Data Set and Data Table.
        /// </summary>
        [LocalizedCategory("Win_SR_1")]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        [LocalizedDescription("LD_DataSource")]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [Bindable(true)]
        public object DataSource
        {
            get
            {
                // The original property has been moved to the data appearance object
                return this.dataAppearance.DataSource;
            }

            set
            {
                if (this.dataAppearance == null)
                {
                    // Data is always defined, but just in case
                    this.Data = null;
                }

                // The original property has been moved to the data appearance object
                this.dataAppearance.DataSource = value;
            }
        }
		/// <summary>
		/// This method returns whether or not the DataSource property should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeDataSource()
		{
			return this.dataAppearance.DataSource != null;
		}
		/// <summary>
		/// This method resets the DataSource to its default.
		/// </summary>
		public void ResetDataSource()
		{
			this.DataSource = null;
		}
        /// <summary>
        /// DataMember contains the name of the table or the table name and column name i.e.[Table Name or Member Column].[Column Name]
        /// </summary>
        [DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor))]
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("LD_DataMember")]
        [Bindable(true)]
        public string DataMember
        {
            get
            {
                // The original property has been moved to the data appearance object
                return this.dataAppearance.DataMember;
            }

            set
            {
                if (this.dataAppearance == null)
                {
                    // Data is always defined, but just in case
                    this.Data = null;
                }

                // The original property has been moved to the data appearance object
                this.dataAppearance.DataMember = value;
            }
        }
		/// <summary>
		/// This method returns whether or not the DataMember property should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeDataMember()
		{
			return ( this.dataAppearance.DataMember != null ) && ( this.dataAppearance.DataMember.Length > 0 );
		}
		/// <summary>
		/// This method resets the DataMember to its default.
		/// </summary>
		public void ResetDataMember()
		{
			this.dataAppearance.DataMember = String.Empty;
		}
        /// <summary>
        /// This method will do the actual binding to the data source and if XMLData is populated will get 
        /// the properties from there.
        /// </summary>
        public void DataBind()
        {
            // The actual DataBind code has moved to the data appearance object
            this.dataAppearance.DataBind();
        }
		#region TitleTop
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the TitleTop object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_14")]
        public TitleAppearance TitleTop
		{
			get
			{
				return this.titleAppearance[(int)TitleLocation.Top];
			}
			set
			{
				if ( value == null )
                    value = new TitleAppearance( this, TitleLocation.Top, TextOrientation.Horizontal );

				this.titleAppearance[(int)TitleLocation.Top] = value;
				this.titleAppearance[(int)TitleLocation.Top].SetComponent( this );
				this.titleAppearance[(int)TitleLocation.Top].SetTitleLocation( TitleLocation.Top );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		/// <summary>
		/// This method returns whether or not the TitleTop appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeTitleTop()
		{
			return this.TitleTop.ShouldSerialize();
		}
		/// <summary>
		/// Resets the TitleTop Appearance object off this control to the default object.
		/// </summary>
		public void ResetTitleTop()
		{
			this.TitleTop = null;
		}
		#endregion // TitleTop
		#region TitleLeft
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the TitleLeft object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_14")]
        public TitleAppearance TitleLeft
		{
			get
			{
				return this.titleAppearance[(int)TitleLocation.Left];
			}
			set
			{
				if ( value == null )
					value = new TitleAppearance( this, TitleLocation.Left, TextOrientation.VerticalLeftFacing );

				this.titleAppearance[(int)TitleLocation.Left] = value;
				this.titleAppearance[(int)TitleLocation.Left].SetComponent( this );
				this.titleAppearance[(int)TitleLocation.Left].SetTitleLocation( TitleLocation.Left );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		/// <summary>
		/// This method returns whether or not the TitleLeft appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeTitleLeft()
		{
			return this.TitleLeft.ShouldSerialize();
		}
		/// <summary>
		/// Resets the TitleLeft Appearance object off this control to the default object.
		/// </summary>
		public void ResetTitleLeft()
		{
			this.TitleLeft = null;
		}
		#endregion // TitleLeft
		#region TitleRight
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the TitleRight object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_14")]
        public TitleAppearance TitleRight
		{
			get
			{
				return this.titleAppearance[(int)TitleLocation.Right];
			}
			set
			{
				if ( value == null )
					value = new TitleAppearance( this, TitleLocation.Right, TextOrientation.VerticalRightFacing );

				this.titleAppearance[(int)TitleLocation.Right] = value;
				this.titleAppearance[(int)TitleLocation.Right].SetComponent( this );
				this.titleAppearance[(int)TitleLocation.Right].SetTitleLocation( TitleLocation.Right );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		/// <summary>
		/// This method returns whether or not the TitleRight appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeTitleRight()
		{
			return this.TitleRight.ShouldSerialize();
		}
		/// <summary>
		/// Resets the TitleRight Appearance object off this control to the default object.
		/// </summary>
		public void ResetTitleRight()
		{
			this.TitleRight = null;
		}
		#endregion // TitleRight
		#region TitleBottom
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the TitleBottom object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [Browsable(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_14")]
        public TitleAppearance TitleBottom
		{
			get
			{
				return this.titleAppearance[(int)TitleLocation.Bottom];
			}
			set
			{
				if ( value == null )
					value = new TitleAppearance( this, TitleLocation.Bottom, TextOrientation.Horizontal );

				this.titleAppearance[(int)TitleLocation.Bottom] = value;
				this.titleAppearance[(int)TitleLocation.Bottom].SetComponent( this );
				this.titleAppearance[(int)TitleLocation.Bottom].SetTitleLocation( TitleLocation.Bottom );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		/// <summary>
		/// This method returns whether or not the TitleBottom property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeTitleBottom()
		{
			return this.TitleBottom.ShouldSerialize();
		}
		/// <summary>
		/// Resets the TitleBottom Appearance object off this control to the default object.
		/// </summary>
		public void ResetTitleBottom()
		{
			this.TitleBottom = null;
		}
		#endregion // TitleBottom
		/// <summary>
		/// Gets or sets the ColorModel object of this control.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can use the ColorModel class to configure the control to
		/// display bitmap image files in the background of the chart. An instance
		/// of the ColorModel class exposes properties and methods that can be used to add an image, 
        /// solid color or vertical or horizontal gradient to the background surface and/or fill colors of the chart.</p>
		/// </remarks>
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_15")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
#endif
        public ColorAppearance ColorModel
        {
            get
            {
                return this.colorAppearance;
            }

            set
            {
                if (value == null)
                    value = new ColorAppearance(this);

                this.colorAppearance = value;
                this.colorAppearance.SetComponent(this);

                ((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
            }
        }
		/// <summary>
		/// This method returns whether or not the ColorModel appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeColorModel()
		{
			return this.colorAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ColorModel Appearance object off this control to the default object.
		/// </summary>
		public void ResetColorModel()
		{
			this.ColorModel = null;
		}

		#region Axis
        /// <summary>
        /// Gets or sets the ChartGridAppearance object of this control.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ChartGridAppearance object can be used to format the appearance of the chart grid. You can
        /// control the color of the grid, the number of ticks (gridlines) on the grid, the pen used to
        /// draw the gridline, and the visibility of the scale values on the X, Y, and Z axes. You can
        /// also reverse the values along an axis by setting the Extent property.</p>
        /// </remarks>
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_16")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("Infragistics.UltraChart.Resources.Editor.GridEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
#endif
        public ChartGridAppearance Axis
		{
			get
			{
				return this.gridAppearance;
			}
			set
			{
				if ( value == null )
					value = new ChartGridAppearance( this );

				if ( this.gridAppearance != value )
					this.gridAppearance.SetComponent( null );
				this.gridAppearance = value;
				this.gridAppearance.SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		} 

		/// <summary>
		/// This method returns whether or not the Axis appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeAxis()
		{
			return this.gridAppearance.ShouldSerialize(); 
		}

		/// <summary>
		/// Resets the Axis Appearance object off this control to the default object.
		/// </summary>
		public void ResetAxis()
		{
			this.Axis.Reset();
		}
		#endregion
		#region StackChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the StackChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("StackChart")]
        public StackAppearance StackChart
		{
			get
			{
				return this.stackAppearance;
			}
			set
			{
				if ( value == null )
					value = new StackAppearance( this );

				this.stackAppearance = value;
				this.stackAppearance.SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeStackChart
		/// <summary>
		/// This method returns whether or not the StackChart appearance property of this control should be serialized or not.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStackChart()
		{
			return this.stackAppearance.ShouldSerialize();
		}
		#endregion
		#region ResetStackChart
		/// <summary>
		/// Resets the StackChart Appearance object off this control to the default object.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStackChart()
		{
			this.StackChart = null;
		}
		#endregion
		#endregion // StackChart
		#region LineChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the LineChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_17")]
        public LineChartAppearance LineChart
		{
			get
			{
				return (LineChartAppearance)this.chartTypeAppearance[(int)ChartType.LineChart];
			}
			set
			{
				if ( value == null )
					value = new LineChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.LineChart] = value;
				this.chartTypeAppearance[(int)ChartType.LineChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeLineChart
		/// <summary>
		/// This method returns whether or not the LineChart appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeLineChart()
		{
			return this.LineChart.ShouldSerialize();
		}
		#endregion
		#region ResetLineChart
		/// <summary>
		/// Resets the LineChart Appearance object off this control to the default object.
		/// </summary>
		public void ResetLineChart()
		{
			this.LineChart = null;
		}
		#endregion
		#endregion // LineChart
		#region ProbabilityChart
		/// <summary>
		/// Gets or sets the appearance settings specific to a Probability chart. 
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("ProbabilityChartAppearance")]
        public ProbabilityChartAppearance ProbabilityChart
        {
            get
            {
                return (ProbabilityChartAppearance)this.chartTypeAppearance[(int)ChartType.ProbabilityChart];
            }
            set
            {
                if (value == null)
                    value = new ProbabilityChartAppearance(this);

                this.chartTypeAppearance[(int)ChartType.ProbabilityChart] = value;
                this.chartTypeAppearance[(int)ChartType.ProbabilityChart].SetComponent(this);

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
            }
        }
        #region ShouldSerializeProbabilityChart
        /// <summary>
        /// This method returns whether or not the ProbabilityChart appearance property of this control should be serialized or not.
        /// </summary>
        protected bool ShouldSerializeProbabilityChart()
        {
            return this.ProbabilityChart.ShouldSerialize();
        }
        #endregion
        #region ResetProbabilityChart
        /// <summary>
        /// Resets the ProbabilityChart Appearance object off this control to the default object.
        /// </summary>
        public void ResetProbabilityChart()
        {
            this.ProbabilityChart = null;
        }
        #endregion
        #endregion
        #region ScatterChart
        /// <summary>
        /// This method should not be called directly.  You should interact with and change properties of
        /// the ScatterChart object of the control, not replace it.
        /// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_18")]
        public ScatterChartAppearance ScatterChart
		{
			get
			{
				return (ScatterChartAppearance)this.chartTypeAppearance[(int)ChartType.ScatterChart];
			}
			set
			{
				if ( value == null )
					value = new ScatterChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.ScatterChart] = value;
				this.chartTypeAppearance[(int)ChartType.ScatterChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeScatterChart
		/// <summary>
		/// This method returns whether or not the ScatterChart appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeScatterChart()
		{
			return this.ScatterChart.ShouldSerialize();
		}
		#endregion
		#region ResetScatterChart
		/// <summary>
		/// Resets the ScatterChart Appearance object off this control to the default object.
		/// </summary>
		public void ResetScatterChart()
		{
			this.ScatterChart = null;
		}
		#endregion
		#endregion // ScatterChart
		#region PieChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the PieChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_20")]
        public PieChartAppearance PieChart
		{
			get
			{
				return (PieChartAppearance)this.chartTypeAppearance[(int)ChartType.PieChart];
			}
			set
			{
				if ( value == null )
					value = new PieChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.PieChart] = value;
				this.chartTypeAppearance[(int)ChartType.PieChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializePieChart
		/// <summary>
		/// This method returns whether or not the PieChart appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializePieChart()
		{
			return this.PieChart.ShouldSerialize();
		}
		#endregion
		#region ResetPieChart
		/// <summary>
		/// Resets the PieChart Appearance object off this control to the default object.
		/// </summary>
		public void ResetPieChart()
		{
			this.PieChart = null;
		}
		#endregion
		#endregion // PieChart
		#region DoughnutChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the DoughnutChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("DoughnutChartAppearance")]
        public DoughnutChartAppearance DoughnutChart
		{
			get
			{
				return (DoughnutChartAppearance)this.chartTypeAppearance[(int)ChartType.DoughnutChart];
			}
			set
			{
				if ( value == null )
					value = new DoughnutChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.DoughnutChart] = value;
				this.chartTypeAppearance[(int)ChartType.DoughnutChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeDoughnutChart
		/// <summary>
		/// This method returns whether or not the DoughnutChart appearance property of this control should be serialized or not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDoughnutChart()
		{
			return this.DoughnutChart.ShouldSerialize();
		}
		#endregion
		#region ResetDoughnutChart
		/// <summary>
		/// Resets the DoughnutChart Appearance object off this control to the default object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDoughnutChart()
		{
			this.DoughnutChart = null;
		}
		#endregion
		#endregion // DoughnutChart
		#region SplineChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the SplineChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("SplineChartAppearance")]
        public SplineChartAppearance SplineChart
		{
			get
			{
				return (SplineChartAppearance)this.chartTypeAppearance[(int)ChartType.SplineChart];
			}
			set
			{
				if ( value == null )
					value = new SplineChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.SplineChart] = value;
				this.chartTypeAppearance[(int)ChartType.SplineChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeSplineChart
		/// <summary>
		/// This method returns whether or not the SplineChart appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeSplineChart()
		{
			return this.SplineChart.ShouldSerialize();
		}
		#endregion
		#region ResetSplineChart
		/// <summary>
		/// Resets the SplineChart Appearance object off this control to the default object.
		/// </summary>
		public void ResetSplineChart()
		{
			this.SplineChart = null;
		}
		#endregion
		#endregion // SplineChart
		#region SplineAreaChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the SplineAreaChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("SplineAreaChartAppearance")]
        public SplineAreaChartAppearance SplineAreaChart
		{
			get
			{
				return (SplineAreaChartAppearance)this.chartTypeAppearance[(int)ChartType.SplineAreaChart];
			}
			set
			{
				if ( value == null )
					value = new SplineAreaChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.SplineAreaChart] = value;
				this.chartTypeAppearance[(int)ChartType.SplineAreaChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeSplineAreaChart
		/// <summary>
		/// This method returns whether or not the SplineAreaChart appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeSplineAreaChart()
		{
			return this.SplineAreaChart.ShouldSerialize();
		}
		#endregion
		#region ResetSplineAreaChart
		/// <summary>
		/// Resets the SplineAreaChart Appearance object off this control to the default object.
		/// </summary>
		public void ResetSplineAreaChart()
		{
			this.SplineAreaChart = null;
		}
		#endregion
		#endregion // SplineAreaChart
		#region RadarChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the RadarChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("RadarChartAppearance")]
        public RadarChartAppearance RadarChart
		{
			get
			{
				return (RadarChartAppearance)this.chartTypeAppearance[(int)ChartType.RadarChart];
			}
			set
			{
				if ( value == null )
					value = new RadarChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.RadarChart] = value;
				this.chartTypeAppearance[(int)ChartType.RadarChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeRadarChart
		/// <summary>
		/// This method returns whether or not the RadarChart appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeRadarChart()
		{
			return this.RadarChart.ShouldSerialize();
		}
		#endregion
		#region ResetRadarChart
		/// <summary>
		/// Resets the RadarChart Appearance object off this control to the default object.
		/// </summary>
		public void ResetRadarChart()
		{
			this.RadarChart = null;
		}
		#endregion
		#endregion // RadarChart
		#region PieChart3D
		/// <summary>Responsible for format appearance of charts of type PieChart3D.</summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Web_SR_18")]
        public PieChartAppearance PieChart3D
		{
			get
			{
				return (PieChartAppearance)this.chartTypeAppearance[(int)ChartType.PieChart];
			}
			set
			{
				if ( value == null )
					value = new PieChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.PieChart] = value;
				this.chartTypeAppearance[(int)ChartType.PieChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializePieChart3D
		/// <summary>
		/// This method returns whether or not the PieChart3D appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializePieChart3D()
		{
			return this.PieChart3D.ShouldSerialize();
		}
		#endregion
		#region ResetPieChart3D
		/// <summary>
		/// Resets the PieChart3D Appearance object off this control to the default object.
		/// </summary>
		public void ResetPieChart3D()
		{
			this.PieChart3D = null;
		}
		#endregion
		#endregion
		#region DoughnutChart3D
		///<summary> Responsible for format appearance of charts of type DoughnutChart3D. </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Doughnut3DAppearance")]
        public DoughnutChartAppearance DoughnutChart3D
		{
			get
			{
				return (DoughnutChartAppearance)this.chartTypeAppearance[(int)ChartType.DoughnutChart];
			}
			set
			{
				if ( value == null )
					value = new DoughnutChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.DoughnutChart] = value;
				this.chartTypeAppearance[(int)ChartType.DoughnutChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#endregion
		#region BarChart
		/// <summary>
		/// This method should not be called directly.  You should interact with and change properties of
		/// the BarChart object of the control, not replace it.
		/// </summary>
#if !(SILVERLIGHT)
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
#endif
        [LocalizedCategory("Win_SR_1")]
        [LocalizedDescription("Win_SR_21")]
        public BarChartAppearance BarChart
		{
			get
			{
				return (BarChartAppearance)this.chartTypeAppearance[(int)ChartType.BarChart];
			}
			set
			{
				if ( value == null )
					value = new BarChartAppearance( this );

				this.chartTypeAppearance[(int)ChartType.BarChart] = value;
				this.chartTypeAppearance[(int)ChartType.BarChart].SetComponent( this );

				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		#region ShouldSerializeBarChart
		/// <summary>
		/// This method returns whether or not the BarChart appearance property of this control should be serialized or not.
		/// </summary>
		protected bool ShouldSerializeBarChart()
		{
			return this.BarChart.ShouldSerialize();
		}
		#endregion
		#region ResetBarChart
		/// <summary>
		/// Resets the BarChart Appearance object off this control to the default object.
		/// </summary>
		public void ResetBarChart()
		{
			this.BarChart = null;
		}
		#endregion
		#endregion // BarChart
		}
}
