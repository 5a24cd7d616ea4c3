using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Layers;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Object representation of one chart axis setting.  This is used as an item within the AxisCollection
	/// </summary>
	[TypeConverter(typeof(AxisItem.AxisItemConverter))]
	public class AxisItem : AxisAppearance, ICloneable
	{
		#region Constructor
		/// <summary>
		/// AxisItem Constructor 
		/// </summary>
		public AxisItem()
		:this(null,
				AxisNumber.X_Axis)
		{

		}
		#endregion Constructor

		#region Clone
		private string _Key = "";
		private AxisDataType _DataType = AxisDataType.Numeric;
		private SetLabelAxisType _SetLabelAxisType = SetLabelAxisType.GroupBySeries;

		/// <summary>
		/// AxisItem Constructor
		/// </summary>
		/// <param name="component">Specifies the chart component.</param>
		/// <param name="axisNumber">Specifies the axis number.</param>
		public AxisItem(IChartComponent component,
						AxisNumber axisNumber)
			:base(component,
				axisNumber)
		{

		}

		object ICloneable.Clone()
		{
			// Routes the untyped interface call to the typed Clone so both paths produce the same
			// deep copy.
			return this.Clone();
		}

		/// <summary>
		/// Returns the key of the axis item if one is set; otherwise the default string representation.
		/// </summary>
		/// <returns>The key or the default string representation.</returns>
		public override string ToString()
		{
			// A null or empty key counts as unset, so items without a key show the base type name
			// in designers and lists instead of a blank entry.
			if (this.Key != null && this.Key.Length > 0)
			{
				return this.Key;
			}
			return base.ToString();
		}
		#endregion Clone

		/// <summary>
		/// Gets or sets a string used as a key in the axis collection. This allows you to retrieve this axis item by key instead of index.
		/// </summary>
		public string Key
		{
			get 
			{
				return this._Key;
			}
			set
			{
				this._Key = value;
			}
		}

		/// <summary>
		/// Resets the Key property to default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void	ResetKey()
		{
			this.Key = "";
		}

		/// <summary>
		/// Returns true if the Key property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeKey()
		{
			// Mirrors the empty-key rule used by ToString: an empty key is the default and is not
			// written, and ResetKey restores it to the empty string rather than null.
			return this.Key != null && this.Key.Length > 0;
		}

		/// <summary>Creates a copy of the (deep copy).</summary>
		/// <returns>The cloned object.</returns>
		public AxisItem Clone()
		{
			// The copy is built on the same component and axis number, so it reports to the same
			// chart and picks up the same per-axis label defaults as the source.
			AxisItem copy = new AxisItem(this.component, this.axisNumber);
			copy.DataType = this.DataType;
			copy.Extent = this.Extent;
			copy.Key = this.Key;
			// Labels, grid lines, margin, scroll scale and strip lines are cloned rather than
			// shared, so editing the copy's nested settings never changes the source item; the
			// other assignments copy values or references directly.
			copy.Labels = this.Labels.Clone() as AxisLabelAppearance;
			copy.LineColor = this.LineColor;
			copy.LineDrawStyle = this.LineDrawStyle;
			copy.LineEndCapStyle = this.LineEndCapStyle;
			copy.LineThickness = this.LineThickness;
			copy.LogBase = this.LogBase;
			copy.MajorGridLines = this.MajorGridLines.Clone();
			copy.Margin = this.Margin.Clone();
			copy.MinorGridLines = this.MinorGridLines.Clone();
			copy.NumericAxisType = this.NumericAxisType;
			copy.RangeMax = this.RangeMax;
			copy.RangeMin = this.RangeMin;
			copy.RangeType = this.RangeType;
			copy.SetLabelAxisType = this.SetLabelAxisType;
			copy.ScrollScale = this.ScrollScale.Clone();
			copy.StripLines = this.StripLines.Clone();
			copy.TickmarkInterval = this.TickmarkInterval;
			copy.TickmarkPercentage = this.TickmarkPercentage;
			copy.TickmarkStyle = this.TickmarkStyle;
			copy.TimeAxisStyle = this.TimeAxisStyle;
			// Visible is set last; any new property added to AxisItem or AxisAppearance has to be
			// added to this list or clones will silently fall back to its default.
			copy.Visible= this.Visible;
			

			return copy;
		}

		/// <summary>
		/// Gets/sets the orientation type of the axis
		/// </summary>
		public AxisNumber OrientationType
		{
			get 
			{
				return this.axisNumber;
			}
			set
			{
				this.axisNumber = value;
				// Changing the orientation changes which axis defaults and layout apply, so the
				// whole chart is refreshed instead of only the parent property.
				this.UpdateAll(false, true);
			}
		}


		/// <summary>
		/// Gets or sets the type of Data-Arrangement of the axis items.
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.AxisDataType DataType			
		{
			get 
			{
				return this._DataType;
			}
			set
			{
				this._DataType = value;
				// Data type affects how the axis is laid out and labelled, so the full chart
				// update runs on every assignment, even when the value is unchanged.
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Gets or sets the SetLabelAxisType. Determines how ChartText text in the axis labels is treated.  
		/// Text in either series or group labels can be turned into Axis labels.
		/// </summary>
		public SetLabelAxisType SetLabelAxisType			
		{
			get
			{
				return this._SetLabelAxisType;
			}
			set
			{
				this._SetLabelAxisType = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Gets or sets the ScrollScaleAppearance object which provides settings that control the display of the scale axis when scrolling.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override ScrollScaleAppearance ScrollScale
		{
			get
			{
				return base.ScrollScale;
			}
			set
			{
				base.ScrollScale = value;
			}
		}


		/// <summary>
		/// Gets or sets the TimeAxisAppearance object which provides settings that control the display of the time string labels
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_259")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public override TimeAxisAppearance TimeAxisStyle
		{
			get 
			{
				return base.TimeAxisStyle;
			}
			set
			{
				base.TimeAxisStyle = value;
			}
		}

		/// <summary>
		/// Specifies the visibility of the object
		/// </summary>
		[LocalizedDescription("SR_5")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}


		/// <summary>
		/// Returns whether the Visible property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeVisible()
		{
			bool returnValue = true;
			// Visible defaults to true, so only a hidden axis is persisted; this must stay in step
			// with the DefaultValue(true) attribute and ResetVisible.
			return (this.Visible != returnValue);
		}


		/// <summary>
		/// Resets the Visible property to default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void ResetVisible()
		{
			this.Visible = true;
		}

		#region SetComponent
		/// <summary>
		/// Specifies chart component to be associated with the object
		/// </summary>
		/// <param name="component"> Specifies The Chart Component</param>
		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );
			// The margin keeps its own component reference and is not covered by the base call, so
			// it is updated here to stay attached to the same chart.
			this.Margin.SetComponent( component );
		}			
		#endregion //SetComponent

		#region AxisItemConverter

		internal class AxisItemConverter : TypeConverter
		{
			#region CanConvertTo
			public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
			{
				// Reporting InstanceDescriptor support lets the Windows Forms designer write
				// constructor code for an axis item into the form's generated code.
				if (destinationType == typeof(InstanceDescriptor))
					return true;

				return base.CanConvertTo (context, destinationType);
			}
			#endregion //CanConvertTo
	
			#region ConvertTo
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == typeof(InstanceDescriptor))
					return ((AxisItem)value).CreateInstanceDescriptor();

				return base.ConvertTo (context, culture, value, destinationType);
			}
			#endregion //ConvertTo
		}
		#endregion //AxisItemConverter
	}
}
