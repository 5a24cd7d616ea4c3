/*
 * A time chart bar record that describes a recurring item. It holds text, description, result
 * area, weekday, week offset, start time, duration and an optional label style. It builds EventId
 * keys for a given day, supplies background and time bar brushes, and copies content from another
 * item. The LabelDataRecord getter creates and stores a default label the first time it finds
 * none.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalriza;
using Dalriza.Command;
using Dalriza.Record;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

public class ScheduleItem:TimeChartBar {
	public ScheduleItem(PlannerDatabase @this):base(@this) {
		InitializeInstance();
	}

	public ScheduleItem(ScheduleItem @this):base((TimeChartBar) @this) {
		InitializeInstance();
	}

	public ScheduleItem(DataRowView @this):base(@this.Row) {
		InitializeInstance();
	}

	/// <summary>
	/// Unlike the other constructors, this one does not call InitializeInstance.
	/// </summary>
	protected ScheduleItem(DataRow @this)
			:base(@this) {
	}

	private void InitializeInstance() {
	}

	/// <summary>
	/// Pairs this item's TimeChartAreaId with the given date.
	/// </summary>
	public EventId CreateTimeChartDay(DateTime @this) {
		return new EventId(TimeChartAreaId, @this);
	}

	/// <summary>
	/// Duration is the gap between the two times, or zero when the second time is not later. For
	/// example, 9:00 to 10:30 gives 1:30, and 10:30 to 9:00 gives 0.
	/// </summary>
	public virtual void SetDuration(DateTime ptimeCurrentDate,DateTime presultTime) {
		if (ptimeCurrentDate<presultTime) {
			Duration=presultTime-ptimeCurrentDate;
		}
		else {
			Duration=new TimeSpan(0L);
		}
	}

	public virtual Brush CreateBackgroundBrush() {
		// A label takes precedence over the result area. White is the fallback when neither yields
		// a brush, and it is cloned so the caller may dispose it.
		if (HasLabel) {
			LabelStyle plabelDataRecord=LabelDataRecord;
			if (plabelDataRecord!=null) {
				return plabelDataRecord.CreateBrush();
			}
		}
		else {
			ResultArea presultArea=ResultArea;
			if (presultArea!=null) {
				return presultArea.CreateLabelBrush();
			}
		}
		return (Brush) Brushes.White.Clone();
	}

	public virtual Brush CreateTimeBarBrush() {
		return (Brush) Brushes.Blue.Clone();
	}

	public virtual void CopyContent(ScheduleItem @this,bool includeTimeInformation) {
		Text=@this.Text;
		Description=@this.Description;
		ResultAreaId=@this.ResultAreaId;

		// Without includeTimeInformation, only the descriptive fields are taken and this item's
		// schedule timing stays as it is.
		if (includeTimeInformation) {
			StartTime=@this.StartTime;
			Duration=@this.Duration;
			Weekday=@this.Weekday;
			WeekOffset=@this.WeekOffset;
		}

		// TimeChartId is copied whether or not time information is included.
		TimeChartId=@this.TimeChartId;

		if (@this.HasLabel) {
			// The source label is copied into this item's own label object, which the getter
			// creates when it is missing.
			LabelDataRecord.CopyContent(@this.LabelDataRecord);
		}
	}

	public override LabelStyle LabelDataRecord {
		get {

			LabelStyle i_pvalue=base.LabelDataRecord;

			// A missing label is replaced by a default one with white text, a transparent
			// background and no hatch. It is stored on the base so later reads return the same
			// object.
			if (i_pvalue==null) {
				LabelStyle result=new LabelStyle(Database);
				result.ForeColor=Color.White;
				result.BackColor=Color.Transparent;
				result.IsHatch=false;

				base.LabelDataRecord=result;

				return result;
			}
			else {
				return i_pvalue;
			}
		}
		set {
			base.LabelDataRecord=value;
		}
	}

	public class ScheduleItemDetails:TimeChartArea.TimeChartAreaMarker {
		public ScheduleItemDetails() {
		}
	}
}
