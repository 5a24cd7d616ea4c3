/*
 * Supplies the enable and check state of schedule and time-chart commands for a week page, and
 * routes open, edit and create requests to dialogs. Handlers carry CommandId attributes and are
 * found through the AttributeCommandHandler that the static constructor builds once for this type.
 * Each handler acts only when eventParams.a() is non-null, calls eventParams.a(true), and sets
 * Enabled or Checked from the selection in scheduleView or from timeChart. After data changes, a
 * new week start or undo/redo, the handlers call scheduleView.UpdateData or ResetZeroDate and then
 * timeChart.a(true), so both views show the same data.
 */
using Dalriza.Achieve;
using System.Windows.Forms;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win;

public partial class AppointmentEditorBase : TimesheetForm.WeekPage, FourthInfoTab {
	private static AttributeCommandHandler typeRegistration;

	/// <summary>
	/// Runs once, before the type is first used; the registration gets null for both the invoke
	/// handler and the parent handler.
	/// </summary>
	static AppointmentEditorBase() {
		typeRegistration = new AttributeCommandHandler(typeof(AppointmentEditorBase), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
	}

	[CommandId(4294977299L)]
	[CommandId(4294977298L)]
	protected virtual void EditCutCopyUIH( CommandEventArgs eventParams) {
		if (eventParams.a() != null) {
			eventParams.a(true);
			// Cut and copy follow the time chart's state rather than the schedule selection that
			// Delete and Open use.
			eventParams.a().Enabled = timeChart.K() || timeChart.L();
		}
	}
	
	[CommandId(4294977302L)]
	[CommandId(15006L)]
	protected virtual void EditDeleteUIH( CommandEventArgs eventParams) {
		if (eventParams.a() != null) {
			eventParams.a(true);
			if (scheduleView.HasSelection) {
	      eventParams.a().Enabled = true;
			}else{
				eventParams.a().Enabled = false;
			}
		}
	}
	
	[CommandId(1L)]
	protected virtual void FileOpenSelectedItemUIH( CommandEventArgs eventParams) {
		if (eventParams.a() != null) {
			eventParams.a(true);
			if (scheduleView.HasSelection) {
	      eventParams.a().Enabled = true;
			}else{
				eventParams.a().Enabled = false;
			}
		}
	}

	[CommandId(15001L)]
	protected virtual void AppointmentIsMVPUIH( CommandEventArgs eventParams) {
		if (eventParams.a() != null) {
			eventParams.a(true);
			if (scheduleView.HasSelection) {
	      eventParams.a().Enabled = true;
	      // The cast assumes scheduleView is an AppointmentView; any other view type throws
	      // InvalidCastException here.
	      eventParams.a().Checked = ((AppointmentView) scheduleView).c();
			} else {
	      eventParams.a().Checked = false;
	      eventParams.a().Enabled = false;
      }
		}
	}

	[CommandId(20005L)]
	[CommandId(20000L)]
	[CommandId(20001L)]
	[CommandId(20002L)]
	[CommandId(20003L)]
	[CommandId(20004L)]
	protected virtual void TimeDisplayIncrementUIH( CommandEventArgs eventParams) {
		// Goes on only when the bool-returning a() is false; otherwise the command state is left
		// unchanged.
		if (eventParams.a() != null && (!eventParams.a())) {
			eventParams.a(true);
			eventParams.a().Enabled = true;
			Commands tagAsCommands = (Commands) eventParams.a().a();
			// The range check keeps the int cast and the offset in 0..5; for example, tag 20003
			// gives case 3, which is checked only when timeChart.G() is 15.
			if ((long)tagAsCommands <= 20005L && (long)tagAsCommands >= 20000L) {
				switch ((int)((long)tagAsCommands - 20000L)) {
				default:
					break;
				case 0:
					eventParams.a().Checked = timeChart.G() == 5;
					break;
				case 1:
					eventParams.a().Checked = timeChart.G() == 6;
					break;
				case 2:
					eventParams.a().Checked = timeChart.G() == 10;
					break;
				case 3:
					eventParams.a().Checked = timeChart.G() == 15;
					break;
				case 4:
					eventParams.a().Checked = timeChart.G() == 30;
					break;
				case 5:
					eventParams.a().Checked = timeChart.G() == 60;
					break;
				}
			}
		}
	}

	[CommandId(15005L)]
	[CommandId(15003L)]
	[CommandId(15004L)]
	[CommandId(15002L)]
	protected virtual void ShowTimeAsUIH( CommandEventArgs eventParams) {
		if (eventParams.a() != null && (!eventParams.a())) {
			eventParams.a(true);
			ArrayList mySelected = scheduleView.GetSelectedAppointments();
			// Enabled only for exactly one selected appointment; with none or several, the command
			// is disabled and unchecked.
			if (mySelected.Count == 1) {
				AppointmentBase myAppointment = (AppointmentBase) mySelected[0];
	      eventParams.a().Enabled = true;
				Commands tagAsCommands = (Commands) eventParams.a().a();
				if ((long)tagAsCommands <= 15005L && (long)tagAsCommands >= 15002L) {
					// The offset from 15002 picks the status: 15002 Free, 15003 Busy, 15004
					// Tentative, 15005 OutOfOffice, so tag 15004 gives offset 2 and tests
					// Tentative.
					switch ((int)((long)tagAsCommands - 15002L)) {
					default:
						break;
					case 1:
						eventParams.a().Checked = myAppointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.Busy;
						break;
					case 0:
						eventParams.a().Checked = myAppointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.Free;
						break;
					case 2:
						eventParams.a().Checked = myAppointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.Tentative;
						break;
					case 3:
						eventParams.a().Checked = myAppointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.OutOfOffice;
						break;
					}
				}
			} else {
	      eventParams.a().Enabled = false;
	      eventParams.a().Checked = false;
      }
		}
	}
	
	protected virtual void OpenAppointment( WrappedAppointment myAppointment, bool myForceActiveView) {
		// Opening an appointment and opening an event both end in ShowAppointmentInformationForm,
		// with id, appointment, start and end.
		ShowAppointmentInformationForm(myAppointment.GetAppointmentId(), myAppointment.GetWrappedAppointment(), myAppointment.GetStartDateTime(), myAppointment.GetEndDateTime(), myForceActiveView);
	}

	protected virtual void OpenEvent( AppointmentInstance myEvent, bool myForceActiveView) {
		ShowAppointmentInformationForm(myEvent.GetEventId(), myEvent.GetAppointment(), myEvent.GetStartDate(), myEvent.GetEndDate(), myForceActiveView);
	}

	protected virtual void EditTimeChart(object timeChartId, bool forceActiveView) {
		// Nothing opens when the id is not set, so an empty selection is ignored.
		if (RecordBase.IsSet(timeChartId)) {
			DialogLauncher.a(h(), 170, timeChartId, typeof(MasterForm), forceActiveView);
		}
	}

	protected virtual void CreateTimeChart() {
		// The new record takes its defaults from f(); its id opens the dialog as the active view,
		// and then a FileItemLink around the same record is passed to a().
		TimeChartRecord myDefaults = new TimeChartRecord(f());

		EditTimeChart(myDefaults.TimeChartId, true);
		FileItemLink myCommand = new FileItemLink(StringDecoder.DecodeString("\u0014?-z\u000E37?z\u00192;(."), myDefaults);
		a(myCommand);
	}
	
	protected virtual void Document_AppointmentInfoChanged(object inDocument, ResultAreaPage parameters) {
		scheduleView.UpdateData();
		timeChart.a(true);
	}

	public override void WeekStartChanged() {
		// The zero date is reset from a().d() before the chart is redrawn, so both views use the
		// new week start.
		scheduleView.ResetZeroDate(a().d());
		timeChart.a(true);
	}

	protected override void OnLoad(EventArgs e) {
		// Base loading runs first, before the chart is given h().b() and its background color.
		base.OnLoad(e);
		timeChart.c(h().b());
		timeChart.a(System.Drawing.Color.LightGoldenrodYellow);
	}
	
	protected override void UndoRedoPerformed() {
		base.UndoRedoPerformed();
	  scheduleView.UpdateData();
		timeChart.a(true);
	}

	private void InitializeComponent() {
		Name = StringDecoder.DecodeString("\r\n\0\r??1\u000C3?-\n;=?\u0018;)?");
		StatusBarHelper.SetStatusBarText(this, "");
	}

	private void TimeChart_Refresh(object sender, EventArgs e) {
		// h().klv() runs before the redraw, so the chart paints from the refreshed state.
		h().klv();
		timeChart.a(true);
	}

	private void TimeChart_OpenSelection(object sender, EventArgs e) {
		// Opening the selection depends on the schedule view being an AppointmentView, the same as
		// the MVP handler.
		a(((AppointmentView) scheduleView).a());
	}
}
