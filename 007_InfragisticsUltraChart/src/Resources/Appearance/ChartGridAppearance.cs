/*
 * Holds the look of a chart's grid: one paint element for the grid background and six axis
 * appearances, for X, Y and Z and their secondary X2, Y2 and Z2. The constructor builds every
 * axis, gives X, Y, X2 and Y2 their default label layout while updates are held off, and
 * subscribes to the component's chart-type changes. When the chart type changes, a
 * ChartAxisFormatSource supplies each axis's visibility, label orientation, alignment and series
 * label format. Setters attach new objects to the shared component and then call UpdateAll;
 * serialization and reset walk the paint element and the six axes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using System.Web.UI;
using Color = System.Drawing.Color;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A class used to specify the properties of the grid of the chart
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ChartGridAppearance : ChartTypeAppearance {
		#region PE
		/// <summary>
		/// Backing store for PE; the constructor fills it with a clone of DEFAULT_PE, but the PE
		/// setter also accepts null.
		/// </summary>
		private PaintElement _PE;

		/// <summary>
		/// The gradient used to paint the grid.
		/// </summary>
		[LocalizedDescription("SR_20063_17")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual PaintElement PE {
			get { return _PE; }
			set {
				// The value is stored before it is attached to the component, and null is stored
				// as given; BackColor later replaces a null PE with a fresh default clone.
				_PE = value;

				if (value != null)
					value.SetComponent( ChartComponent );

				// As in every setter of this class, the change is reported through UpdateAll once
				// the new value is in place.
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// PE is persisted only when Match reports a difference from the shared default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializePE() { return !PE.Match(DEFAULT_PE); }

		/// <summary>
		/// A clone is assigned so the shared DEFAULT_PE is never handed out and later edits to PE
		/// cannot alter it; going through the setter attaches the component and calls UpdateAll.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetPE() { PE = DEFAULT_PE.Clone(); }
		#endregion

		/// <summary>
		/// Shared template built once in the static constructor; instances only clone it or compare
		/// against it.
		/// </summary>
		private static readonly PaintElement DEFAULT_PE;

		/// <summary>
		/// The six axis fields are created in initialize, and each setter replaces null with a new
		/// axis, so none of them is null after construction.
		/// </summary>
		private AxisAppearance axisX;
		private AxisAppearance axisX2;
		private AxisAppearance axisY;
		private AxisAppearance axisY2;
		private AxisAppearance axisZ;
		private AxisAppearance axisZ2;
		/// <summary>
		/// Lookup of per-chart-type axis settings; initAxis and handleChartTypeChanged both read
		/// it.
		/// </summary>
		private ChartAxisFormatSource cafs;
		/// <summary>
		/// Kept in a field so the same delegate is passed both to "+ChartTypeChanged" and to
		/// "-ChartTypeChanged".
		/// </summary>
		private EventHandler chartTypeChangedHandler;

		static ChartGridAppearance() {
			DEFAULT_PE = new PaintElement();
			DEFAULT_PE.Fill = DefaultConstants.D_Grid3DXYPlaneColor;
			// The default has a fill color from DefaultConstants but element type None.
			DEFAULT_PE.ElementType = PaintElementType.None;
		}

		/// <summary>
		/// Initializes a new <see cref="ChartGridAppearance"/>
		/// </summary>
		public ChartGridAppearance() : this(null) { }

		/// <summary>
		/// Initializes a new <see cref="ChartGridAppearance"/> with the specified component.
		/// </summary>
		public ChartGridAppearance(IChartComponent component) : base(component) {
			// Must exist before initialize runs, because initAxis reads it to decide each axis's
			// visibility.
			cafs = new ChartAxisFormatSource();
			chartTypeChangedHandler = new EventHandler(handleChartTypeChanged);

			// The component may be null here; initAxis then leaves visibility as the new axis has
			// it.
			initialize(component);

			// With a null component nothing is subscribed, so chart-type changes reach this grid
			// only after SetComponent is given a component.
			if (component != null)
				component.Subscribe("+ChartTypeChanged", chartTypeChangedHandler);

			// Assigned to the field rather than through PE, so construction does not call
			// UpdateAll.
			_PE = DEFAULT_PE.Clone();
			_PE.ChartComponent = component;
		}

		/// <summary>
		/// Detaches the handler from the old component, lets the base class take the new one, then
		/// subscribes again and passes the component to all six axes. For a null component the
		/// handler is removed but the axes keep their old component; _PE is not passed the new
		/// component here.
		/// </summary>
		public override void SetComponent(IChartComponent component) {
			if (this.component != null)
				this.component.Subscribe("-ChartTypeChanged", chartTypeChangedHandler);

			base.SetComponent(component);

			if (component != null) {			
				// Uses this.component after base.SetComponent, so the subscription goes to the
				// component just set.
				this.component.Subscribe("+ChartTypeChanged", chartTypeChangedHandler);

				axisX.SetComponent(component);
				axisX2.SetComponent(component);
				axisY.SetComponent(component);
				axisY2.SetComponent(component);
				axisZ.SetComponent(component);
				axisZ2.SetComponent(component);
			}
		}

		/// <summary>
		/// Creates the axes for the specified component and sets their default label settings.
		/// </summary>
		private void initialize(IChartComponent component) {
			// Creates the six axes, then sets label defaults for X, Y, X2 and Y2 only; Z and Z2
			// keep whatever AxisAppearance gives them.
			axisX = initAxis(new AxisAppearance(component, AxisNumber.X_Axis), component);
			axisY = initAxis(new AxisAppearance(component, AxisNumber.Y_Axis), component);
			axisX2 = initAxis(new AxisAppearance(component, AxisNumber.X2_Axis), component);
			axisY2 = initAxis(new AxisAppearance(component, AxisNumber.Y2_Axis), component);
			axisZ = initAxis(new AxisAppearance(component, AxisNumber.Z_Axis), component);
			axisZ2 = initAxis(new AxisAppearance( component, AxisNumber.Z2_Axis), component);
			// Each block raises SetNoUpdate on Labels, then on SeriesLabels, and lowers them in
			// reverse order, so the several property changes do not each trigger an update.
			X.Labels.SetNoUpdate(true);
			X.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			X.Labels.SeriesLabels.SetNoUpdate(true);
			X.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
			X.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.SeriesLabel;
			X.Labels.SeriesLabels.SetNoUpdate(false);
			X.Labels.SetNoUpdate(false);

			Y.Labels.SetNoUpdate(true);
			Y.Labels.LabelStyle.HorizontalAlign = StringAlignment.Far;
			Y.Labels.Orientation = TextOrientation.Horizontal;
			Y.Labels.SeriesLabels.SetNoUpdate(true);
			Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
			Y.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.SeriesLabel;
			Y.Labels.SeriesLabels.SetNoUpdate(false);
			Y.Labels.SetNoUpdate(false);

			X2.Labels.SetNoUpdate(true);
			X2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			X2.Labels.SeriesLabels.SetNoUpdate(true);
			X2.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
			X2.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.SeriesLabel;
			X2.Labels.SeriesLabels.SetNoUpdate(false);
			// X2's alignment is set after its series labels are released but while Labels is still
			// held.
			X2.Labels.LabelStyle.HorizontalAlign = StringAlignment.Far;
			X2.Labels.SetNoUpdate(false);

			Y2.Labels.SetNoUpdate(true);

			// Y2 aligns labels Near while Y aligns them Far.
			Y2.Labels.LabelStyle.HorizontalAlign = StringAlignment.Near;
			Y2.Labels.Orientation = TextOrientation.Horizontal;
			Y2.Labels.SeriesLabels.SetNoUpdate(true);
			Y2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
			Y2.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.SeriesLabel;
			Y2.Labels.SeriesLabels.SetNoUpdate(false);
			Y2.Labels.SetNoUpdate(false);
		}

		/// <summary>
		/// Reads the new chart type from the sender rather than from this.component, then sets, in
		/// turn, visibility, label and group label orientation, and horizontal alignments for all
		/// six axes, and series label formats for X, Y, X2 and Y2 only.
		/// </summary>
		private void handleChartTypeChanged( object sender, EventArgs e ) {
			ChartType type = (sender as IChartComponent).ChartType;

			axisX.Visible = cafs.IsVisible( type, AxisNumber.X_Axis );
			axisY.Visible = cafs.IsVisible( type, AxisNumber.Y_Axis );
			axisZ.Visible = cafs.IsVisible( type, AxisNumber.Z_Axis );
			axisX2.Visible = cafs.IsVisible( type, AxisNumber.X2_Axis );
			axisY2.Visible = cafs.IsVisible( type, AxisNumber.Y2_Axis );
			axisZ2.Visible = cafs.IsVisible( type, AxisNumber.Z2_Axis );

			axisX.Labels.Orientation = cafs.LabelOrientation( type, AxisNumber.X_Axis );
			// GroupLabelOrientation and SeriesLabelFormat are static on ChartAxisFormatSource,
			// while LabelOrientation, IsVisible and the alignment methods are called on the cafs
			// instance.
			axisX.Labels.SeriesLabels.Orientation = ChartAxisFormatSource.GroupLabelOrientation( type, AxisNumber.X_Axis );

			axisY.Labels.Orientation = cafs.LabelOrientation( type, AxisNumber.Y_Axis );
			axisY.Labels.SeriesLabels.Orientation = ChartAxisFormatSource.GroupLabelOrientation( type, AxisNumber.Y_Axis );

			axisZ.Labels.Orientation = cafs.LabelOrientation( type, AxisNumber.Z_Axis );
			axisZ.Labels.SeriesLabels.Orientation = ChartAxisFormatSource.GroupLabelOrientation( type, AxisNumber.Z_Axis );

			axisX2.Labels.Orientation = cafs.LabelOrientation( type, AxisNumber.X2_Axis );
			axisX2.Labels.SeriesLabels.Orientation = ChartAxisFormatSource.GroupLabelOrientation( type, AxisNumber.X2_Axis );

			axisY2.Labels.Orientation = cafs.LabelOrientation( type, AxisNumber.Y2_Axis );
			axisY2.Labels.SeriesLabels.Orientation = ChartAxisFormatSource.GroupLabelOrientation( type, AxisNumber.Y2_Axis );

			axisZ2.Labels.Orientation = cafs.LabelOrientation( type, AxisNumber.Z2_Axis );
			axisZ2.Labels.SeriesLabels.Orientation = ChartAxisFormatSource.GroupLabelOrientation( type, AxisNumber.Z2_Axis );

			axisX.Labels.SeriesLabels.HorizontalAlign = cafs.SeriesLabelHorizontalAlign( type, AxisNumber.X_Axis );
			axisX.Labels.HorizontalAlign = cafs.HorizontalAlign( type, AxisNumber.X_Axis );

			axisY.Labels.SeriesLabels.HorizontalAlign = cafs.SeriesLabelHorizontalAlign( type, AxisNumber.Y_Axis );
			axisY.Labels.HorizontalAlign = cafs.HorizontalAlign( type, AxisNumber.Y_Axis );

			axisZ.Labels.SeriesLabels.HorizontalAlign = cafs.SeriesLabelHorizontalAlign( type, AxisNumber.Z_Axis );
			axisZ.Labels.HorizontalAlign = cafs.HorizontalAlign( type, AxisNumber.Z_Axis );

			axisX2.Labels.SeriesLabels.HorizontalAlign = cafs.SeriesLabelHorizontalAlign( type, AxisNumber.X2_Axis );
			axisX2.Labels.HorizontalAlign = cafs.HorizontalAlign( type, AxisNumber.X2_Axis );

			axisY2.Labels.SeriesLabels.HorizontalAlign = cafs.SeriesLabelHorizontalAlign( type, AxisNumber.Y2_Axis );
			axisY2.Labels.HorizontalAlign = cafs.HorizontalAlign( type, AxisNumber.Y2_Axis );

			axisZ2.Labels.SeriesLabels.HorizontalAlign = cafs.SeriesLabelHorizontalAlign( type, AxisNumber.Z2_Axis );
			axisZ2.Labels.HorizontalAlign = cafs.HorizontalAlign( type, AxisNumber.Z2_Axis );

			// Z and Z2 series label formats are not touched on a chart-type change.
			axisX.Labels.SeriesLabels.Format = ChartAxisFormatSource.SeriesLabelFormat( type, AxisNumber.X_Axis );
			axisY.Labels.SeriesLabels.Format = ChartAxisFormatSource.SeriesLabelFormat( type, AxisNumber.Y_Axis );

			// Initialize the axis SeriesLabel format property correctly.
			//
			axisX2.Labels.SeriesLabels.Format = ChartAxisFormatSource.SecondarySeriesLabelFormat( type, AxisNumber.X_Axis );
			axisY2.Labels.SeriesLabels.Format = ChartAxisFormatSource.SecondarySeriesLabelFormat( type, AxisNumber.Y_Axis );
		}

		/// <summary>
		/// Sets an axis's visibility for the component's current chart type and returns the same
		/// axis so callers can assign it in one step. The previous NoUpdate flag is restored rather
		/// than forced to false, so suppression already set on the axis stays in force. With a null
		/// component the axis is returned unchanged.
		/// </summary>
		private AxisAppearance initAxis(AxisAppearance axis, IChartComponent component) {
			if (component != null) {
				bool oldNoUpdate = axis.GetNoUpdate();
				axis.SetNoUpdate(true);

				axis.Visible = cafs.IsVisible( component.ChartType, axis.axisNumber );

				axis.SetNoUpdate(oldNoUpdate);
			}

			return axis;
		}

		/// <summary>
		/// Appearance properties for the X-Axis (major)
		/// </summary>
		[LocalizedDescription("SR_58")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public AxisAppearance X {
			get { return axisX; }
			// Null is replaced by a new X_Axis appearance bound to the current component; any
			// other axis is renumbered to X_Axis and attached. Assigning the object held by Y here
			// therefore renumbers that same object, which both properties then hold.
			set {
				if (value == null)
					value = axisX = initAxis(new AxisAppearance(component, AxisNumber.X_Axis), component);
				else { 
					axisX = value;
					axisX.SetAxisNumber( AxisNumber.X_Axis );
					axisX.SetComponent(component);
				}

				UpdateAll(false, true);
			}
		}

		// Description: Used by Property Browser to determine whether property has been modified
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeX() { return axisX.ShouldSerialize(); }

		// Description: Resets to Default Value
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetX() { X.Reset(); }

		/// <summary>
		/// Appearance properties for the Y-Axis (major)
		/// </summary>
		[LocalizedDescription("SR_59")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public AxisAppearance Y {
			get { return axisY; }
			set {
				// Same rule as X: null yields a new Y_Axis appearance, otherwise the given axis is
				// renumbered to Y_Axis and attached.
				if (value == null)
					value = axisY = initAxis(new AxisAppearance(component, AxisNumber.Y_Axis), component);
				else {
					axisY = value;
					axisY.SetAxisNumber( AxisNumber.Y_Axis );
					axisY.SetComponent(component);
				}
				UpdateAll(false, true);
			}
		}

		// Description: Used by Property Browser to determine whether property has been modified
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeY() { return axisY.ShouldSerialize(); }

		// Description: Resets to Default Value
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetY() { Y.Reset(); }

		/// <summary>
		/// Appearance properties for the Y2-Axis (major)
		/// </summary>
		[LocalizedDescription("SR_59")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public AxisAppearance Y2 {
			get { return axisY2; }
			set {
				// Same rule as X, for Y2_Axis.
				if (value == null)
					value = axisY2 = initAxis(new AxisAppearance(component, AxisNumber.Y2_Axis), component);
				else {
					axisY2 = value;
					axisY2.SetAxisNumber( AxisNumber.Y2_Axis );
					axisY2.SetComponent(component);
				}
				UpdateAll(false, true);
			}
		}

		// Description: Used by Property Browser to determine whether property has been modified
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeY2() { return axisY2.ShouldSerialize(); }

		// Description: Resets to Default Value
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetY2() { Y2.Reset(); }

		/// <summary>
		/// Appearance properties for the X2-Axis (major)
		/// </summary>
		[LocalizedDescription("SR_58")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public AxisAppearance X2 {
			get { return axisX2; }
			set {
				// Same rule as X, for X2_Axis.
				if (value == null)
					value = axisX2 = initAxis(new AxisAppearance(component, AxisNumber.X2_Axis), component);
				else {
					axisX2 = value;
					axisX2.SetAxisNumber( AxisNumber.X2_Axis );
					axisX2.SetComponent(component);
				}
				UpdateAll(false, true);
			}
		}

		// Description: Used by Property Browser to determine whether property has been modified
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeX2() { return axisX2.ShouldSerialize(); }

		// Description: Resets to Default Value
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetX2() { X2.Reset(); }

		/// <summary>
		/// Appearance properties for the Z-Axis (major)
		/// </summary>
		[LocalizedDescription("SR_60")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public AxisAppearance Z {
			get { return axisZ; }
			set {
				// Same rule as X, for Z_Axis.
				if (value == null)
					value = axisZ = initAxis(new AxisAppearance(component, AxisNumber.Z_Axis), component);
				else {
					axisZ = value;
					axisZ.SetAxisNumber( AxisNumber.Z_Axis );
					axisZ.SetComponent(component);
				}
				UpdateAll(false, true);
			}
		}

		// Description: Used by Property Browser to determine whether property has been modified
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeZ() { return axisZ.ShouldSerialize(); }

		// Description: Resets to Default Value
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetZ() { Z.Reset(); }

		/// <summary>
		/// Appearance properties for the Z2-Axis (major)
		/// </summary>
		[LocalizedDescription("SR_60")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public AxisAppearance Z2 {
			get { return axisZ2; }
			set {
				// Same rule as X, for Z2_Axis.
				if (value == null)
					value = axisZ2 = initAxis(new AxisAppearance(component, AxisNumber.Z2_Axis), component);
				else {
					axisZ2 = value;
					axisZ2.SetAxisNumber( AxisNumber.Z2_Axis );
					axisZ2.SetComponent(component);
				}
				UpdateAll(false, true);
			}
		}

		// Description: Used by Property Browser to determine whether property has been modified
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeZ2() { return axisZ2.ShouldSerialize(); }

		// Description: Resets to Default Value
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetZ2() { Z2.Reset(); }

		/// <b>Description:</b>  Returns if the appearance properties are different from the default values<br />
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override bool ShouldSerialize() {
			// True as soon as PE or any axis differs from its default; the || stops at the first
			// true. BackColor is not checked because it is stored in PE.
			return ShouldSerializePE() ||
				ShouldSerializeX() ||
				ShouldSerializeY() ||
				ShouldSerializeZ() ||
				ShouldSerializeX2() ||
				ShouldSerializeY2() ||
				ShouldSerializeZ2();
		}

		/// <summary>
		/// Returns a fixed localized caption instead of the property values, so an expanded
		/// property shows the same text whatever its settings.
		/// </summary>
		public override string ToString() {
			return SR.GetString("SR_57");
		}

		/// <summary>
		/// Wrapper for the background color of the grid
		/// </summary>
		[DefaultValue(typeof(Color), "Cornsilk")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_186")]
		public Color BackColor {
			// The getter may assign PE, and so call UpdateAll, when PE is null. The alpha comes
			// from FillOpacity and RGB from Fill: FillOpacity 128 with a red Fill gives ARGB(128,
			// 255, 0, 0). Color.FromArgb throws if the alpha is outside 0 to 255.
			get {
				if (PE == null)
					PE = DEFAULT_PE.Clone();
				return Color.FromArgb((int) PE.FillOpacity, PE.Fill);
			}
			set {
				if (PE == null)
					PE = DEFAULT_PE.Clone();

				// The color is split in two: Fill takes the whole color and FillOpacity its alpha,
				// so Color.FromArgb(64, Color.Blue) stores opacity 64.
				PE.Fill = value;
				PE.FillOpacity = value.A;

				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Always false: the color already lives in PE and is persisted with it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBackColor() { return false; }

		/// <summary>
		/// Restores only fill color and opacity, to the same constant the default PE uses; the
		/// element type is left as it is.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBackColor() { BackColor = DefaultConstants.D_Grid3DXYPlaneColor; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset(  ) {
			ResetPE(  );
			ResetX(  );
			ResetX2(  );
			ResetY(  );
			ResetY2(  );
			ResetZ(  );
			ResetZ2(  );
		}
	}
}
