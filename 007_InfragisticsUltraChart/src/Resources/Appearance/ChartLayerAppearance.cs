using System;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Specialized;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Security.Principal;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Represents an appearance class that stores appearance information for a
    /// single chart layer.
    /// </summary>
    /// <remarks>
    /// <para class="body">A chart layer renders data using a chart type and associates a collection of series with a specific data axis.
    /// The base ChartLayerAppearance hold all of the properties needed to render a chart layer while the ChartTypeAppearance class defines specific chart rendering properties (shown below in derived classes).
    /// </para>
    /// <seealso cref="ChartTypeAppearance"/>
    /// <seealso cref="BarChartAppearance"/>
    /// <seealso cref="ColumnChartAppearance"/>
    /// <seealso cref="LineChartAppearance"/>
    /// <seealso cref="SplineChartAppearance"/>
    /// <seealso cref="AreaChartAppearance"/>
    /// <seealso cref="SplineAreaChartAppearance"/>
    /// <seealso cref="BubbleChartAppearance"/>
    /// <seealso cref="ScatterChartAppearance"/>
    /// <seealso cref="ProbabilityChartAppearance"/>
    /// <seealso cref="CandleChartAppearance"/>
    /// <seealso cref="PieChartAppearance"/>
    /// <seealso cref="DoughnutChartAppearance"/>
    /// <seealso cref="RadarChartAppearance"/>
    /// <seealso cref="PolarChartAppearance"/>
    /// <seealso cref="GanttChartAppearance"/>
    /// <seealso cref="BoxChartAppearance"/>
    /// </remarks>
    [TypeConverter(typeof(ChartCollectionObjectConverter))]
    public class ChartLayerAppearance : ChartAppearance, ICloneable
    {
        #region Private Data
        private ChartTypeAppearance _ChartTypeAppearance; // Chart-type specific appearance
        private ChartType _ChartType;                 // Enum value
        private SeriesCollection _Series;             // Series currently associated with layer
        private string _SeriesListInternal;           // Comma list of serialized series

        private ChartArea _ChartArea;                 // ChartArea is layer is associated with
        private AxisItem _AxisX;                  // XAxis that layer is associated with
        private AxisItem _AxisY; // YAxis that layer is associated with
        private AxisItem _AxisY2;                 // Y2Axis that layer is associated with
        private ChartLayer _ChartLayer;           // Layer created from this appearance
        private string _ChartAreaKey = "";
        private string _AxisXKey = "";
        private string _AxisYKey = "";
        private string _AxisY2Key = "";

        /// <summary>
        /// Visible only stores the flag. Nothing in this class reads it when building the layer.
        /// </summary>
        private bool _Visible = true;            // If the layer is visible - layers are not visible if no data is provided
        private string _Key = "";
        #endregion // Private Data

        #region Constructors

        /// <summary>
        /// Creates a new ChartLayerAppearance that is not yet associated with a chart component.
        /// </summary>
        public ChartLayerAppearance() : this((IChartComponent)null)
        {
        }

        /// <summary>
        /// Creates a new ChartLayerAppearance associated with the specified chart component.
        /// </summary>
        /// <param name="chartComponent">Reference to the <see cref="IChartComponent"/> that manages this layer.</param>
        public ChartLayerAppearance(IChartComponent chartComponent) : base(chartComponent)
        {
            // This runs the ChartType setter, which creates the ColumnChartAppearance. At this
            // point the component can still be null.
            this.ChartType = ChartType.ColumnChart;
            _Series = new SeriesCollection(chartComponent);
        }

        #endregion // Constructors

        #region Base Class Overrides

        /// <summary>
        /// Overridden. Sets the <see cref="IChartComponent"/> to which this appearance is associated.
        /// </summary>
        /// <param name="chartComponent">Reference to the <see cref="IChartComponent"/> that manages the instance of the element within a chart.</param>
		public override void SetComponent(IChartComponent chartComponent)
		{
			base.SetComponent(chartComponent);
			if (chartComponent != null)
			{
				// The appearance and the series are moved to the new component only when it is
				// non-null. Passing null leaves them on their previous component.
				if (this.ChartTypeAppearance != null) this.ChartTypeAppearance.SetComponent(chartComponent);
				Series.SetComponent(chartComponent);

			}
		}

        /// <summary>
        /// Overridden. Returns the key of the layer followed by its chart type.
        /// </summary>
        public override string ToString()
        {
            // For example, key "L1" with a line chart gives "L1 (LineChart)".
            return this.Key + " (" + this.ChartType.ToString() + ")";
        }

        #endregion

        #region Public Properties

        private Infragistics.UltraChart.Shared.Styles.LegendItemType legendItem = Infragistics.UltraChart.Shared.Styles.LegendItemType.Auto;
        /// <summary>
        /// Returns or sets the chart type specific appearance used to render this layer.
        /// </summary>
        [LocalizedDescription("SR_20053_16")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ChartTypeAppearance.ChartTypeAppearanceConverter))]
		[PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public ChartTypeAppearance ChartTypeAppearance
        {
            get
            {
                return _ChartTypeAppearance;
            }
            set
            {
                _ChartTypeAppearance = value;
                if (value != null) value.SetComponent(this.ChartComponent);
            }
        }
        /// <summary>
        /// Returns true if the ChartTypeAppearance should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeChartTypeAppearance()
        {
            // This throws a NullReferenceException if ChartTypeAppearance is null. The ChartType
            // setter normally ensures it is set.
            return this.ChartTypeAppearance.ShouldSerialize();
        }

        private void SetAppearance(ChartTypeAppearance appearance)
        {
            _ChartTypeAppearance = appearance;
            if (appearance != null) appearance.SetComponent(this.ChartComponent);
        }

        /// <summary>
		/// Returns or sets a value determining whether a particular series is included within the chart legend.
		/// </summary>
		[LocalizedDescription("SR_20053_17")]
        [DefaultValue(Infragistics.UltraChart.Shared.Styles.LegendItemType.Auto)]
		[PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
	   public Infragistics.UltraChart.Shared.Styles.LegendItemType LegendItem
        {
            get
            {
                return legendItem;
            }
            set
            {
                legendItem = value;
            }
        }


        /// <summary>
        /// Returns or sets the <see cref="ChartType"/> that defines how the layer is rendered.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This is an enumeration value that defines how the data assiciation with the <see cref="ChartLayerAppearance"/> is rendered.
        /// </para>
        /// </remarks>
        [LocalizedDescription("SR_20053_18")]
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.UltraChart.Design.ChartTypeEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public ChartType ChartType
        {
            get
            {
                return _ChartType;
            }
            set
            {
                // Any built drawing layer is dropped first, so CreateChartLayer rebuilds it for
                // the new type instead of reusing a layer of the old type.
                this.ChartLayer = null;

				int arrayLength;
				int oldValue;
				int newValue;
				// Each type that has its own appearance class gets a fresh instance, so appearance
				// settings from the previous type are discarded. Stacked variants share the
				// appearance class of their plain type.
				switch (value)
                {
                    case ChartType.BoxChart:
                        // SetAppearance is used here instead of the property setter. Both store
                        // the appearance and attach the component.
                        SetAppearance(new BoxChartAppearance(component));
                        break;
                    case ChartType.ProbabilityChart:
                        SetAppearance(new ProbabilityChartAppearance(component));
                        break;
					case ChartType.AreaChart:
					case ChartType.StackAreaChart:
						SetAppearance(new AreaChartAppearance(component));
						break;
					case ChartType.BarChart:
					case ChartType.StackBarChart:
						SetAppearance(new BarChartAppearance(component));
						break;
					case ChartType.BubbleChart:
						SetAppearance(new BubbleChartAppearance(component));
						break;
					case ChartType.CandleChart:
						SetAppearance(new CandleChartAppearance(component));
						break;
					case ChartType.ColumnChart:
					case ChartType.StackColumnChart:
						SetAppearance(new ColumnChartAppearance(component));
						break;
					case ChartType.DoughnutChart:
						SetAppearance(new DoughnutChartAppearance(component));
						break;
					case ChartType.GanttChart:
						SetAppearance(new GanttChartAppearance(component));
						break;
					case ChartType.LineChart:
					case ChartType.StepLineChart:
					case ChartType.StepAreaChart:
                    case ChartType.StackLineChart:
						SetAppearance(new LineChartAppearance(component));
						break;
					case ChartType.ParetoChart:
						SetAppearance(new ParetoChartAppearance(component));
						break;
					case ChartType.PieChart:
						SetAppearance(new PieChartAppearance(component));
						break;
					case ChartType.PolarChart:
						SetAppearance(new PolarChartAppearance(component));
						break;
					case ChartType.RadarChart:
						SetAppearance(new RadarChartAppearance(component));
						break;
					case ChartType.ScatterChart:
						SetAppearance(new ScatterChartAppearance(component));
						break;
					case ChartType.SplineAreaChart:
					case ChartType.StackSplineAreaChart:
						SetAppearance(new SplineAreaChartAppearance(component));
						break;
					case ChartType.SplineChart:
					case ChartType.StackSplineChart:
						SetAppearance(new SplineChartAppearance(component));
						break;
                    default:
					{
                        // In a composite chart, chart types without a layer appearance are skipped
						// when stepping through the list of chart types.
						if (ChartComponent != null && ChartComponent.ChartType == ChartType.Composite)
						{
							// Stepping relies on the ChartType values running from 0 to Length - 1
							// with no gaps, so a value's neighbours are its int plus or minus one.
							arrayLength = System.Enum.GetValues(typeof(ChartType)).Length;
							oldValue = (int)_ChartType;
							newValue = (int)value;

							// stepping backwards
							if (newValue == oldValue - 1)
							{
								// _ChartType is stored before the recursive call, so the next call
								// sees this value as the old one and keeps stepping the same way.
								// For example, going from 5 to 6 when 6 has no layer appearance
								// stores 6 and then tries 5, the type before it.
								_ChartType = (ChartType)newValue;
								ChartType = (ChartType)(newValue - 1);
								return;
							}

							// stepping forwards
							if (newValue == oldValue + 1)
							{
								// Forward steps wrap with the modulo. With 30 values, stepping
								// onto 29 with no appearance tries (29 + 1) % 30 = 0 next.
								_ChartType = (ChartType)newValue;
								ChartType = (ChartType)((newValue + 1) % arrayLength);
								return;
							}

							// wrapped around from the first value to the last one.
							if (newValue == arrayLength -1 && oldValue == 0)
							{
								_ChartType = (ChartType)newValue;
								ChartType = (ChartType)(newValue -1);
								return;
							}
							
							// Otherwise, accept the value as it is.
							_ChartType = value;

							this.UpdateAll(false, true); 
						
							return;
						}
                        // Outside a composite chart, a type with no appearance class falls through
                        // and is stored. The previous ChartTypeAppearance stays in place.
                        break;
                    }
                }
                _ChartType = value;
                this.UpdateAll(false, true);
            }
        }

        /// <summary>
        /// Returns or sets the list of keys that defines which series are associated with this chart layer
        /// </summary>
        /// <remarks>
        /// <para class="body">This collection implements the ISeries interface and can be populated either by adding
        /// references directly to a populated <see cref="SeriesCollection"/> or by calling the <b>AddSeriesKey</b> method
        /// and specifying the 'Key' for a <strong>Series</strong> defined within a <see cref="SeriesAppearanceCollection"/>.
        /// </para>
        /// </remarks>
        [LocalizedDescription("SR_20053_19")]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesPickerEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SeriesCollection Series
        {
            get
            {
                return _Series;
            }
        }

        internal void PopulateSeries()
        {
            // SeriesListInternal holds keys separated by "|". Empty entries from doubled or
            // trailing separators are skipped. For example, "a||b|" adds the series keyed "a" and
            // "b".
            if (this.SeriesListInternal == null)
                return;
            foreach(string i in this.SeriesListInternal.Split("|".ToCharArray()))
            {
                if (i == null || i.Length <= 0)
                    continue;
                // Keys with no matching series in the component are ignored. A series already in
                // the collection is not added twice.
                ISeries s = component.Series.FromKey(i);
                if (s != null && !this.Series.Contains(s))
                    this.Series.Add(s);
            }
            // The pending key list is cleared once it has been resolved, so calling this again
            // adds nothing.
            this.SeriesListInternal = null;
        }

        internal string SeriesListInternal
        {
            get
            {
                return _SeriesListInternal;
            }
            set
            {
                _SeriesListInternal = value;
            }
        }

        #region SeriesList
        
        /// <summary>
        /// Returns or sets the list of keys that defines which series are associated with this chart layer
        /// </summary>
        /// <remarks>
        /// <para class="body">This collection implements the ISeries interface and can be populated either by adding
        /// references directly to a populated <see cref="SeriesCollection"/> or by calling the <b>AddSeriesKey</b> method
        /// and specifying the 'Key' for a <strong>Series</strong> defined within a <see cref="SeriesAppearanceCollection"/>.
        /// </para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [Browsable(false)]
        public string SeriesList
        {
            get
            {
                string returnValue = "";
				// Each key is written only once, even when the same key appears more than once in
				// the collection. For example, series keyed a, b, a give "a|b".
				StringCollection processedKeys = new StringCollection();
                for (int i = 0; i < this.Series.Count; i++)
				{
					if (!processedKeys.Contains(this.Series[i].Key))
					{
						processedKeys.Add(this.Series[i].Key);
						returnValue += this.Series[i].Key + "|";
					}
				}
				// Only the single trailing separator is removed. "a|b|" becomes "a|b".
				if (returnValue.EndsWith("|"))
				{
					int index = returnValue.LastIndexOf("|");
					if (index >= 0)
						returnValue = returnValue.Remove(index, 1);
				}
                // While a preset is being saved, a layer with no live series still writes out the
                // unresolved key list it was loaded with.
                if (returnValue.Length == 0 && this.ChartComponent != null && this.ChartComponent.IsSavingPreset)
                    return this._SeriesListInternal;
                return returnValue;
            }
            set
            {
                this.SeriesListInternal = value;
            }
        }

        /// <summary>
        /// Returns true if the SeriesList should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeSeriesList()
        {
            string prop = this.SeriesList;
            return prop != null && prop.Length > 0;
        }

        #endregion // SeriesList

        /// <summary>
        /// Returns or sets the ChartArea the layer is associated with.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property identifies which ChartArea a ChartLayer should be associated 
        /// with if there are multipe ChartAreas defined.
        /// </para>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor("Infragistics.UltraChart.Resources.Editor.ChartAreaPickerEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [LocalizedDescription("SR_20053_20")]
        public ChartArea ChartArea
        {
            get { return _ChartArea; }
            set
            {
                _ChartArea = value;
                // This assignment looks redundant, but it copies the current key into the stored
                // field. It reads ChartArea.Key, or "" when the area is null and no preset is
                // being saved, so the stored key follows the object that was just assigned.
                this.ChartAreaKey = this.ChartAreaKey;
            }
        }

		/// <summary>
		/// Returns true if the ChartArea should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartArea()
		{
			// The object is never serialized directly. Only ChartAreaKey is persisted, and it is
			// resolved back to an area later.
			return false;
		}

		/// <summary>
		/// Used to reset the ChartArea... this is necessary because this is a chart component.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetChartArea()
		{
			this.ChartArea = null;
		}

		internal string ChartAreaKeyInternal
        {
            get
            {
                return _ChartAreaKey;
            }
            set
            {
                _ChartAreaKey = value;
            }
        }

        /// <summary>
        /// Returns or sets the ChartArea that this layer is associated with
        /// </summary>
        /// <remarks>
        /// <para class="body">If there are multiple ChartAreas defined then this property identifies which ChartArea should be used to position this layer.
        /// ChartArea keys are generated by the container and are passed into the chart before layer rendering has been attempted.
        /// </para>
        /// <seealso cref="ChartAreaAppearance"/>
        /// <seealso cref="UltraChart.Resources.Appearance.ChartArea.Key"/>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string ChartAreaKey
        {
            get
            {
                // The live object's key wins. The stored key is only returned while a preset is
                // being saved, so the key that was loaded survives a save even before it has been
                // resolved to an object.
                if (this.ChartArea != null)
                    return this.ChartArea.Key;
                else if (this.ChartComponent != null && this.ChartComponent.IsSavingPreset)
                    return this._ChartAreaKey;
                return "";
            }
            set
            {
                this._ChartAreaKey = value;
            }
        }

        /// <summary>
        /// Returns true if the ChartAreaKey should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeChartAreaKey()
        {
            return this.ChartAreaKey != null && this.ChartAreaKey.Length > 0;
        }

        /// <summary>
        /// Returns or sets the X-Axis that this layer is associated with.
        /// </summary>
        /// <remarks>
        /// <para class="body">If there are multiple X-Axes defined then this property identifies which X-Axis should be used to position the series within this layer.
        /// X-Axis keys are generated by the container and passed into the chart before layer rendering has been attempted.
        /// </para>
        /// <seealso cref="AxisAppearance"/>
        /// <seealso cref="UltraChart.Resources.Appearance.AxisItem.Key"/>
        /// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor("Infragistics.UltraChart.Resources.Editor.AxisPickerEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [LocalizedDescription("SR_20053_21")]
        public AxisItem AxisX
        {
            get { return _AxisX; }
            set
            {
                if (_AxisX != value)
                {
                    _AxisX = value;
                    // The stored key is refreshed from the new axis, in the same way as ChartArea.
                    // Because of the inequality check above, assigning the same axis again
                    // triggers no update.
                    this.AxisXKey = this.AxisXKey;
                    this.UpdateAll(false, true); 
                }
            }
        }

        /// <summary>
        /// Returns true if the AxisX should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAxisX()
        {
            // Axes are persisted through AxisXKey, not as objects.
            return false;
        }

        /// <summary>
        /// Used to reset the AxisX... this is necessary because this is a chart component.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAxisX()
        {
            this.AxisX = null;
        }

        internal string AxisXKeyInternal
        {
            get
            {
                return _AxisXKey;
            }
            set
            {
                _AxisXKey = value;
            }
        }

        /// <summary>
        /// Returns or sets the X axis key value for the axis to which this layer should be associated in a pluggable environment.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
        public string AxisXKey
        {
            get
            {
                // Returns "" when no axis is set and no preset is being saved. This makes
                // ShouldSerializeAxisXKey false in that case.
                if (this.AxisX != null)
                    return this.AxisX.Key;
                else if (this.ChartComponent != null && this.ChartComponent.IsSavingPreset)
                    return this._AxisXKey;
                return "";
            }
            set
            {
                _AxisXKey = value;
            }
        }

        /// <summary>
        /// Returns true if the AxisXKey should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAxisXKey()
        {
            return this.AxisXKey != null && this.AxisXKey.Length > 0;
        }

        /// <summary>
        /// Returns or sets the Y-Axis that this layer is associated with.
        /// </summary>
        /// <remarks>
        /// <para class="body">If there are multiple Y-Axes defined then this property identifies which Y-Axis should be used to position the series within this layer.
        /// Y-Axis keys are generated by the container and are passed into the chart before layer rendering has been attempted.
        /// </para>
        /// <seealso cref="AxisAppearance"/>
        /// <seealso cref="UltraChart.Resources.Appearance.AxisItem.Key"/>
        /// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor("Infragistics.UltraChart.Resources.Editor.AxisPickerEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [LocalizedDescription("SR_20053_22")]
        public AxisItem AxisY
        {
            get { return _AxisY; }
            set
            {
                if (_AxisY != value)
                {
                    _AxisY = value;
                    this.AxisYKey = this.AxisYKey;
                    this.UpdateAll(false, true); 
                }
            }
        }

        /// <summary>
        /// Returns true if the AxisY should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAxisY()
        {
            return false;
        }

        /// <summary>
        /// Used to reset the AxisY... this is necessary because this is a chart component.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAxisY()
        {
            this.AxisY = null;
        }

        internal string AxisYKeyInternal
        {
            get
            {
                return _AxisYKey;
            }
            set
            {
                _AxisYKey = value;
            }
        }

        /// <summary>
        /// Returns or sets the Y-Axis key value that this layer is associated with.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
        public string AxisYKey
        {
            get
            {
                if (this.AxisY != null)
                    return this.AxisY.Key;
                else if (this.ChartComponent != null && this.ChartComponent.IsSavingPreset)
                    return this._AxisYKey;
                return "";
            }
            set
            {
                _AxisYKey = value;
            }
        }

        /// <summary>
        /// Returns true if the AxisYKey should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAxisYKey()
        {
            return this.AxisYKey != null && this.AxisYKey.Length > 0;
        }

        /// <summary>
        /// Returns or sets the Y2-Axis that this layer is associated with.
        /// </summary>
        /// <remarks>
        /// <para class="body">If there are multiple Y2-Axes defined then this property identifies which
        /// Y2-Axis should be used to position the series within this layer. Axis keys are
        /// generated by the container and passed into the chart before rendering has been attempted.
        /// </para>
        /// <seealso cref="AxisAppearance"/>
        /// <seealso cref="UltraChart.Resources.Appearance.AxisItem.Key"/>
        /// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor("Infragistics.UltraChart.Resources.Editor.AxisPickerEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [LocalizedDescription("SR_20053_23")]
        public AxisItem AxisY2
        {
            get { return _AxisY2; }
            set
            {
                if (_AxisY2 != value)
                {
                    _AxisY2 = value;
                    this.AxisY2Key = this.AxisY2Key;
                    this.UpdateAll(false, true); 
                }
            }
        }

        /// <summary>
        /// Returns true if the AxisY2 should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAxisY2()
        {
            return false;
        }

        /// <summary>
        /// Used to reset the AxisY2... this is necessary because this is a chart component.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAxisY2()
        {
            this.AxisY2 = null;
        }

        internal string AxisY2KeyInternal
        {
            get
            {
                return _AxisY2Key;
            }
            set
            {
                _AxisY2Key = value;
            }
        }

        /// <summary>
        /// Returns or sets the Y2 axis key value for the axis to which this layer should be associated.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
        public string AxisY2Key
        {
            get
            {
                if (this.AxisY2 != null)
                    return this.AxisY2.Key;
                else if (this.ChartComponent != null && this.ChartComponent.IsSavingPreset)
                    return this._AxisY2Key;
                return "";
            }
            set
            {
                _AxisY2Key = value;
            }
        }

        /// <summary>
        /// Returns true if the AxisY2Key should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAxisY2Key()
        {
            return this.AxisY2Key != null && this.AxisY2Key.Length > 0;
        }

        #endregion // Public Properties

        #region ICloneable Methods

        /// <summary>
        /// Clone method of ICloneable interface
        /// </summary>
        public ChartLayerAppearance Clone()
        {
            // The parameterless constructor builds a default ColumnChartAppearance, which is then
            // replaced by the copied ChartType and appearance below.
            ChartLayerAppearance newInstance = new ChartLayerAppearance();
            newInstance.component = this.component;
            newInstance.ChartType = this.ChartType;
			// The new instance gets the same ChartTypeAppearance object, not a copy, so changes to
			// its styling show in both layers.
			newInstance.SetAppearance(this.ChartTypeAppearance);
            // The series collection is shared by reference, not copied. Adding a series to one
            // layer also adds it to the other.
            newInstance._Series = this.Series;
            // Assigning the axes through their properties calls UpdateAll on the new instance when
            // the axis is non-null.
            newInstance.AxisX = this.AxisX;
            newInstance.AxisY = this.AxisY;
            newInstance.AxisY2 = this.AxisY2;
            newInstance.ChartArea = this.ChartArea;

            return newInstance;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion // ICloneable Methods

        #region Deferred Properties
        /// <summary>
        /// Returns or sets whether this layer should be visible on the chart
        /// </summary>
        /// <remarks>
        /// <para class="body">This property determines whether the layer should be visible on the chart. Series within the associated <see cref="ChartLayerAppearance"/> with the exception of <strong>Stack</strong> chart types are drawn independently according to the <see cref="ChartType"/> setting.
        /// Series are not combined if they are of identical chart types, so it is possible to draw a line and column chart where the axis of the line chart will rescale to the dataarea of the bar chart.
        /// </para>
        /// </remarks>
		[PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
		[DefaultValue(true)]
        public bool Visible
        {
            get
            {
                return this._Visible;
            }
            set
            {
                _Visible = value;
            }
        }
        #endregion // Deferred Properties

        #region Public Properties (Framework Level)
        /// <summary>
        /// Returns a reference to the ChartLayer
        /// </summary>
        /// <remarks>
        /// Valid after the initial call to Refresh()
        /// </remarks>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ChartLayer ChartLayer
        {
            get
            {
                return _ChartLayer;
            }
            set
            {
                _ChartLayer = value;
            }
        }

        /// <summary>
        /// Returns or sets the unique key that represents this ChartLayerAppearance associated with containers
        /// </summary>
        /// <remarks>
        /// Keys are unique identifiers used by containers and the framework to identify individual objects.
        /// When defining a new ChartLayerAppearance this property is used to create a reverse lookup 
        /// within the owner chart area container to simply referencing items that will not exist until after 
        /// the call to WebChartControl.Refresh()
        /// </remarks>
		[LocalizedDescription("SR_20053_24")]
		public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                _Key = value;
            }
        }

		/// <summary>
		/// Returns true if the key is set.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeKey()
		{
			return this.Key != null && this.Key.Length > 0;
		}
        
        #endregion // Public Properties (Framework Level)

        #region Entry Points
        /// <summary>
		/// Returns whether the specified axes are valid for this ChartLayerAppearance.
		/// </summary>
        /// <remarks>
		/// <para class="body">
        /// This function returns whether the specified axes are valid so that the chart can be rendered for this layer.
        /// This function evaluates the axes datatype and the setlabelaxis type for ChartTypes that require specific axis definitions.
        /// Errors are returned as string parameters.
        /// </para>
		/// </remarks>
		public bool AxesValidForLayer(out string errorMessage)
		{
			bool axisOk = false;
			errorMessage = "";
			// Chart types with no case here, such as Composite, return false with an empty error
			// message.
			switch (this.ChartType)
			{
				case ChartType.BoxChart:
					axisOk = this.AxisX != null && this.AxisY != null && this.AxisX.DataType == AxisDataType.String &&
						this.AxisX.SetLabelAxisType == SetLabelAxisType.ContinuousData && this.AxisY.DataType == AxisDataType.Numeric;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_10");
					break;
				case ChartType.AreaChart: 
				case ChartType.LineChart:
				case ChartType.SplineChart:
				case ChartType.SplineAreaChart:
                case ChartType.StackAreaChart:
				case ChartType.StackLineChart:
				case ChartType.StackSplineChart:
				case ChartType.StackSplineAreaChart:
					// The && operators bind tighter than ||, so this accepts either a string X
					// axis with continuous labels or a time X axis, and in both cases a numeric Y
					// axis.
					axisOk = this.AxisX != null && this.AxisY != null && 
						this.AxisX.DataType == AxisDataType.String &&
						this.AxisX.SetLabelAxisType == SetLabelAxisType.ContinuousData &&
						this.AxisY.DataType == AxisDataType.Numeric
						||
						this.AxisX != null && this.AxisY != null &&
						this.AxisX.DataType == Infragistics.UltraChart.Shared.Styles.AxisDataType.Time &&
						this.AxisY.DataType == AxisDataType.Numeric;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_1_20061");
					break;
				case ChartType.PieChart:
				case ChartType.RadarChart:
				case ChartType.DoughnutChart:
				case ChartType.PolarChart:
					// These types do not use the X and Y axes, so they always pass.
					axisOk = true;
					break;
				case ChartType.ColumnChart:
				case ChartType.StackColumnChart:
					axisOk = this.AxisX != null && this.AxisY != null && 
						this.AxisX.DataType == AxisDataType.String && this.AxisX.SetLabelAxisType == SetLabelAxisType.GroupBySeries &&
							this.AxisY.DataType == AxisDataType.Numeric;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_2");
					break;
				case ChartType.BarChart:
				case ChartType.StackBarChart:
					// Bar charts swap the roles of the axes. The category (string) axis is Y and
					// the numeric axis is X.
					axisOk = this.AxisX != null && this.AxisY != null && 
						this.AxisY.DataType == AxisDataType.String && this.AxisY.SetLabelAxisType == SetLabelAxisType.GroupBySeries &&
						this.AxisX.DataType == AxisDataType.Numeric;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_3");
					break;
				case ChartType.BubbleChart:
				case ChartType.ScatterChart:
				case ChartType.ProbabilityChart:
					bool isXNumericOrTime = this.AxisX != null && (this.AxisX.DataType == AxisDataType.Numeric || 
						this.AxisX.DataType == AxisDataType.Time);
					bool isYNumeric = this.AxisY != null && this.AxisY.DataType == AxisDataType.Numeric;
					axisOk = isXNumericOrTime && isYNumeric; 
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_4");
					break;
				case ChartType.CandleChart:
					// Both Y and Y2 must be non-null. Type checks are made on X and Y only.
					axisOk = this.AxisX != null && this.AxisY != null && this.AxisY2 != null && 
						this.AxisX.DataType == AxisDataType.String && this.AxisX.SetLabelAxisType == SetLabelAxisType.DateData && 
						this.AxisY.DataType == AxisDataType.Numeric && this.AxisY.DataType == AxisDataType.Numeric;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_5");
					break;
				case ChartType.GanttChart:
					axisOk = this.AxisX != null && this.AxisY != null && this.AxisX.DataType == AxisDataType.Time && this.AxisY.DataType == AxisDataType.String;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_6");
					break;
				case ChartType.HeatMapChart:
					axisOk = this.AxisX != null && this.AxisY != null && this.AxisX.DataType == AxisDataType.String && this.AxisY.DataType == AxisDataType.String && 
						this.AxisX.SetLabelAxisType == SetLabelAxisType.ContinuousData && this.AxisY.SetLabelAxisType == SetLabelAxisType.ContinuousData;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_7");

                    break;
				case ChartType.ParetoChart:
					// Pareto needs all three axes, with numeric Y and Y2.
					axisOk = this.AxisX != null && this.AxisY != null && this.AxisY2 != null && 
						this.AxisX.DataType == AxisDataType.String && this.AxisX.SetLabelAxisType == SetLabelAxisType.ContinuousData && 
						this.AxisY.DataType == AxisDataType.Numeric && 	this.AxisY2.DataType == AxisDataType.Numeric;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_8");
					break;
				case ChartType.StepLineChart:
				case ChartType.StepAreaChart:
					axisOk = this.AxisX != null && this.AxisY != null && this.AxisX.DataType == AxisDataType.Time && this.AxisY.DataType == AxisDataType.Numeric;
					if (!axisOk) errorMessage = SR.GetString("ChartLayerAppearance_Error_9");
					break;
			}
			return axisOk;
		}

		#endregion // Entry Points

        #region Create ChartLayer

        /// <summary>
        /// Creates a ChartLayer from this Appearance and Data
        /// </summary>
        /// <param name="chartComponent">The Component to use.</param>
        /// <param name="core">The <see cref="ChartCore"/> to use.</param>
		public virtual void CreateChartLayer(IChartComponent chartComponent, Infragistics.UltraChart.Core.ChartCore core)
        {
            ChartLayer chartLayer = ChartLayer;

            // An existing layer is reused unchanged. Changing ChartType clears it, but changes to
            // series or axes do not rebuild the layer here.
            if (chartLayer == null)
            {
				switch (this.ChartType)
                {
					case ChartType.BoxChart:
						chartLayer = new BoxChartLayer(chartComponent, core);
						break;
                    case ChartType.BubbleChart: 
                        chartLayer = new BubbleLayer(chartComponent, core); 
                        break;
                    case ChartType.CandleChart:
                        chartLayer = new CandleLayer(chartComponent, core); 
                        break;
                    case ChartType.ScatterChart: 
                        chartLayer = new ScatterLayer(chartComponent, core); 
                        break;
                    case ChartType.ProbabilityChart: 
                        chartLayer = new ProbabilityLayer(chartComponent, core); 
                        break;
                    case ChartType.LineChart:
                    case ChartType.StackLineChart:
                        chartLayer = new LineLayer(chartComponent, core);
                        break;
                    case ChartType.AreaChart: 
                    case ChartType.StackAreaChart:
                        chartLayer = new AreaLayer(chartComponent, core);
                        break;
                    case ChartType.SplineChart: 
                    case ChartType.StackSplineChart:
                        chartLayer = new SplineLayer(chartComponent, core);
                        break;
                    case ChartType.SplineAreaChart: 
                    case ChartType.StackSplineAreaChart:
                        chartLayer = new SplineAreaLayer(chartComponent, core);
                        break;
                    case ChartType.DoughnutChart: 
                        chartLayer = new DoughnutLayer(chartComponent, core);
                        break;
                    case ChartType.PieChart: 
                        chartLayer = new PieLayer(chartComponent, core);
                        break;
                    case ChartType.ColumnChart: 
                    case ChartType.StackColumnChart:
                        chartLayer = new ColumnLayer(chartComponent, core);
                        break;
                    case ChartType.BarChart:
                    case ChartType.StackBarChart:
                        chartLayer = new BarLayer(chartComponent, core);
                        break;
                    case ChartType.RadarChart: 
                        chartLayer = new RadarLayer(chartComponent, core);
                        break;
                    case ChartType.PolarChart: 
                        chartLayer = new PolarLayer(chartComponent, core);
                        break;
                    case ChartType.GanttChart: 
                        chartLayer = new GanttLayer(chartComponent, core);
                        break;
                    case ChartType.HeatMapChart:
                        chartLayer = new HeatMapLayer(chartComponent, core);
                        break;
                    case ChartType.StepLineChart: 
                        // Step line and step area share one layer class. The flag selects the area
                        // variant.
                        chartLayer = new StepLineLayer(chartComponent, core, false);
                        break;
                    case ChartType.StepAreaChart: 
                        chartLayer = new StepLineLayer(chartComponent, core, true);
                        break;
                    case ChartType.ParetoChart:
                        chartLayer = new ParetoLayer(chartComponent, core);
                        break;
				}


				// Types without a case, such as Composite, leave chartLayer null. ChartLayer is
				// then set to null, and the next call tries again.
				if (chartLayer != null)
				{
					chartLayer.SetAppearance(this.ChartTypeAppearance);
					// Only visible series are passed in, and they are swapped first when
					// SwapRowsAndColumns is set. The swap has to come before SetData.
					SeriesCollection visibleSeries = this.Series.GetVisibleSeries();

					if (this.SwapRowsAndColumns)
						visibleSeries = SeriesSwap.Swap(visibleSeries);

					chartLayer.SetData(visibleSeries);

					// Pareto columns are initialised after SetData, once the layer has its data.
					if (chartLayer is ParetoLayer) 
						((ParetoLayer)chartLayer).InitializeColumns();
				}

				this.ChartLayer = chartLayer;
			}
}
		#endregion //Create ChartLayer

		#region SwapRowsAndColumns

		private bool _SwapRowsAndColumns = false;

		/// <summary>
		/// Determines whether series are plotted down the columns of the data model or across the rows.
		/// This can be specified on a chart layer to overriden the chart core's default setting.
		/// </summary>
		[PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public virtual bool SwapRowsAndColumns 
		{
			get { return _SwapRowsAndColumns; }
			set
			{
				_SwapRowsAndColumns = value;
				// Changing the orientation triggers an update, but an existing ChartLayer is not
				// cleared here.
				this.UpdateAll(false, true); 
			}
		}

		/// <summary>
		/// Used to reset the SwapRowsAndColumns... this is necessary because this is a chart component.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSwapRowsAndColumns()
		{
			SwapRowsAndColumns = false;
		}

		#endregion //SwapRowsAndColumns
    }
}
