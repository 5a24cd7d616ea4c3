using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;



namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	///  Contains all associated Appearance objects that define the formatting of a PolarChart Chart Type. 
	/// </summary>
	public partial class PolarChartAppearance : ScatterChartAppearance
	{
		
		#region Constructors 
		/// <summary>
		/// Constructs an PolarChartAppearance object.
		/// </summary>
		public PolarChartAppearance()
		{
			// NoUpdate is switched on while the default is changed to true, so the base setter's
			// UpdateAll has no effect during construction. Switching it off again restores normal
			// updates.
			this.SetNoUpdate( true );
			this.ConnectWithLines = true;
			this.SetNoUpdate( false );
		}

		/// <summary>
		/// Constructs an PolarChartAppearance object.
		/// </summary>
		/// <param name="component">Refrence to the <see cref="IChartComponent"/> this appearance is part of</param>
		public PolarChartAppearance(IChartComponent component) : base(component) 
		{
			// The same guarded change of the default to true is made as in the parameterless
			// constructor.
			this.SetNoUpdate( true );
			this.ConnectWithLines = true;
			this.SetNoUpdate( false );
		}
		#endregion //Constructors

		#region EnableLabelFlipping
		/// <summary>
		/// True is the default, and ShouldSerializeEnableLabelFlipping and ResetEnableLabelFlipping
		/// use the same value. This setter calls no UpdateAll.
		/// </summary>
		private bool _EnableLabelFlipping = true;
		/// <summary>
		/// If set to true, axis labels will automatically flip upside down
		/// if they are located past a certain angle.
		/// </summary>
		public bool EnableLabelFlipping 
		{
			get
			{
				return _EnableLabelFlipping;
			}
			set
			{
				_EnableLabelFlipping = value;
			}
		}

		/// <summary>
		/// Returns true when persitance is required, otherwise returns false if to-be-serialized value is default.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeEnableLabelFlipping()
		{
			bool a = true;
			// The value is persisted only when flipping has been turned off.
			return !(_EnableLabelFlipping == a);
		}

		/// <summary>
		/// Resets property to the default value.
		/// </summary>
		public void ResetEnableLabelFlipping()
		{
			EnableLabelFlipping = true;
		}
		#endregion EnableLabelFlipping

		#region LabelFlipping Start Angle
		/// <summary>
		/// Labels flip between 35 and 145 by default, a range that is symmetric about 90. Neither
		/// setter checks that the start angle is below the end angle or limits either one to a
		/// range.
		/// </summary>
		private int _LabelFlippingStartAngle = 35;
		/// <summary>
		/// Specifies the starting angle where labels will be flipped upside down if EnableLabelFlipping is set to true.
		/// </summary>
		public int LabelFlippingStartAngle
		{
			get 
			{
				return _LabelFlippingStartAngle;
			}
			set 
			{
				_LabelFlippingStartAngle = value;
			}
		}

		/// <summary>
		/// Returns true when persitance is required, otherwise returns false if to-be-serialized value is default.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeLabelFlippingStartAngle()
		{
			// This is persisted only when the value differs from 35, the same default as the field
			// and ResetLabelFlippingStartAngle.
			return !(_LabelFlippingStartAngle == 35);
		}

		/// <summary>
		/// Resets property to the default value.
		/// </summary>
		public void ResetLabelFlippingStartAngle()
		{
			LabelFlippingStartAngle = 35;
		}
		#endregion LabelFlipping Start Angle

		#region LabelFlipping End Angle
		private int _LabelFlippingEndAngle = 145;
		/// <summary>
		/// Specifies the ending angle where labels will be flipped upside down if EnableLabelFlipping is set to true.
		/// </summary>
		public int LabelFlippingEndAngle
		{
			get 
			{
				return _LabelFlippingEndAngle;
			}
			set 
			{
				_LabelFlippingEndAngle = value;
			}
		}

		/// <summary>
		/// Returns true when persitance is required, otherwise returns false if to-be-serialized value is default.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeLabelFlippingEndAngle()
		{
			// This is persisted only when the value differs from 145, the same default as the
			// field and ResetLabelFlippingEndAngle.
			return !(_LabelFlippingEndAngle == 145);
		}

		/// <summary>
		/// Resets property to the default value.
		/// </summary>
		public void ResetLabelFlippingEndAngle()
		{
			LabelFlippingEndAngle = 145;
		}
		#endregion LabelFlipping End Angle

		#region FillArea
		/// <summary>
		/// False is the default, and ResetFillArea restores it. Changes trigger UpdateAll.
		/// </summary>
		private bool _FillArea = false;
		/// <summary>
		/// Specifies whether the chart region should be colored in while plotting data.  The
		/// primary use of FillArea is to make the chart region easier to distinguish from the
		/// rest of the chart when data is being plotted.  Without FillArea, when there are only
		/// a few data points, the chart may seem small since the chart boundaries are not readily
		/// noticeable.
		/// </summary>
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		[LocalizedDescription( "SR_376" )]
		public bool FillArea
		{
			get
			{
				return _FillArea;
			}
			set
			{
				_FillArea = value;
				UpdateAll( false, true );
			}
		}
		/// <summary>
		/// Resets the value of FillArea to the default.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFillArea()
		{
			FillArea = false;
		}
		#endregion FillArea

		#region FreeStandingAxis
		private bool _FreeStandingAxis = false;
		/// <summary>
		/// Specifies whether or not the chart should be plotted with a free standing angle axis.
		/// The primary use of FreeStandingAxis is to give the chart a "pre-defined" look.  Like
		/// most pre-defined items in the chart, just like ChartType the FreeStandingAxis property
		/// may constrain the use of some properties (making the chart more rigid as a result)
		/// but may also enhance other properties usage (also changing the behavior of the chart
		/// and its ability to adapt the data plotted on top of it).
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "SR_375" )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public bool FreeStandingAxis
		{
			get
			{
				return _FreeStandingAxis;
			}
			set
			{
				_FreeStandingAxis = value;
				UpdateAll( false, true );
			}
		}
		/// <summary>
		/// Resets the FreeStandingAxis to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFreeStandingAxis()
		{
			FreeStandingAxis = false;
		}
		#endregion FreeStandingAxis

		#region AngleUnit
		/// <summary>
		/// Degrees is the default. ShouldSerializeAngleUnit and ResetAngleUnit both compare against
		/// and restore it. Radians changes how the angle-axis labels are written, for example 180
		/// degrees is shown as '3.14r'.
		/// </summary>
		private Infragistics.UltraChart.Shared.Styles.AngleUnit _AngleUnit = Infragistics.UltraChart.Shared.Styles.AngleUnit.Degrees;
		/// <summary>
		/// Gets or sets the unit used by the Polar Chart to determine various units of rotation.  The primary use of AngleUnit is to tell the chart
		/// how the labels for the angle axis is displayed.  If the AngleUnit set is to Radians, then the labels will be drawn as such: i.e. '45r'.  Note
		/// that the number and the 'r' will vary depending on the actual value for the angle (i.e. when the angle was 180 degress the label was drawn as '3.14r').
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.AngleUnit AngleUnit
		{
			get
			{
				return _AngleUnit;
			}
			set
			{
				_AngleUnit = value;
				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Internal use.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeAngleUnit()
		{
			return !(_AngleUnit == Infragistics.UltraChart.Shared.Styles.AngleUnit.Degrees);
		}

		/// <summary>
		/// Internal use.
		/// </summary>
		public void ResetAngleUnit()
		{
			AngleUnit = Infragistics.UltraChart.Shared.Styles.AngleUnit.Degrees;
		}
		#endregion AngleUnit

		/// <summary>
		/// Gets/Sets a boolean value whether to connect
		/// lines between the data points.  Applies only to Scatter and Point charts.
		/// </summary>
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		[DefaultValue( true )]
		public override bool ConnectWithLines
		{
			get
			{
				return base.ConnectWithLines;
			}
			set
			{
				// The override passes through to the base property unchanged. It exists so that
				// the DefaultValue(true) attribute and the persistence attributes apply on this
				// type.
				base.ConnectWithLines = value;
			}
		}

		/// <summary>
		/// Resets the ConnectWithLines to its default value ( true ).
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void ResetConnectWithLines()
		{
			// The default for polar charts is true, matching the constructors. It is not the base
			// class's false.
			ConnectWithLines = true;
		}

		/// <summary>
		/// Returns true when persitance is required, otherwise returns false if to-be-serialized value is default.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected override bool ShouldSerializeConnectWithLines()
		{
			// The logic is reversed from the base class: here the value is persisted only when it
			// is false, because true is the default.
			return !ConnectWithLines;
		}

		#region ShouldSerialze/Reset methods

		/// <summary>
		/// Returns true when persitance is required.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new bool ShouldSerialize()
		{
			// This method hides the base ShouldSerialize with "new" rather than overriding it.
			// Calls made through a ScatterChartAppearance reference reach the base version, which
			// does not check FillArea.
			return base.ShouldSerialize() || ShouldSerializeFillArea();
		}

		/// <summary>
		/// Resets all settings to their default values.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void Reset()
		{
			// Every reset here goes through its property, so FillArea and the other settings each
			// trigger an update. NullHandling and the flipping and angle settings are not reset by
			// this method.
			ResetCharacter();
			ResetCharacterFont();
			ResetChartText();
			ResetColumnX();
			ResetColumnY();
			ResetConnectWithLines();
			ResetFillArea();
			ResetGroupByColumn();
			ResetIcon();
			ResetIconSize();
			ResetUseGroupByColumn();
		}
		#endregion ShouldSerialze/Reset methods

	}
	
}
