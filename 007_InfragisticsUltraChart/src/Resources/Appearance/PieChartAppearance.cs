using System;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using System.Collections;
using System.Web.UI;
using System.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region PieChartAppearance
	/// <summary>
	/// Customization options for the Pie chart.
	/// </summary>
	public partial class PieChartAppearance : ChartTypeAppearance, IOthersCategory
	{
		/// <summary>
		/// Created in both constructors with this instance as parent and "Labels" as its property
		/// name, so it is never null unless a caller assigns null to Labels.
		/// </summary>
		private PieLabelAppearance labelAppearance;

		/// <summary>
		/// Default false. ShouldSerializeConcentric and ResetConcentric both compare against this
		/// value, so all three must change together.
		/// </summary>
		private bool _concentric = false;
		/// <summary>
		/// Determines whether the chart displays as a concentric pie chart. Concentric pie charts have all data rows plotted concentrically rather than the traditional pie chart with plot based on column index.
		/// To display concentric pie chart, the data need to be either a column dataset, a RowColumnArray, or DataTable filled by UltraGridValueListAdapter.
		/// When doing DataBinding, please chart's Data.ColumnNames property. 
		/// If there is more than one column, the chart engine will treat the first column as X column, and all other columns as Y columns,
		/// It will ignore the chart's DataBinding.SeriesDataMember property. 
		/// </summary>
		[DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute)]
		public bool Concentric
		{
			get
			{
				return _concentric;
			}
			set
			{
				// The field is stored before UpdateAll runs, so the refresh always sees the new
				// value.
				this._concentric = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the Concentric property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeConcentric()
		{
			return Concentric != false;
		}

		/// <summary>
		/// Resets the Concentric property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void ResetConcentric()
		{
			Concentric = false;
		}

		/// <summary>
		/// Default 0.25, a fraction rather than a whole percentage. The setter accepts 0 through
		/// 1.0, so 0.25 leaves a quarter of each ring step as a gap.
		/// ShouldSerializeConcentricSpacing and ResetConcentricSpacing repeat this literal.
		/// </summary>
		private double _concentricSpacing = 0.25;
		/// <summary>
		/// The spacing percentage between concentric pies.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute)]
		public double ConcentricSpacing
		{
			get
			{
				return _concentricSpacing;
			}
			set
			{
				// Validation runs before the field is written, so a value outside 0 to 1.0 is
				// rejected and the old spacing is kept.
				ValidatePropertyDouble("ConcentricSpacing", value, 0, 1.0);

				this._concentricSpacing = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the ConcentricSpacing property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeConcentricSpacing()
		{
			return ConcentricSpacing != 0.25;
		}

		/// <summary>
		/// Resets the ConcentricSpacing property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void ResetConcentricSpacing()
		{
			ConcentricSpacing = 0.25;
		}

		/// <summary>
		/// Default true. The serializer writes this value only when it is false.
		/// </summary>
		private bool _showConcentricLegend = true;
		/// <summary>
		/// Indicates whether to show legend for concentric pie chart.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute)]
		public bool ShowConcentricLegend
		{
			get
			{
				return _showConcentricLegend;
			}
			set
			{
				this._showConcentricLegend = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the ShowConcentricLegend property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeShowConcentricLegend()
		{
			return ShowConcentricLegend != true;
		}

		/// <summary>
		/// Resets the ShowConcentricLegend property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShowConcentricLegend()
		{
			ShowConcentricLegend = true;
		}

		/// <summary>
		/// Collection of indexes indicating which slices should be exploded
		/// </summary>
		private ArrayList breakSlices = new ArrayList();

		/// <summary>
		/// Column index where the data resides
		/// </summary>
		private int dataColumnIndex = -1;

		/// <summary>
		/// Sets the column index where the data resides without refreshing the chart.
		/// </summary>
		/// <param name="i">The column index.</param>
		public void SetDataColumnIndex(int i)
		{
			// This method performs no range check and no refresh, unlike ColumnIndex. Any value is
			// stored as given, and the chart is not redrawn until something else calls UpdateAll.
			this.dataColumnIndex = i;
		}

		/// <summary>
		/// Angle in degree where the first slice should begin
		/// </summary>
		private int startAngle = 0;

		/// <summary>
		/// The amount the slice should be exploded in percentage
		/// </summary>
		private int breakDistancePercentage = 10;

		/// <summary>
		/// When true, all slices will be exploded
		/// </summary>
		private bool breakAllSlices = false;

		/// <summary>
		/// When true, every other slice will be exploded
		/// </summary>
		private bool breakAlternatingSlices = false;

		/// <summary>
		/// The percentage of values smaller into one slice
		/// </summary>
		private double othersCategoryPercent = 3;

		/// <summary>
		/// The text to display for others category
		/// </summary>
		private string othersCategoryText = "Others";

		/// <summary>
		/// Explode the others category automatically or not.
		/// </summary>
		private bool breakOthersSlice = false;

		/// <summary>
		/// The thickness of the Pie
		/// </summary>
		private int pieThickness = 20;

		/// <summary>
		/// Percentage of the plot area used for the pie size. The default 90 is repeated in
		/// ShouldSerializeRadiusFactor and ResetRadiusFactor.
		/// </summary>
		private int radiusFactor = 90;
		/// <summary>
		/// Initializes a new <see cref="PieChartAppearance"/> instance.
		/// </summary>
		public PieChartAppearance()
		{
			// The text collection needs a back reference to this appearance. ResetChartText sets
			// the same link again when it replaces the collection.
			this.chartTextAppearance.cApp = this;
			this.labelAppearance = new PieLabelAppearance(this, "Labels");
		}

		/// <summary>
		/// Initializes a new <see cref="PieChartAppearance"/> instance.
		/// </summary>
		/// <param name="component">The chart component.</param>
		public PieChartAppearance(IChartComponent component) : base(component)
		{
			this.chartTextAppearance.cApp = this;
			this.labelAppearance = new PieLabelAppearance(this, "Labels");
		}

		/// <summary>
		/// Gets or sets the label appearance.
		/// </summary>
		/// <value>A reference to the <see cref="PieLabelAppearance"/> instance for the labels.</value>
		[TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), LocalizedDescription("SR_106")]
		public PieLabelAppearance Labels
		{
			get
			{
				return this.labelAppearance;
			}
			set
			{
				// Null is stored as given. The parent links below are only set up for a non-null
				// value.
				this.labelAppearance = value;

				if (value != null)
				{
					// A label appearance created elsewhere, such as the one made in ResetLabels,
					// gets its parent and property name here so it reports changes to this
					// appearance.
					this.labelAppearance.SetParentAppearance(this);
					this.labelAppearance.SetParentProperty("Labels");
				}

				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the Labels property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLabels()
		{
			return this.Labels.ShouldSerialize();
		}

		/// <summary>
		/// Resets label appearance back to default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLabels()
		{
			// Goes through the Labels setter, so the new instance is linked to this appearance and
			// the chart refreshes.
			this.Labels = new PieLabelAppearance();
		}

		/// <summary>
		/// Determines the Y value that will be used to render the plot.For example, 0 equals the first Y value in the row. Default is -1.
		/// </summary>
		[LocalizedDescription("SR_107")]
		[NotifyParentProperty(true)]
		public int ColumnIndex
		{
			get
			{
				return this.dataColumnIndex;
			}
			set
			{
				// Accepts -1 through 255 (byte.MaxValue). -1 is the default and is the only value
				// outside the non-negative column range.
				ValidatePropertyInt("ColumnIndex", value, -1, byte.MaxValue);
				this.dataColumnIndex = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the ColumnIndex property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumnIndex()
		{
			return this.ColumnIndex != -1;
		}

		/// <summary>
		/// Resets the ColumnIndex property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnIndex()
		{
			this.ColumnIndex = -1;
		}

		/// <summary>
		/// Determines size of pie is controlled by this property, which is a percentage of the plot grid created by the presence of Axis and labels. The plot grid area the chart renders with the tick marks is measured. The size of the Slice area created then has this percentage applied to it where 50 makes it 50%, etc.
		/// </summary>
		[LocalizedDescription("SR_240")]
		[NotifyParentProperty(true)]
		public int RadiusFactor
		{
			get
			{
				return radiusFactor;
			}
			set
			{
				// RadiusFactor has no range check, so any int is stored as given.
				this.radiusFactor = value;
				this.UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Indicates whether the RadiusFactor property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRadiusFactor()
		{
			return this.radiusFactor != 90;
		}

		/// <summary>
		/// Resets the RadiusFactor property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetRadiusFactor()
		{
			this.RadiusFactor = 90;
		}

		/// <summary>
		/// Determines at what angle the first segment (row) begins rendering from, in degrees. This is not restricted between 0 and 180 as it is other chart types.
		/// </summary>
		[LocalizedDescription("SR_108")]
		[NotifyParentProperty(true)]
		public int StartAngle
		{
			get
			{
				return this.startAngle;
			}
			set
			{
				// Accepts 0 through 360 inclusive, so 0 and 360 are both allowed.
				ValidatePropertyInt("StartAngle", value, 0, 360);

				this.startAngle = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the StartAngle property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStartAngle()
		{
			return this.startAngle != 0;
		}

		/// <summary>
		/// Resets the StartAngle property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStartAngle()
		{
			this.StartAngle = 0;
		}

		/// <summary>
		/// Determines the distance a segment is exploded, in a percentage. The size of the Slice area computed has this percentage applied to it to determine how far to offset the segment from the center. 25 moves it 25%, etc.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), LocalizedDescription("SR_109")]
		[NotifyParentProperty(true)]
		public int BreakDistancePercentage
		{
			get
			{
				return this.breakDistancePercentage;
			}
			set
			{
				// Accepts 0 through 100. For example, 25 offsets an exploded slice by 25% of the
				// slice area size.
				ValidatePropertyInt("BreakDistancePercentage", value, 0, 100);

				this.breakDistancePercentage = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the BreakDistancePercentage property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBreakDistancePercentage()
		{
			return this.breakDistancePercentage != 10;
		}

		/// <summary>
		/// Resets the BreakDistancePercentage property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBreakDistancePercentage()
		{
			this.BreakDistancePercentage = 10;
		}

		/// <summary>
		/// Determines whether all segments (rows) are offset from the center.
		/// </summary>
		[LocalizedDescription("SR_110")]
		[NotifyParentProperty(true)]
		public bool BreakAllSlices
		{
			get
			{
				return this.breakAllSlices;
			}
			set
			{
				this.breakAllSlices = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Resets the BreakAllSlices property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBreakAllSlices()
		{
			this.BreakAllSlices = false;
		}

		/// <summary>
		/// Determines whether every other segment (row) is offset from the center.
		/// </summary>
		[LocalizedDescription("SR_111")]
		[NotifyParentProperty(true)]
		public bool BreakAlternatingSlices
		{
			get
			{
				return this.breakAlternatingSlices;
			}
			set
			{
				this.breakAlternatingSlices = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Resets the BreakAlternatingSlices property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBreakAlternatingSlices()
		{
			this.BreakAlternatingSlices = false;
		}

		/// <summary>
		/// Determines if Others segment was a calcualted segment, should it be offset from the center. The combination of this and the Percentage indicates whether this segment gets exploded or not.
		/// </summary>
		[LocalizedDescription("SR_112")]
		[NotifyParentProperty(true)]
		public bool BreakOthersSlice
		{
			get
			{
				return this.breakOthersSlice;
			}
			set
			{
				this.breakOthersSlice = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Resets the BreakOthersSlice property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBreakOthersSlice()
		{
			this.BreakOthersSlice = false;
		}

		/// <summary>
		/// Determines if the sum of a set of data that is smaller in value than this percentage will be combined into one segment called OthersCategory.
		/// </summary>
		[LocalizedDescription("SR_113")]
		[NotifyParentProperty(true)]
		public double OthersCategoryPercent
		{
			get
			{
				return this.othersCategoryPercent;
			}
			set
			{
				this.othersCategoryPercent = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// A string that is displayed at the position of the Others segment.
		/// </summary>
		[LocalizedDescription("SR_288")]
		[DefaultValue("Others"), NotifyParentProperty(true)]
		public string OthersCategoryText
		{
			get
			{
				return this.othersCategoryText;
			}
			set
			{
				this.othersCategoryText = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the OthersCategoryText property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOthersCategoryText()
		{
			// Ordinal string comparison. Any other text, including an empty string, is serialized.
			return this.othersCategoryText != "Others";
		}

		/// <summary>
		/// Indicates whether the OthersCategoryPercent property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOthersCategoryPercent()
		{
			// Exact double comparison with the default 3. Any other value, such as 3.0001, is
			// serialized.
			return this.OthersCategoryPercent != 3;
		}

		/// <summary>
		/// Resets the OthersCategoryPercent property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOthersCategoryPercent()
		{
			this.OthersCategoryPercent = 3;
		}

		/// <summary>
		/// Resets the OthersCategoryText property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOthersCategoryText()
		{
			this.OthersCategoryText = "Others";
		}

		/// <summary>
		/// Change the break state of the specified slice and refresh the chart.
		/// </summary>
		/// <param name="sliceNumber">The index of the slice.</param>
		/// <param name="breakSlice">true to explode the specified slice, false to Implode.</param>
		public void BreakSlice (int sliceNumber, bool breakSlice)
		{
			// ArrayList.Remove on an index that is not in the list does nothing, so imploding a
			// slice that was never broken is harmless.
			if ( ! breakSlice )
				this.breakSlices.Remove(sliceNumber);
			else
			{
				// The Contains check keeps duplicate indexes out, so one call to Remove is enough
				// to implode a slice.
				if ( ! this.breakSlices.Contains(sliceNumber))
					this.breakSlices.Add(sliceNumber);
			}
			// The chart refreshes even when the list did not change.
			this.UpdateAll(false, true);
		}

		/// <summary>
		/// Retrieve list of slices exploded by a given call to BreakSlice() method only.This method does not return slices exploded using BreakAllSlices or BreakAlternativeSlices properties because those two properties explode more values that are not part of returned list.
		/// </summary>
		/// <returns>A list of integers of the exploded slices.</returns>
		public IList GetOnlyExplicitlyBrokenSlices()
		{
			// Returns the live list, not a copy, so changes a caller makes to it affect which
			// slices are exploded.
			return this.breakSlices;
		}

		/// <summary>
		/// Clear the list of every slice that has been exploded via the BreakSlice() method.The BreakSlice() method explodes slices of pie without adjusting BreakAlternativeSlices or BreakAllSlices properties so the chart will still explode more slices than those that were exploded using BreakSlice() method if BreakAllSlices or BreakAlternativeSlices property are true.
		/// </summary>
		public void BreakSliceReset()
		{
			// Only the explicit list is cleared. BreakAllSlices and BreakAlternatingSlices keep
			// their values.
			this.breakSlices.Clear();
			this.UpdateAll(false, true);
		}

		/// <summary>
		/// Determines how much of a depression in the pie chart. It is in percentage of the size of the radius.
		/// </summary>
		[LocalizedDescription("SR_114")]
		[NotifyParentProperty(true)]
		public int PieThickness
		{
			get
			{
				return this.pieThickness;
			}
			set
			{
				// Accepts 0 through 40, as a percentage of the radius.
				ValidatePropertyInt("PieThickness", value, 0, 40);
				this.pieThickness = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the PieThickness property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePieThickness()
		{
			return this.PieThickness != 20;
		}

		/// <summary>
		/// Resets the PieThickness property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetPieThickness()
		{
			// Writes the field directly rather than going through the PieThickness setter, so no
			// validation or UpdateAll runs here.
			this.pieThickness = 20;
		}

		/// <summary>
		/// Gets the collection of text appearances for the Pie Chart.
		/// </summary>
		/// <value>A <see cref="ChartTextCollection"/> instance for the labels.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), LocalizedDescription("SR_283")]
		public ChartTextCollection ChartText
		{
			get
			{
				return this.chartTextAppearance;
			}
		}

		/// <summary>
		/// Indicates whether the ChartText property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartText()
		{
			// A collection holding one or more entries is always serialized, because an empty one
			// is the default.
			if(this.chartTextAppearance.Count > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Resets the ChartText property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetChartText()
		{
			// A new collection replaces the old one rather than clearing it. Any outside reference
			// to the previous ChartText keeps the old entries.
			this.chartTextAppearance = new ChartTextCollection();
			this.chartTextAppearance.cApp = this;
			this.UpdateAll(false, true);
		}


		/// <summary>
		/// Field initializer. It runs before either constructor body, so the cApp assignment in the
		/// constructors always finds a collection.
		/// </summary>
		private ChartTextCollection chartTextAppearance = new ChartTextCollection();

		#region ShouldSerialize

		/// <summary>
		/// Indicates whether the properties of this instance have values assigned.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Boolean ShouldSerialize()
		{
			// The || operator stops at the first true result. The whole appearance is written if
			// any single property differs from its default.
			bool retval = this.ShouldSerializeConcentric() || 
						  this.ShouldSerializeConcentricSpacing() ||
						  this.ShouldSerializeShowConcentricLegend() ||
						  this.ShouldSerializeRadiusFactor() ||
						  this.ShouldSerializeBreakAllSlices() ||
						  this.ShouldSerializeBreakAlternatingSlices() ||
						  this.ShouldSerializeBreakDistancePercentage() ||
						  this.ShouldSerializeBreakOthersSlice() ||
						  this.ShouldSerializeColumnIndex() ||
						  this.ShouldSerializeLabels() ||
						  this.ShouldSerializeOthersCategoryPercent() ||
						  this.ShouldSerializeOthersCategoryText() ||
						  this.ShouldSerializePieThickness() ||
						  this.ShouldSerializeStartAngle() ||
						  this.ShouldSerializeChartText();
			return retval;
		}

		#endregion //ShouldSerialize
	}
		#endregion // End PieChartAppearance
}
