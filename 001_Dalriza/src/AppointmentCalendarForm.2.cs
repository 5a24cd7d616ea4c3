/*
 * Backs a calendar page that pairs an appointment list (m_appointmentList) with a calendar control
 * (m_calendar). Methods tagged with CommandId attributes set each command's Enabled and Checked
 * state from the list selection or the calendar. Undo/redo, appointment-info changes and
 * calendar-option changes all end by reloading the list and calling RefreshData(true) on the
 * calendar. Opening an appointment or an event, read-only or not, goes through
 * ShowAppointmentInformationForm.
 */
using System;
using System.Collections;
using System.Drawing;

public partial class AppointmentCalendarForm : FormContext.ProjectPageBase, FourthInfoTab
{
    /// <summary>
    /// Runs once, before the type is first used, and builds the shared s_formInfo from this type
    /// with two null arguments.
    /// </summary>
    static AppointmentCalendarForm()
    {
        s_formInfo = new ContactInformationForm(typeof(AppointmentCalendarForm), null, null);
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Options come from the application on every load; OnCalendarOptionsChanged reloads them
        // at application level before refreshing, so both paths read the same source.
        m_calendar.SetCalendarOptions(GetApplication().GetCalendarOptions());
        m_calendar.SetHighlightColor(Color.LightGoldenrodYellow);
    }

    protected override void UndoRedoPerformed()
    {
        // Both views are reloaded after the base undo/redo work, so they show the restored records
        // instead of the state before the undo.
        base.UndoRedoPerformed();
        m_appointmentList.UpdateData();
        m_calendar.RefreshData(true);
    }

    /// <summary>
    /// OpenAppointment and OpenEvent differ only in which id, appointment and date getters they
    /// read; readOnly is passed through unchanged.
    /// </summary>
    protected virtual void OpenAppointment(WrappedAppointment appointment, bool readOnly)
    {
        ShowAppointmentInformationForm(appointment.GetAppointmentId(), appointment.GetWrappedAppointment(), appointment.GetStartDateTime(), appointment.GetEndDateTime(), readOnly);
    }

    protected virtual void OpenEvent(AppointmentInstance instance, bool readOnly)
    {
        ShowAppointmentInformationForm(instance.GetEventId(), instance.GetAppointment(), instance.GetStartDate(), instance.GetEndDate(), readOnly);
    }

    [CommandId(4294977299L)]
    [CommandId(4294977298L)]
    protected virtual void EditCutCopyUIH(CommandState state)
    {
        // Without a command object the state is left unhandled; otherwise it is claimed and
        // enabled when the calendar can either cut or copy.
        if (state.GetCommand() != null)
        {
            state.SetHandled(true);
            state.GetCommand().Enabled = m_calendar.CanCut() || m_calendar.CanCopy();
        }
    }

    [CommandId(15006L)]
    [CommandId(4294977302L)]
    protected virtual void EditDeleteUIH(CommandState state)
    {
        if (state.GetCommand() != null)
        {
            state.SetHandled(true);
            // Delete and open-selected both depend only on whether the list has a selection.
            state.GetCommand().Enabled = m_appointmentList.HasSelection;
        }
    }

    [CommandId(1L)]
    protected virtual void FileOpenSelectedItemUIH(CommandState state)
    {
        if (state.GetCommand() != null)
        {
            state.SetHandled(true);
            state.GetCommand().Enabled = m_appointmentList.HasSelection;
        }
    }

    [CommandId(15001L)]
    protected virtual void AppointmentIsMVPUIH(CommandState state)
    {
        if (state.GetCommand() != null)
        {
            state.SetHandled(true);
            // Checked mirrors IsSelectionMvp on the selection; with no selection the command is
            // also unchecked, so it never stays checked while disabled.
            if (m_appointmentList.HasSelection)
            {
                state.GetCommand().Enabled = true;
                state.GetCommand().Checked = ((AppointmentView)m_appointmentList).IsSelectionMvp();
                return;
            }
            state.GetCommand().Checked = false;
            state.GetCommand().Enabled = false;
        }
    }

