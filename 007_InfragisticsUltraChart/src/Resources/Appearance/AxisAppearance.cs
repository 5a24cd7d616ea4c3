using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using System.Web.UI;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// This is an appearance object that controls all appearance aspects of Axes.  Use &lt;Axis&gt;.Labels and
	/// &lt;Axis&gt;.Labels.Area to control the Area of an axis, as that is not controlled by this object.
	/// </summary>

	[ Browsable(true) ]
	public class AxisAppearance : ChartAppearance
	{
		/// <summary>
		/// These bound the smart tick count on numeric data axes; each label is taken to need 1.2
		/// times its font height in pixels.
		/// </summary>
		internal const int    SMARTAXIS_MIN_TICKS				= 1;
		internal const int    SMARTAXIS_MAX_TICKS				= 10;
		internal const float  SMARTAXIS_EACHLABELTAKESFONTTIMES	= 1.2f;

		// cross communication between property designer and grid.
		private ChartAxisFormatSource	cafs								= null;

		// internal variables to provide storage.
		private AxisRangeType			axisRangeType						= AxisRangeType.Automatic;
		/// <summary>
		/// Defaults of 0 let an unset range serialize as absent; ShouldSerializeRangeMin/Max
		/// compare against 0.
		/// </summary>
		private double					rangeMin							= 0.0;  // 04/14/08 set to = 0 from double.MaxValue to facilitate normalized stacked charts
		private double					rangeMax							= 0.0;  // 04/14/08 set to = 0 from double.MinValue to facilitate normalized stacked charts
		private NumericAxisType			_NumericAxisType					= NumericAxisType.Linear;
		private double					_LogBase							= 10.0;

		// SMART_SCALING_SPECIFIC
		// 03/19/04 Added for smart scaling
		public AxisNumber axisNumber;
		
		// Added new Axis Margin Properties
		AxisMarginAppearance _Margin;

		// Added new ScrollScale Property
		ScrollScaleAppearance _ScrollScale;

		private bool						axisVisible						= true;
		private int							lineThickness					= 2;
		private LineCapStyle				endStyle						= LineCapStyle.NoAnchor;
		private LineDrawStyle				drawStyle						= LineDrawStyle.Solid;
		private AxisTickStyle				tickStyle						= AxisTickStyle.Percentage;
		private double						tickPercentage					= 10.0;
		private double						tickInterval					= 0.0;
		private int							widthOrHeight					= 80;
		private Color						lineColor						= DefaultConstants.D_TextColor;
		private GridlinesAppearance			majorGridLines;
		private GridlinesAppearance			minorGridLines;
		private StripLineAppearance			stripLineAppearance;
		private AxisLabelAppearance			labelAppearance;
		private EventHandler				chartTypeChangedHandler;
        AxisIntervalType _TickmarkIntervalType = AxisIntervalType.NotSet;

		// RAD PERF
		// Timeaxis logic uses bunch of properties from chart that are evaluated at run time rather than copying
		// them in so, turning the type converter into 'expandable stuff' because timeinterval is a struct.
		TimeAxisAppearance timeAxisAppearance;

		/// <summary>
		/// Returns an InstanceDescriptor that can be used to recreate this instance of AxisAppearance.
		/// </summary>
		/// <returns>An InstanceDescriptor that can be used to recreate this instance of AxisAppearance.</returns>
		// properly regenerates constructor - DO NOT DELETE THIS METHOD
		protected virtual InstanceDescriptor CreateInstanceDescriptor()
		{
			Type ownerType = this.GetType();
			// This looks up the parameterless constructor, so designer code recreates the object
			// empty and then sets its properties one at a time.
			ConstructorInfo cInfo = ownerType.GetConstructor(new Type[]{ });
			object[] arguments = new object[]{};

			// false marks the descriptor as incomplete, so the designer also serializes the
			// property values.
			return new InstanceDescriptor(cInfo,arguments,false);
		}


		/// <summary>
		/// Returns or sets the range type of the axis
		/// </summary>
		[ LocalizedDescription("SR_232") ]
		[ NotifyParentProperty(true)]
        [DefaultValue(AxisRangeType.Automatic)]
        public AxisRangeType RangeType
		{
			get { return this.axisRangeType; }
			set
			{
				// 04/15/08 Do not pass a value Custom or Automatic if the current numeric type is Logarithmic
				if (!this.validForLog(value))
					return;

				this.axisRangeType = value;
				// Changing the range type also recalculates layout, not just the redraw.
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeRangeType()
		{
			return this.axisRangeType != AxisRangeType.Automatic;
		}

		/// <summary>
		/// Resetes the RangeType property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetRangeType()
		{
			this.axisRangeType = AxisRangeType.Automatic;
		}

		/// <summary>
		/// Returns or sets the minimum possible value for this axis if this.RangeType is set to AxisRangeType.Custom
		/// </summary>
		[ NotifyParentProperty(true)]
		[ LocalizedDescription("SR_234") ]
        [DefaultValue(0.0)]
		public double RangeMin
		{
			get { return this.rangeMin; }
			set
			{
				// 04/15/08 If axis is in custom log range mode, don't allow to set a value less than 0, because log(x<=0) in undefined
				if (this.axisRangeType == AxisRangeType.Custom && this._NumericAxisType == NumericAxisType.Logarithmic && value <= 0)
				{
					return;
				}

				// Any finite double passes; the ends are double.MinValue and double.MaxValue.
				this.ValidatePropertyDouble2("RangeMin", value, double.MinValue, double.MaxValue, false);
				this.rangeMin = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeRangeMin()
		{
			// 0 is the default for both limits, so a saved 0 cannot be told apart from unset.
			return this.RangeMin != 0.0;
		}

		/// <summary>
		/// Resetes the RangeMin property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetRangeMin()
		{
			this.RangeMin = 0.0;
		}

		/// <summary>
		/// Returns or sets the maximum possible value for this axis if this.RangeType is set to AxisRangeType.Custom
		/// </summary>
		[ NotifyParentProperty(true)]
		[ LocalizedDescription("SR_233") ]
        [DefaultValue(0.0)]
        public double RangeMax
		{
			get { return this.rangeMax; }
			set
			{
				// 04/15/08 If axis is in custom log range mode, don't allow to set a value less than 0, because log(x<=0) in undefined
				if (this.axisRangeType == AxisRangeType.Custom && this._NumericAxisType == NumericAxisType.Logarithmic && value <= 0)
				{
					return;
				}
				
				this.ValidatePropertyDouble2("RangeMax", value, double.MinValue, double.MaxValue, false);
				this.rangeMax = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeRangeMax()
		{
			return this.RangeMax != 0.0;
		}

		/// <summary>
		/// Resetes the RangeMax property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetRangeMax()
		{
			this.RangeMax = 0.0;
		}

		/// <summary>
		/// Returns or sets how the Axis's calculate relative positions for values
		/// </summary>
		[ LocalizedDescription("SR_235") ]		
		[ NotifyParentProperty(true)]
        [DefaultValue(NumericAxisType.Linear)]
		public NumericAxisType NumericAxisType
		{
			get { return this._NumericAxisType; }
			set
			{
				// 04/15/08 When setting axis type from log to linear, update all, so the demo data will updat accordingly
				if (this._NumericAxisType == NumericAxisType.Logarithmic && value == NumericAxisType.Linear)
				{
					this._NumericAxisType = value;


					// component is null for an AxisAppearance built with the parameterless
					// constructor, so it is checked before use.
					if (this.component != null && this.component.IsDesignMode())
						this.component.ResetDemoData();

					this.UpdateAll(true, true);

					return;
				}



				// 04/15/08 Do not pass a value Custom or Automatic if the current numeric type is Logarithmic
				// Validation runs before the type is stored, so a custom range with a non-positive
				// limit throws and leaves the axis type as it was.
				if (!this.validForLog(value))
					return;

				this._NumericAxisType = value;


				// Demo data is regenerated only on entering log mode in the designer, so
				// design-time samples stay positive.
				if (this.component != null && this.component.IsDesignMode() && value == NumericAxisType.Logarithmic)
					this.component.ResetDemoData();


				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeNumericAxisType()
		{
			return this._NumericAxisType != NumericAxisType.Linear;
		}

		/// <summary>
		/// Resets the NumericAxisType property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetNumericAxisType()
		{
			this.NumericAxisType = NumericAxisType.Linear;
		}

		/// <summary>
		/// Returns or sets the base of the logarithm when this.NumericAxisType is set to 
		/// NumericAxisType.Logarithm.
		/// This value must be between 1 and 1000000.  The default value of this is 10.
		/// </summary>
		[ LocalizedDescription("SR_237") ]
		[ NotifyParentProperty(true)]
        [DefaultValue(10.0)]
		public double LogBase
		{
			get { return this._LogBase; }
			set
			{
				// The lower bound sits just above 1, because base 1 would make every logarithm
				// divide by zero.
				this.ValidatePropertyDouble("LogBase", value, 1.0000001, 1000000.0, 7.0);
				this._LogBase = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeLogBase()
		{
			return this._LogBase != 10.0;
		}

		/// <summary>
		/// Resets the LogBase property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetLogBase()
		{
			this.LogBase = 10.0;
		}
		/// <summary>
		/// Accesses the <see cref="Infragistics.UltraChart.Resources.Appearance.AxisMarginAppearance"/> properties
		/// This object contains all appearance properties related to axis margins.
		/// </summary>
		// Added new Axis Margin Properties
		[ LocalizedDescription("SR_2005") ]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ NotifyParentProperty(true)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisMarginAppearance Margin
		{
			get { return this._Margin; }
			set
			{
				this._Margin = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected virtual bool ShouldSerializeMargin()
		{
			return this.Margin.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="Infragistics.UltraChart.Resources.Appearance.AxisAppearance.Margin"/>
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetMargin()
		{
			this.Margin.Reset();
		}

		/// <summary>
		/// Accesses the <see cref="Infragistics.UltraChart.Resources.Appearance.ScrollScaleAppearance"/> properties
		/// This object contains all appearance properties related to scroll scale.
		/// </summary>
		// Added new ScrollScale Property
		[ LocalizedDescription("SR_238") ]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ NotifyParentProperty(true)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual ScrollScaleAppearance ScrollScale
		{
			get { return this._ScrollScale; }
			set
			{
				this._ScrollScale = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected virtual bool ShouldSerializeScrollScale()
		{
			return this.ScrollScale.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="Infragistics.UltraChart.Resources.Appearance.ScrollScaleAppearance"/>
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetScrollScale()
		{
			this.ScrollScale.Reset();
		}

		/// <summary>
		/// Public constructor.  Create an AxisAppearance object.
		/// </summary>
		public AxisAppearance() : base()
		{
			CreateApp();
			// Here the time appearance is created without a component, unlike the other
			// constructor.
			timeAxisAppearance = new TimeAxisAppearance();
			
			// Added new Axis Margin Properties
			this._Margin = new AxisMarginAppearance();
		}

		/// <summary>
		/// Constructor used to associate and axis with a chart component.
		/// </summary>
		/// <param name="component">The associated chart component.</param>
		/// <param name="axisNumber">Then number of the axis to which this object applies.</param>
		public AxisAppearance(IChartComponent component, AxisNumber axisNumber) : base(component)
		{
			this.axisNumber = axisNumber;
			this.CreateApp();
			// The handler is kept in a field so SetComponent can unsubscribe the same delegate
			// instance.
			this.chartTypeChangedHandler = new EventHandler(this.updateRadarYLabelOrientation);
			// Only the Y axis listens for chart type changes, since only its labels are reoriented
			// for radar charts.
			if (axisNumber == AxisNumber.Y_Axis && component != null)
			{
				component.Subscribe("+ChartTypeChanged", chartTypeChangedHandler);
			}
			this.timeAxisAppearance = new TimeAxisAppearance(component);
		}

		/// <summary>
		/// Creates the contained appearance objects.
		/// </summary>
		private void CreateApp()
		{
			// axisNumber is still its default here in the parameterless constructor, so Labels
			// gets the axis number only through later SetAxisNumber calls.
			this.labelAppearance = new AxisLabelAppearance(this, "Labels", this.axisNumber, this.component);
			this.majorGridLines = new GridlinesAppearance(this, "MajorGridLines", GridlinesAppearance.GridlinesType.Major);
			this.minorGridLines = new GridlinesAppearance(this, "MinorGridLines", GridlinesAppearance.GridlinesType.Minor);
			this.stripLineAppearance = new StripLineAppearance(this, "StripLines");
			this._ScrollScale = new ScrollScaleAppearance(this, "ScrollScale");
			this.cafs = new ChartAxisFormatSource();
			this._Margin = new AxisMarginAppearance(this, "Margin", this.component);
		}

		/// <summary>
		/// Associates an axis number with the axis of a chart.
		/// </summary>
		/// <param name="number">The axis number.</param>
		public void SetAxisNumber(AxisNumber number)
		{
			this.axisNumber = number;
		}

		/// <summary>
		/// Internal method to this class, automatically changes the Y axis label orientation for radar charts.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="args">The arguments of the changed event.</param>
		private void updateRadarYLabelOrientation(object sender, EventArgs args)
		{
			// This runs only from the ChartTypeChanged subscription, which exists only when a
			// component was supplied.
			if (this.component.ChartType == ChartType.RadarChart)
			{
				Labels.Orientation = TextOrientation.Horizontal;
			}
		}



		#region properties that should be exposed.

		/// <summary>
		/// Returns or sets whether or not the axis is visible.  Will have no
		/// visual effect on a chart that does not support the axis.  If this is false
		/// then <see cref="Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance.Visible"/> is set 
		/// to false as well and would have to manually be set back to true if labels are desired to be 
		/// displayed along with the Axis.  This property can help insure that labels are not drawn when not desired.
		/// </summary>
		[LocalizedDescription("SR_5")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public virtual bool Visible
		{
			get { return this.axisVisible; }
			set
			{
				this.axisVisible = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected virtual bool ShouldSerializeVisible()
		{
			bool b = true;

			if (this.component != null)
			{
				// The default visibility depends on the chart type and the axis, so Visible is
				// saved only when it differs from what that chart shows by default.
				b = this.cafs.IsVisible(this.component.ChartType, this.axisNumber);
			}

			return (this.axisVisible != b);
		}

		/// <summary>
		/// Resets the Visible property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetVisible()
		{
			bool b = true;

			if (this.component != null)
			{
				b = this.cafs.IsVisible(this.component.ChartType, this.axisNumber);
			}

			// This goes through the Visible setter so the chart redraws.
			this.Visible = b;
		}

		/// <summary>
		/// Returns or sets the value for the axis line thickness in pixels.
		/// </summary>
		[LocalizedDescription("SR_6")]
		[NotifyParentProperty(true)]
        [DefaultValue(2)]
        [Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public int LineThickness
		{
			get { return this.lineThickness; }
			set
			{
				this.ValidatePropertyInt("LineThickness", value, 0, 100);
				this.lineThickness = value;
				// A thickness change needs only a redraw, since the first UpdateAll argument is
				// false.
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeLineThickness()
		{
			return (this.lineThickness != 2);
		}

		/// <summary>
		/// Resets the LineThickness property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetLineThickness()
		{
			LineThickness = 2;
		}

		/// <summary>
		/// Returns or sets the end cap drawing style for the axis line.
		/// </summary>
		[ DefaultValue( LineCapStyle.NoAnchor ) ]
		[ LocalizedDescription("SR_7") ]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.UltraChart.Resources.Editor.LineCapStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public LineCapStyle LineEndCapStyle
		{
			get { return this.endStyle; }
			set 
			{ 
				this.endStyle = value; 
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeLineEndCapStyle()
		{
			return this.endStyle != DefaultConstants.D_AxisLineStyle.EndStyle;
		}

		/// <summary>
		/// Resets the LineEndCapStyle property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetLineEndCapStyle()
		{
			this.LineEndCapStyle = DefaultConstants.D_AxisLineStyle.EndStyle;
		}

		/// <summary>
		/// Returns or sets the line drawing aspects between tick-marks.
		/// </summary>
		[LocalizedDescription("SR_8")]
        [DefaultValue(LineDrawStyle.Solid)]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public LineDrawStyle LineDrawStyle
		{
			get { return this.drawStyle; }
			set
			{
				this.drawStyle = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeLineDrawStyle()
		{
			return this.drawStyle != DefaultConstants.D_AxisLineStyle.DrawStyle;
		}

		/// <summary>
		/// Resets the LineDrawStyle property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetLineDrawStyle()
		{
			this.LineDrawStyle = DefaultConstants.D_AxisLineStyle.DrawStyle;
		}

		/// <summary>
		/// Returns or sets the appearance of the Grid Lines for this axis that are associated with major tick-marks.  
		/// </summary>
		[ LocalizedDescription("SR_9") ]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ NotifyParentProperty(true)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public GridlinesAppearance MajorGridLines
		{
			get { return this.majorGridLines; }
			set
			{
				// Null rebuilds a default major grid, which is how ResetMajorGridLines works. A
				// supplied instance is re-parented and forced to Major, so a Minor object cannot
				// be assigned here.
				if (value == null)
				{
					value = new GridlinesAppearance(this, "MajorGridLines", GridlinesAppearance.GridlinesType.Major);
				}

				this.majorGridLines = value;
				this.majorGridLines.SetParentAppearance(this);
				this.majorGridLines.SetParentProperty("MajorGridLines");
				// This goes through the property getter, which returns the field just assigned.
				this.MajorGridLines.SetGridType(GridlinesAppearance.GridlinesType.Major);
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeMajorGridLines()
		{
			return this.majorGridLines.ShouldSerialize();
		}

		/// <summary>
		/// Resets the MajorGridLines property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetMajorGridLines()
		{
			MajorGridLines = null;
		}

		/// <summary>
		/// An object that controls the appearance of StripLines for this axis.  StripLines are background fills that highlight
		/// specific areas of the chart.
		/// </summary>
		[ LocalizedDescription( "SR_236" ) ]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ NotifyParentProperty(true)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public StripLineAppearance StripLines
		{
			get { return this.stripLineAppearance; }
			set
			{
				// Null creates a default instance, which is how ResetStripLines works.
				if (value == null)
					value = new StripLineAppearance(this, "StripLines");

				this.stripLineAppearance = value;
				this.stripLineAppearance.SetParentAppearance(this);
				this.stripLineAppearance.SetParentProperty("StripLines");
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeStripLines()
		{
			return this.stripLineAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets the StripLines property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetStripLines()
		{
			this.StripLines = null;
		}

		/// <summary>
		/// Returns or sets the appearance of the Grid Lines for this axis that are associated with minor tick-marks.
		/// </summary>
		[ LocalizedDescription("SR_10") ]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ NotifyParentProperty(true)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public GridlinesAppearance MinorGridLines
		{
			get { return this.minorGridLines; }
			set
			{
				// Null rebuilds a default minor grid, which is how ResetMinorGridLines works; the
				// type is forced to Minor.
				if (value == null)
				{
					value = new GridlinesAppearance(this, "MinorGridLines", GridlinesAppearance.GridlinesType.Minor);
				}

				this.minorGridLines = value;
				this.minorGridLines.SetParentAppearance(this);
				this.minorGridLines.SetParentProperty("MinorGridLines");
				this.minorGridLines.SetGridType(GridlinesAppearance.GridlinesType.Minor);
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeMinorGridLines()
		{
			return this.minorGridLines.ShouldSerialize();
		}

		/// <summary>
		/// Resets the MinorGridLines property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetMinorGridLines()
		{
			MinorGridLines = null;
		}

		/// <summary>
		/// Returns or sets the method to use when calculating the min and max value on an axis.
		/// </summary>
		[ DefaultValue( AxisTickStyle.Percentage ) ]
		[ LocalizedDescription("SR_11") ]
		[NotifyParentProperty(true)]
        public AxisTickStyle TickmarkStyle
		{
			get { return this.tickStyle; }
			set 
			{ 
				this.tickStyle = value; 
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeTickmarkStyle()
		{
			return this.tickStyle != AxisTickStyle.Percentage;
		}

		/// <summary>
		/// Resets the TickmarkStyle property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetTickmarkStyle()
		{
			this.TickmarkStyle = AxisTickStyle.Percentage;
		}

		/// <summary>
		/// If the axis is automatically calculating tick-marks using percentages, this is the value used to calculate the tick-marks.  
		/// Between 0 and 100 percent.
		/// </summary>
		[ LocalizedDescription("SR_12") ]
        [DefaultValue(10.0)]
		[NotifyParentProperty(true)]
        public double TickmarkPercentage
		{
			get { return this.tickPercentage; }
			set
			{
				// Percentages outside 0..100 throw instead of being clamped.
				if (value > 100 || value < 0)
				{
					throw new ArgumentException(SR.GetString("E_PROP_PERCENTAGE"));
				}

				this.tickPercentage = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeTickmarkPercentage()
		{
			return this.tickPercentage != 10.0;
		}

		/// <summary>
		/// Resets the TickmarkPercentage property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetTickmarkPercentage()
		{
			this.TickmarkPercentage = 10.0;
		}

		/// <summary>
		/// If the axis is automatically calculating tick-marks using a specific tick-mark spacing, this is the value used to calculate the tick-marks.
		/// </summary>
		[ LocalizedDescription("SR_13") ]
        [DefaultValue(0.0)]
		[NotifyParentProperty(true)]
        public double TickmarkInterval
		{
			get { return this.tickInterval; }
			set
			{
                // An infinite interval is replaced with 0.1 so tick generation gets a finite step.
                // NaN is stored as given.
                if (double.IsInfinity(value))
                    value = 0.1;

				this.tickInterval = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeTickmarkInterval()
		{
			return this.tickInterval != 0.0;
		}

		/// <summary>
		/// Resets the TickmarkInterval property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetTickmarkInterval()
		{
			TickmarkInterval = 0.0;
		}

		/// <summary>
		/// Returns or sets an approximate value for the absolute width, in pixels, that this axis will take up.
		/// </summary>
		[ LocalizedDescription("SR_14") ]
        [DefaultValue(80)]
		[NotifyParentProperty(true)]
        public int Extent
		{
			get { return this.widthOrHeight; }
			set
			{
				// The property name passed to the validator is a localized resource string.
				this.ValidatePropertyInt(SR.GetString("SR_202"), value, 0, 500);
				this.widthOrHeight = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeExtent()
		{
			return (this.widthOrHeight != 80);
		}

		/// <summary>
		/// Resets the Extent property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetExtent()
		{
			Extent = 80;
		}

		/// <summary>
		/// Returns or sets the color used to draw minor, major, and the primary axis line.
		/// May also be passed the string value &gt;ColorName&lt; from the ConvertFromString routines
		/// </summary>
		[ DefaultValue( typeof( Color ), "Black" ) ]
		[ LocalizedDescription("SR_15") ]
		[NotifyParentProperty(true)]
        public Color LineColor
		{
			get { return this.lineColor; }
			set
			{
				this.lineColor = value; 
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeLineColor()
		{
			return (this.lineColor != DefaultConstants.D_TextColor);
		}

		/// <summary>
		/// Resets the LineColor propery
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetLineColor()
		{
			this.LineColor = DefaultConstants.D_TextColor;
		}

		/// <summary>
		/// Returns or sets the appearance properties for the text display.  These should be displayed beside tick-marks.
		/// </summary>
		[ LocalizedDescription("SR_17") ]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ NotifyParentProperty(true)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisLabelAppearance Labels
		{
			get { return this.labelAppearance; }
			set
			{
				// A null value builds new labels without a component; SetComponent supplies one
				// later.
				if (value == null)
				{
					value = new AxisLabelAppearance(this, "Labels", axisNumber);
				}

				this.labelAppearance = value;
				this.labelAppearance.SetAxisNumber(this.axisNumber);
				this.labelAppearance.SetParentAppearance(this);
				this.labelAppearance.SetParentProperty("Labels");
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeLabels()
		{
			return this.labelAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Labels property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetLabels()
		{
			// An existing label object is reset in place, so references held elsewhere stay valid.
			if (this.labelAppearance != null)
			{
				this.Labels.Reset();
			}
			else
			{
				this.Labels = null;
			}
		}
		#endregion

		#region Local and Private Methods
		/// <summary>
		/// Local method, throws an exception when setting properties associated with log scaling axes if they are invalid.
		/// </summary>
		private void validateRangeForLog()
		{
			// Double.Epsilon is the smallest positive double, so any limit of zero or less fails.
			this.ValidatePropertyDouble2("RangeMin", rangeMin, Double.Epsilon, double.MaxValue, true);
			this.ValidatePropertyDouble2("RangeMax", rangeMax, Double.Epsilon, double.MaxValue, true);
		}

		/// <summary>
		/// Local method, returns bool to indicate if the passed in argument is valid.
		/// </summary>
		/// <param name="nat">The argument to validate.</param>
		/// <returns>A bool indicating if the passed in argument is valid.</returns>
		private bool validForLog(NumericAxisType nat)
		{
			if (nat == NumericAxisType.Logarithmic)
			{
				if (this.axisRangeType == AxisRangeType.Custom)
				{
					validateRangeForLog();
					// Validation throws if RangeMin or RangeMax is not positive, so reaching here
					// means the custom range is usable on a log scale.
					return true;
				}
				return true;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Local method, returns bool to indicate if the passed in argument is valid.
		/// </summary>
		/// <param name="art">The argument to validate.</param>
		/// <returns>A bool indicating if the passed in argument is valid.</returns>
		private bool validForLog(AxisRangeType art)
		{
			if (art == AxisRangeType.Custom)
			{
				if (this._NumericAxisType == NumericAxisType.Logarithmic)
				{
					validateRangeForLog();
					return true;
				}
				return true;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Local method, returns bool to indicate if the passed in argument is valid.
		/// </summary>
		/// <param name="rangeLimit">The argument to validate.</param>
		/// <returns>A bool indicating if the passed in argument is valid.</returns>
		private bool validForLog(double rangeLimit)
		{
			if (this.axisRangeType == AxisRangeType.Custom)
			{
				if (this._NumericAxisType == NumericAxisType.Logarithmic)
				{
					validateRangeForLog();
					return true;
				}
				return true;
			}
			else
			{
				return true;
			}
		}


		#endregion Local and Private Methods

		#region Overridden Methods

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public bool ShouldSerialize()
		{
			// The range, log and strip-line settings are left out of this aggregate check, so
			// changing only those does not make the axis count as modified.
			return this.ShouldSerializeTickmarkIntervalType() || this.ShouldSerializeExtent() || this.ShouldSerializeLineColor() ||
				this.ShouldSerializeLineDrawStyle() || this.ShouldSerializeLineEndCapStyle() || 
				this.ShouldSerializeLineThickness() || this.ShouldSerializeTickmarkInterval() || this.ShouldSerializeMinorGridLines() || 
				this.ShouldSerializeMajorGridLines() || this.ShouldSerializeTickmarkPercentage() || this.ShouldSerializeTickmarkStyle() ||
				this.ShouldSerializeVisible() || this.ShouldSerializeLabels() || this.ShouldSerializeMargin() || 
				this.ShouldSerializeScrollScale();
		}

		/// <summary>
		/// Provides a readable summary of the type and its properties.
		/// </summary>
		/// <returns>A string containing a readable summary of the current object.</returns>
		public override string ToString()
		{
			string s = "(" + SR.GetString("SR_187") + "=";

			// The summary shows only the active tick style's value. An interval of 0 shows the
			// resource text for automatic.
			if (this.TickmarkStyle == AxisTickStyle.Interval)
			{
				if (this.tickInterval == 0)
				{
					s += SR.GetString("SR_188");
				}
				else
				{
					s += this.tickInterval.ToString();
				}
			}
			else if (this.TickmarkStyle == AxisTickStyle.Percentage)
			{
				s += this.TickmarkPercentage.ToString("#0.#") + "%";
			}
			else if (this.TickmarkStyle == AxisTickStyle.Smart)
			{
				s += "Smart";
			}
			s += ")";

			return s;
		}
		#endregion

		#region Time Axis changes
		
		/// <summary>
		/// Accesses the TimeAxis Appearance specifed through <see cref="TimeAxisAppearance"/>> object.
		/// This object stores TimeAxis appearance attributes.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription("SR_259")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual TimeAxisAppearance TimeAxisStyle
		{
			get{return this.timeAxisAppearance;}
			set
			{
				// Null is replaced with a fresh instance bound to the current component. No
				// UpdateAll is made on either path.
				if(value == null)
				{
					this.timeAxisAppearance = new TimeAxisAppearance(this.component);
				}
				else
				{
					this.timeAxisAppearance = value;
				}
			}
		}

		/// <summary>
		/// Used to determine whether or not to serialize contained properties.
		/// </summary>
		// properly serialize the property - DO NOT DELETE
		protected bool ShouldSerializeTimeAxisStyle()
		{
			return this.timeAxisAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Reset TimeAxisStyle to default instance.
		/// </summary>
		public void ResetTimeAxisStyle()
		{
			// This branches on labelAppearance rather than timeAxisAppearance, so a null time
			// appearance with labels present would be dereferenced.
			if (this.labelAppearance != null)
			{
				this.TimeAxisStyle.ResetTimeAxisStyle();
			}
			else
			{
				this.TimeAxisStyle = null;
			}
		}
		#endregion TimeAxisChanges.
		
		// SMART_SCALING_SPECIFIC

		/// <summary>
		/// Smart axis tickmarks
		/// </summary>
		/// <param name="axis">Axis to use for smart axis tickmarking</param>

		internal void SmartAxisTickmarks(IAdvanceAxis axis)
		{
			// if the tick marks are set to auto & the axis is ordinal, do auto scaling
			if (this.tickStyle == AxisTickStyle.Smart)
			{
				Font          labelFont	= this.Labels.Font;
				int							iLabelFontHeight = labelFont != null ? labelFont.Height : 0;

				//Lets determine if SmartAxis or SetLabel Axis, because they use hard 
				// pixel limits (mapRange / constant) to determine number of tick marks to draw..
				int iMaxSegments				= (int)(Math.Abs(axis.MapRange) / ((float)iLabelFontHeight * SMARTAXIS_EACHLABELTAKESFONTTIMES));

				// Set-label axes and non-data numeric axes keep as many segments as fit, with a
				// floor of 1. Numeric data axes are clamped to
				// SMARTAXIS_MIN_TICKS..SMARTAXIS_MAX_TICKS, so 16 becomes 10.
				if (axis is SetLabelAxis || ((axis is NumericAxis) && ((NumericAxis) axis).AxisType != LinearAxisType.NumericData))
				{
					iMaxSegments = Math.Max(iMaxSegments, 1);
				}
				else
				{
					iMaxSegments = Math.Min(SMARTAXIS_MAX_TICKS, Math.Max(SMARTAXIS_MIN_TICKS, iMaxSegments));
				}

				Interval range					= null;

				if (axis.Maximum is double)
				{
					double max;
					double min;

					// A custom range scales over the user's RangeMin/RangeMax. Otherwise the
					// axis's own limits are used, and a set-label axis uses its visible window
					// rather than the full range.
					switch(this.RangeType)
					{
						case AxisRangeType.Custom:
							max = this.RangeMax;
							min = this.RangeMin;
							break;
						case AxisRangeType.Automatic:
						default:
							if ( axis is SetLabelAxis )
							{
								// The cast assumes a double window, which the surrounding check on
								// axis.Maximum implies.
								max = (double)axis.WindowMaximum;
								min = (double)axis.WindowMinimum;
							}
							else
							{
								max = (double)axis.Maximum;
								min = (double)axis.Minimum;
							}
							break;
					}

					range = AnInterval.GetScale( min, max, iMaxSegments );
					if ( this.ChartComponent != null && this.ChartComponent.ChartType == ChartType.RadarChart )
					{
						// if the chart is a radar chart, the smart axis return two tickmarks from 0 to 1.  It should be more.
						if ( ((double)range.Maximum - (double)range.Minimum) % range.TickInterval != 0 )
						{
							range.TickInterval = range.TickInterval / 2;
						}
					}
				}
				else if (axis.Maximum is DateTime)
				{
					// Date axes always scale over the axis's own limits; RangeType is not
					// consulted on this path.
					range = DateTimeInterval.GetScale((DateTime)axis.Minimum, (DateTime)axis.Maximum, iMaxSegments);
				}

                // A NaN minimum, maximum or step means set-label data is missing, and the axis is
                // left unchanged. Neither a double nor a DateTime maximum leaves range null, which
                // also skips every update.
                bool validRange = range != null &&
                    (!(range.Minimum is double) || !(double.IsNaN((double)range.Minimum))) &&	// missing set labels data
                        (!(range.Maximum is double) || !(double.IsNaN((double)range.Maximum))) &&	// missing set labels data
                            !double.IsNaN((double)range.TickInterval);	// missing set labels data

				if (validRange)

				{
					// On a log ruler only positive limits are copied to the axis, because a log of
					// zero or less is undefined. The step is not stored here, so tickInterval
					// keeps its previous value.
					if (axis.RulerType == NumericAxisType.Logarithmic)
					{
						AnInterval intv = range as AnInterval; 
						if(intv != null) {
							if (intv.NumericMinimum > 0)
								axis.Minimum = intv.Minimum;
							if (intv.NumericMaximum > 0)
								axis.Maximum = intv.Maximum;
						}
					}
					else
					{
						if (double.IsInfinity(range.TickInterval))
							range.TickInterval = 0.1;

						if (axis is SetLabelAxis)
						{
							// This needs to use ceiling not round since we
							// need to a custom interval greater than 0.
							//
							range.TickInterval = Math.Ceiling(range.TickInterval);
						}

						if ( axis is SetLabelAxis && 
							this.Labels.Layout.Behavior != AxisLabelLayoutBehaviors.None )
						{
							// When the label layout behaviour is active on a set-label axis, the
							// interval is left at 0, which TickmarkInterval treats as unset.
							this.tickInterval = 0.0;
						}
						else
						{
							this.tickInterval = range.TickInterval;
						}

						if (axis is NumericAxis && (((NumericAxis)axis).AxisType == LinearAxisType.ItemRowLabeling || 
							((NumericAxis)axis).AxisType == LinearAxisType.ItemColumnLabeling))
						{
							// do nothing
						}
						else
						{
							// Margins were not calculated when rows or column 
							// labels were used.  The following lines
							// update the Maximum and Minimum Window Range
							// correctly regardless of the labeling behavior.
							//
							axis.Maximum = range.Maximum;
							axis.Minimum = range.Minimum;
						}
					
					}

					// Return the computed values in case the auto-scaler changed them.
					if (range is DateTimeInterval)
					{
						// Remember the unit the date scaler picked, so TickmarkIntervalType
						// reports and serializes it. This writes the field directly, so no
						// UpdateAll is triggered.
						this._TickmarkIntervalType = ((DateTimeInterval)range).IntervalType;
					}
				}
			} // auto smart axis scaling
		}

		#region Component serialization

		/// <summary>
		/// Set the chart component to which this appearance object belongs.
		/// </summary>
		/// <param name="component">The chart component to which this appearance object belongs.</param>
		public override void SetComponent(IChartComponent component)
		{
			// Detaching from a previous, different component removes the chart-type subscription
			// so the old chart stops calling into this object. A Y axis that gets a new component
			// is not subscribed to it here.
			if (this.component != null)
			{
				if (this.component != component)
				{
					this.component.Subscribe("-ChartTypeChanged", chartTypeChangedHandler);
				}
			}
			base.SetComponent(component);
			this.MajorGridLines.SetComponent(component);
			this.MajorGridLines.SetGridType(GridlinesAppearance.GridlinesType.Major);
			this.MinorGridLines.SetComponent(component);
			this.MinorGridLines.SetGridType(GridlinesAppearance.GridlinesType.Minor);
			this.Labels.SetComponent(component);
			this.ScrollScale.SetComponent(component);
			this.StripLines.SetComponent(component);
			// Log axes need positive demo values, so rebinding a log axis regenerates the
			// component's demo data.
			if (component != null && this.NumericAxisType == NumericAxisType.Logarithmic)
				component.ResetDemoData();
		}
		#endregion

        #region TickmarkIntervalType
        /// <summary>
        /// Returns or sets the tick-mark interval type to use when detemining axis scale and range.
        /// </summary>
        [ LocalizedDescription( "SR_20061_5" ) ]
        [ DefaultValue( AxisIntervalType.NotSet ) ]
        [ NotifyParentProperty( true ) ]
        [ PersistenceMode(PersistenceMode.Attribute) ]
        public AxisIntervalType TickmarkIntervalType
        {
            get{ return this._TickmarkIntervalType; }
            set 
            { 
                this._TickmarkIntervalType = value; 
                UpdateAll( false, true );
            }
        }

        /// <summary>
        /// Used to determine whether or not to serialize contained properties.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        // properly serialize the property - DO NOT DELETE
        protected bool ShouldSerializeTickmarkIntervalType()
        {
            return this.TickmarkIntervalType != AxisIntervalType.NotSet;
        }

        /// <summary>
        /// Resets the TickmarkIntervalType property
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        public void ResetTickmarkIntervalType()
        {
            TickmarkIntervalType = AxisIntervalType.NotSet;
        }
        #endregion TickmarkIntervalType

        #region Reset Property

        /// <summary>
		/// Resets all properties to their default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void Reset()
		{
			// Resetting the limits while the axis is still logarithmic would silently keep
			// non-positive values, so NumericAxisType is reset first, then RangeMax, RangeMin and
			// RangeType.
			ResetExtent();
			ResetLabels();
			ResetLineColor();
			ResetLineDrawStyle();
			ResetLineEndCapStyle();
			ResetLineThickness();
			ResetLogBase();
			ResetMajorGridLines();
            ResetMargin();
			ResetMinorGridLines();
			// This must run before the range resets below; see the note at the top of Reset.
			ResetNumericAxisType();
			ResetRangeMax();
			ResetRangeMin();
			ResetRangeType();
			ResetScrollScale();
			ResetStripLines();
			ResetTickmarkInterval();
			ResetTickmarkPercentage();
			ResetTickmarkStyle();
			ResetTimeAxisStyle();
			ResetVisible();
            ResetTickmarkIntervalType();
		}

		
		#endregion Reset Property
	}
}
