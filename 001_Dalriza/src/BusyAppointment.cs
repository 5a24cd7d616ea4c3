/*
 * Shows a Project3 source on the calendar as busy time. Its text comes from the source's Name, and
 * its background comes from the source's label brush. It reports ShowTimeAs.Busy, a blocking drop
 * mode and false for IsMVP. The copy constructor carries the source over, so both clone methods
 * keep it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.EFL;
using Dalriza.Record;

public partial class BusyAppointment:CalendarAppointment {
	public BusyAppointment(EventId parea,Project3 project) : base(parea) {
		this.project=project;
	}

	public BusyAppointment(BusyAppointment @this) : base((CalendarAppointment) @this) {
		project=@this.project;
	}

	public override CalendarAppointment CloneAppointment() {
		BusyAppointment result=new BusyAppointment(this);
		return result;
	}

	public override CalendarAppointment CloneTimeChartArea() {
		return new BusyAppointment(this);
	}

	public override void Update() {
		base.Update();

		// Text is replaced only when a source exists; otherwise the text left by base.Update
		// stays.
		if (GetSource()!=null) {
			SetText(String.Format(StringDecoder.DecodeString(""),GetSource().Name));
		}
	}

	public override Brush CreateBackgroundBrush() {
		if (GetSource()!=null) {
			return GetSource().GetLabelBrush();
		}
		else {
			// A clone is returned so the caller can dispose the brush without disposing the shared
			// system White brush.
			return Brushes.White.Clone() as Brush;
		}
	}

	public override bool IsMVP {
		get {
			return false;
		}
	}

	public override Dalriza.Achieve.DWP.ShowTimeAs ShowTimeAs {
		get {
			return Dalriza.Achieve.DWP.ShowTimeAs.Busy;
		}
	}

	public override bool IsDropModeBlock  {
		get {
			return true;
		}
	}

	public Project3 GetSource() {
		return project;
	}

	public void SetSource(Project3 @this) {
		project=@this;
	}
}
