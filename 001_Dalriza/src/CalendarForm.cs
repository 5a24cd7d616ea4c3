/*
 * Drives the calendar form's list and command behaviour. Grid callbacks open the item under the
 * cursor or show a context menu chosen by row kind, and calendar events keep the document's active
 * item, the day view and the status bar in step. Opening an item always goes through
 * ShowAppointmentInformationForm, which reuses a form already registered for that id. The methods
 * tagged with CommandId attributes answer UI-state queries by setting Enabled and Checked on the
 * command's PropertySet. RouteCommand hands every command to one static AttributeCommandHandler
 * built for the CalendarForm type.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Dalriza.Achieve;
using Dalriza.Achieve.DWP;
using Dalriza.Command;

public partial class CalendarForm : MainForm3.ParentFormAccessor
{
    /// <summary>
    /// Shared by all instances and created once in the static constructor, so it exists before any
    /// instance can call RouteCommand.
    /// </summary>
    private static AttributeCommandHandler commandRouter;

    /// <summary>
    /// Appointment rows are cast to TimeChartAppointment and event rows to RecurringCalendarEvent;
    /// a row that is neither does nothing.
    /// </summary>
    private void AppointmentListGridEnterDownDblClickRowCallback(object sender, TwoLinksForm ea)
    {
        if (ea.IsAppointment)
            OpenAppointment((TimeChartAppointment)ea.Item);
        else if (ea.IsEvent)
            OpenEvent((RecurringCalendarEvent)ea.Item);
    }

    /// <summary>
    /// Appointment and event rows get one popup; any other row gets a different one.
    /// </summary>
    private void AppointmentListGridShowMenuRowCallback(object sender, TwoLinksForm ea)
    {
        if (ea.IsAppointment || ea.IsEvent)
            ToolbarsManager.ShowPopup(StringDecoder.DecodeString("\u001B**534.7?4.\u001954.?\".\u0017?4/"), this);
        else
            ToolbarsManager.ShowPopup(StringDecoder.DecodeString("\u001454\u001B**534.7?4.\u001954.?\".\u0017?4/"), this);
    }

    /// <summary>
    /// The document's active item is refreshed before Update(true) so the day view redraws from the
    /// refreshed item.
    /// </summary>
    private void CalendarActiveRecordChangedCallback(object sender, EventArgs ea)
    {
        GetDocument().RefreshActiveItem();
        dayView.Update(true);
    }

    private void CalendarStatusTextChangedCallback(object sender, EventArgs ea)
    {
        // The cast throws InvalidCastException if calendarControl is not a CalendarView.
        base.SetStatusText(((CalendarView)calendarControl).GetStatusText());
    }

    /// <summary>
    /// Both OpenAppointment and OpenEvent pull id, appointment and time span from their item and
    /// pass them to ShowAppointmentInformationForm, so overrides can change how one kind opens
    /// without touching the other.
    /// </summary>
    protected virtual void OpenAppointment(TimeChartAppointment appointment)
    {
        ShowAppointmentInformationForm(appointment.GetAppointmentId(), appointment.GetAppointment(), appointment.GetStartDateTime(), appointment.GetEndDateTime());
    }

    protected virtual void OpenEvent(AppointmentEvent calendarEvent)
    {
        ShowAppointmentInformationForm(calendarEvent.GetEventId(), calendarEvent.Appointment, calendarEvent.GetStartDate(), calendarEvent.GetEndDate());
    }

    /// <summary>
    /// An existing form for the id is only activated, so one appointment never gets two forms.
    /// Otherwise a non-recurring appointment opens with openSeries true; a recurring one asks
    /// first.
    /// </summary>
    protected virtual void ShowAppointmentInformationForm(EventId appointmentId, Appointment appointment, DateTime start, DateTime end)
    {
        AppointmentForm2 form = GetDocument().FindAppointmentForm(appointmentId);
        if (form == null)
        {
            bool openSeries = true;
            if (appointment.IsRecurring)
            {
                using (RecurrenceDialog dialog = new RecurrenceDialog())
                {
                    // Cancelling the recurrence dialog returns before any form is created or
                    // registered, so nothing opens.
                    if (dialog.ShowDialog() == DialogResult.OK)
                        openSeries = dialog.IsSeriesSelected();
                    else
                        return;
                }
            }
            form = new AppointmentForm2(GetDocument(), appointmentId, appointment, start, end, openSeries, false);
            // Registering before Show lets a second open request for the same id find this form
            // instead of creating another.
            GetDocument().RegisterAppointmentForm(appointmentId, form);
            form.Show();
            return;
        }
        form.Activate();
    }

    /// <summary>
    /// Cut and copy share one state: enabled when the day view can do either. When PropertySet is
    /// null the item is left unhandled.
    /// </summary>
    [CommandId(4294977299L)]
    [CommandId(4294977298L)]
    protected virtual void EditCutCopyUIH(CommandEventArgs item)
    {
        if(item.PropertySet != null)
        {
            item.Handled = true;
            item.PropertySet.Enabled = dayView.CanCut || dayView.CanCopy;
        }
    }

    /// <summary>
    /// Paste starts disabled and is enabled only when command data is available and that data is a
    /// SupportPage; any other payload keeps it disabled.
    /// </summary>
    [CommandId(4294977300L)]
    protected virtual void EditPasteUIH(CommandEventArgs item)
    {
        if(item.PropertySet != null)
        {
            item.Handled = true;
            item.PropertySet.Enabled = false;

            if (AssignmentCodes.IsCommandDataAvailable())
            {
                object clipboardData = AssignmentCodes.GetCommandData();
                if(clipboardData is SupportPage)
                    item.PropertySet.Enabled = true;
            }
        }
    }

    [CommandId(15006L)]
    [CommandId(4294977302L)]
    protected virtual void EditDeleteUIH(CommandEventArgs item)
    {
        if(item.PropertySet != null)
        {
            item.Handled = true;
            // Enabled whenever the calendar has a selection, whatever kind of item is selected.
            item.PropertySet.Enabled = calendarControl.HasSelection;
        }
    }

    [CommandId(1L)]
    protected virtual void FileOpenSelectedItemUIH(CommandEventArgs item)
    {
        if(item.PropertySet != null)
        {
            item.Handled = true;
            item.PropertySet.Enabled = calendarControl.HasSelection;
        }
    }

    /// <summary>
    /// With a selection the check mark comes from CheckIfIsMVP; without one both flags are cleared
    /// so an earlier check does not stay visible.
    /// </summary>
    [CommandId(15001L)]
    protected virtual void AppointmentIsMVPUIH(CommandEventArgs item )
    {
        if(item.PropertySet != null)
        {
            item.Handled = true;

            if(calendarControl.HasSelection)
            {
                item.PropertySet.Enabled = true;
                item.PropertySet.Checked = ((CalendarView)calendarControl).CheckIfIsMVP();
            }
            else
            {
                item.PropertySet.Checked = false;
                item.PropertySet.Enabled = false;
            }
        }
    }

    /// <summary>
    /// The six time-scale commands are handled only when IsDetailsEnabled is false; otherwise the
    /// item stays unhandled. Each command is checked when dayView.Increment equals its minutes,
    /// e.g. Increment 15 checks only WVTimeScale15Min and unchecks the other five.
    /// </summary>
    [CommandId(20004L)]
    [CommandId(20005L)]
    [CommandId(20001L)]
    [CommandId(20000L)]
    [CommandId(20002L)]
    [CommandId(20003L)]
    protected virtual void TimeDisplayIncrementUIH(CommandEventArgs item)
    {
        if(item.PropertySet != null)
        {
            if(!item.IsDetailsEnabled())
            {
                item.Handled = true;
                item.PropertySet.Enabled = true;

                switch( (Commands)item.PropertySet.Id)
                {
                case Commands.WVTimeScale5Min:
                    item.PropertySet.Checked = dayView.Increment == 5;
                    break;
                case Commands.WVTimeScale6Min:
                    item.PropertySet.Checked = dayView.Increment == 6;
                    break;
                case Commands.WVTimeScale10Min:
                    item.PropertySet.Checked = dayView.Increment == 10;
                    break;
                case Commands.WVTimeScale15Min:
                    item.PropertySet.Checked = dayView.Increment == 15;
                    break;
                case Commands.WVTimeScale30Min:
                    item.PropertySet.Checked = dayView.Increment == 30;
                    break;
                case Commands.WVTimeScale60Min:
                    item.PropertySet.Checked = dayView.Increment == 60;
                    break;
                default:
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The show-time-as options apply only to exactly one selected appointment; with zero or
    /// several they are disabled and unchecked. For a single Busy appointment only
    /// AppointmentShowTimeAsBusy ends up checked.
    /// </summary>
    [CommandId(15002L)]
    [CommandId(15005L)]
    [CommandId(15004L)]
    [CommandId(15003L)]
    protected virtual void ShowTimeAsUIH(CommandEventArgs item)
    {
        if(item.PropertySet != null)
        {
            if(!item.IsDetailsEnabled())
            {
                item.Handled = true;

                ArrayList appointments = calendarControl.GetSelectedAppointments();

                if(appointments.Count == 1)
                {
                    CalendarAppointment appointment = (CalendarAppointment)appointments[0];

                    item.PropertySet.Enabled = true;

                    switch( (Commands)item.PropertySet.Id)
                    {
                    case Commands.AppointmentShowTimeAsFree:
                        item.PropertySet.Checked = appointment.ShowTimeAs == ShowTimeAs.Free;
                        break;
                    case Commands.AppointmentShowTimeAsBusy:
                        item.PropertySet.Checked = appointment.ShowTimeAs == ShowTimeAs.Busy;
                        break;
                    case Commands.AppointmentShowTimeAsTentative:
                        item.PropertySet.Checked = appointment.ShowTimeAs == ShowTimeAs.Tentative;
                        break;
                    case Commands.AppointmentShowTimeAsOutOfOffice:
                        item.PropertySet.Checked = appointment.ShowTimeAs == ShowTimeAs.OutOfOffice;
                        break;
                    }
                }
                else
                {
                    item.PropertySet.Enabled = false;
                    item.PropertySet.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// After base undo or redo, the calendar control reloads its data before the day view redraws,
    /// so the view shows the restored state.
    /// </summary>
    protected override void UndoRedoPerformed()
    {
        base.UndoRedoPerformed ();

        calendarControl.UpdateData();
        dayView.Update(true);
    }
		
    // CODEGEN:BEGIN:COMMAND_DISPATCH
    static CalendarForm()
    {
        commandRouter =
            new AttributeCommandHandler(
                typeof(CalendarForm),	// type this handler belongs to
                (MethodInvokeHandler)null,
                (AttributeCommandHandler)null
            );
    }

    /// <summary>
    /// Passes this instance so the shared handler acts on the form that received the command, and
    /// returns the handler's result.
    /// </summary>
    public virtual bool RouteCommand(CommandArgs source, CommandHandleCode type, object data)
    {
        return commandRouter.Handle(this, source, type, data);
    }
    // CODEGEN:END:COMMAND_DISPATCH
}