    [CommandId(20001L)]
    [CommandId(20003L)]
    [CommandId(20000L)]
    [CommandId(20004L)]
    [CommandId(20005L)]
    [CommandId(20002L)]
    protected virtual void TimeDisplayIncrementUIH(CommandState state)
    {
        // Unlike the handlers above, this one also checks IsHandled, so a state another handler
        // has already claimed is left alone.
        if (state.GetCommand() != null && !state.IsHandled())
        {
            state.SetHandled(true);
            state.GetCommand().Enabled = true;
            // The id is cast to the command enum and back to long for the switch. Each id is
            // checked for one increment: 20000 for 5, 20001 for 6, 20002 for 10, 20003 for 15,
            // 20004 for 30, 20005 for 60. With an increment of 15, only 20003 is checked; any
            // other id would be enabled with Checked left as it was.
            Dalriza.Achieve.Commands command = (Dalriza.Achieve.Commands)state.GetCommand().GetCommandId();
            switch ((long)command)
            {
                case 20000L:
                    state.GetCommand().Checked = m_calendar.GetTimeIncrement() == 5;
                    break;
                case 20001L:
                    state.GetCommand().Checked = m_calendar.GetTimeIncrement() == 6;
                    break;
                case 20002L:
                    state.GetCommand().Checked = m_calendar.GetTimeIncrement() == 10;
                    break;
                case 20003L:
                    state.GetCommand().Checked = m_calendar.GetTimeIncrement() == 15;
                    break;
                case 20004L:
                    state.GetCommand().Checked = m_calendar.GetTimeIncrement() == 30;
                    break;
                case 20005L:
                    state.GetCommand().Checked = m_calendar.GetTimeIncrement() == 60;
                    break;
            }
        }
    }

    [CommandId(15004L)]
    [CommandId(15005L)]
    [CommandId(15002L)]
    [CommandId(15003L)]
    protected virtual void ShowTimeAsUIH(CommandState state)
    {
        if (state.GetCommand() != null && !state.IsHandled())
        {
            state.SetHandled(true);
            ArrayList appointments = m_appointmentList.GetSelectedAppointments();
            // Enabled only when exactly one appointment is selected; with zero or two or more, the
            // command is disabled and unchecked.
            if (appointments.Count == 1)
            {
                AppointmentBase appointment = (AppointmentBase)appointments[0];
                state.GetCommand().Enabled = true;
                Dalriza.Achieve.Commands command = (Dalriza.Achieve.Commands)state.GetCommand().GetCommandId();
                // 15002 checks Free, 15003 Busy, 15004 Tentative and 15005 OutOfOffice, compared
                // against the single selected appointment's ShowTimeAs.
                switch ((long)command)
                {
                    case 15002L:
                        state.GetCommand().Checked = appointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.Free;
                        break;
                    case 15003L:
                        state.GetCommand().Checked = appointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.Busy;
                        break;
                    case 15004L:
                        state.GetCommand().Checked = appointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.Tentative;
                        break;
                    case 15005L:
                        state.GetCommand().Checked = appointment.ShowTimeAs == Dalriza.Achieve.DWP.ShowTimeAs.OutOfOffice;
                        break;
                }
                return;
            }
            state.GetCommand().Enabled = false;
            state.GetCommand().Checked = false;
        }
    }

    protected virtual void EditTimeChart(object timeChartId)
    {
        // Ids that fail IsValidId are ignored without any message.
        if (RecordBase.IsValidId(timeChartId))
        {
            DialogLauncher.Launch(GetApplication(), 170, timeChartId, typeof(MasterForm), false);
        }
    }

    protected virtual void CreateTimeChart()
    {
        // A new record is created in the current session, its editor is launched by id, and only
        // after that is a link to it added to this page's item links.
        TimeChartRecord timeChart = new TimeChartRecord(GetSession());
        EditTimeChart(timeChart.TimeChartId);
        FileItemLink link = new FileItemLink(StringDecoder.DecodeString("\u0014?-z\u000E37?z\u00192;(."), timeChart);
        base.AddItemLink(link);
    }

    protected virtual void Document_AppointmentInfoChanged(object sender, ResultAreaPage e)
    {
        // Same refresh as after undo/redo, so outside changes to appointment info appear in both
        // views.
        m_appointmentList.UpdateData();
        m_calendar.RefreshData(true);
    }

    private void OnCalendarOptionsChanged(object sender, EventArgs e)
    {
        GetApplication().ReloadCalendarOptions();
        m_calendar.RefreshData(true);
    }

    private void OnAppointmentSelectionChanged(object sender, EventArgs e)
    {
        // The list's current selection becomes the page's selected item in the base class.
        base.SetSelectedItem(((AppointmentView)m_appointmentList).GetSelectedItem());
    }
}
