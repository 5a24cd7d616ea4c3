using System;
using System.Collections;
using System.Drawing;
using Dalriza.Achieve;
using Dalriza.Achieve.DWP;

/// <summary>
/// Calendar form that shows appointments and events.
/// </summary>
public partial class AppointmentCalendarForm : TimesheetForm.WeekPage
{
	private static AttributeCommandHandler commandHandler;

	// The calendar view is initialized with the toolbars when the form is loaded.
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad( e );
		calendarView.Initialize( ToolbarsManager );

		calendarView.ApplyTimeStyle( Color.LightGoldenrodYellow );
	}


	/// <summary>
	/// Called when undo or redo is performed.
	/// </summary>
	protected override void UndoRedoPerformed()
	{
		base.UndoRedoPerformed();

		appointmentView.UpdateData();
		calendarView.TimeChanged( true );
	}

	/// <summary>
	/// Opens an appointment.
	/// </summary>
	/// <param name="idWrapper"></param>
	/// <param name="modifyMode"></param>
	protected virtual void OpenAppointment( TimeChartAppointment idWrapper, bool modifyMode )
	{
		ShowAppointmentInformationForm( idWrapper.GetAppointmentId(), idWrapper.GetAppointment(),
			idWrapper.GetStartDateTime(), idWrapper.GetEndDateTime(), modifyMode );
	}

	/// <summary>
	/// Opens an event.
	/// </summary>
	/// <param name="idWrapper"></param>
	/// <param name="modifyMode"></param>
	protected virtual void OpenEvent( AppointmentEvent idWrapper, bool modifyMode )
	{
		ShowAppointmentInformationForm( idWrapper.GetEventId(), idWrapper.Appointment,
			idWrapper.GetStartDate(), idWrapper.GetEndDate(), modifyMode );
	}
	#region UI event handlers
	
	/// <summary>
	/// Sets the enable state of the cut and copy commands.
	/// </summary>
	[CommandId( ( long )Commands.EditCut )]
	[CommandId( ( long )Commands.EditCopy )]
	protected virtual void EditCutCopyUIH( CommandEventArgs args )
	{
		if( args.Item != null )
		{
			// Synchronize event args
			args.Cancel = true;

			// Enable when there is something to cut or copy
			args.Item.Enabled = calendarView.CanCut() || calendarView.CanCopy();
		}
	}

	/// <summary>
	/// Enables/Disables the dropdown based on the amount of selected appoinments.
	/// </summary>
	[CommandId( ( long )Commands.EditDelete )]
	[CommandId( ( long )Commands.FileOpen )]
	protected virtual void EditDeleteUIH( CommandEventArgs args )
	{
		if( args.Item != null )
		{
			// Synchronize event args
			args.Cancel = true;

			// Enable/Disable the delete button if we have anything selected.
			args.Item.Enabled = appointmentView.HasSelection;
		}
	}

	/// <summary>
	/// Enables the open command when appointments are selected.
	/// </summary>
	[CommandId( ( long )Commands.FileOpenSelectedItems )]
	protected virtual void FileOpenSelectedItemUIH( CommandEventArgs args )
	{
		if( args.Item != null )
		{
			// Synchronize event args
			args.Cancel = true;

			args.Item.Enabled = appointmentView.HasSelection;
		}
	}

	/// <summary>
	/// Sets the enable and check state of the MVP command from the selected appointments.
	/// </summary>
	/// <param name="args"></param>
	[CommandId( ( long )Commands.AppointmentIsMVP )]
	protected virtual void AppointmentIsMVPUIH( CommandEventArgs args )
	{
		if( args.Item != null )
		{
			args.Cancel = true;

			if( appointmentView.HasSelection )
			{
				args.Item.Enabled = true;
				args.Item.Checked = ( ( IAppointmentBinding )appointmentView ).HaveSameMvpValue();
			}
			else
			{
				args.Item.Checked = false;
				args.Item.Enabled = false;
			}
		}
	}

	/// <summary>
	/// Allows the radio buttons on the dropdowns to work correctly.
	/// </summary>
	[CommandId( ( long )Commands.WVTimeScale10Min )]
	[CommandId( ( long )Commands.WVTimeScale15Min )]
	[CommandId( ( long )Commands.WVTimeScale30Min ) ]
	[CommandId( ( long )Commands.WVTimeScale5Min ) ]
	[CommandId( ( long )Commands.WVTimeScale6Min ) ]
	[CommandId( ( long )Commands.WVTimeScale60Min ) ]
	protected virtual void TimeDisplayIncrementUIH( CommandEventArgs args )
	{
		if( args.Item != null && args.Cancel == false )
		{
			args.Cancel = true;
			args.Item.Enabled = true;
			switch( ( Commands ) args.Command.Id )
			{
				case Commands.WVTimeScale5Min:
					args.Item.Checked = ( calendarView.GetTimeScale() == 5 );
					break;

				case Commands.WVTimeScale6Min:
					args.Item.Checked = ( calendarView.GetTimeScale() == 6 );
					break;

				case Commands.WVTimeScale10Min:
					args.Item.Checked = ( calendarView.GetTimeScale() == 10 );
					break;

				case Commands.WVTimeScale15Min:
					args.Item.Checked = ( calendarView.GetTimeScale() == 15 );
					break;

				case Commands.WVTimeScale30Min:
					args.Item.Checked = ( calendarView.GetTimeScale() == 30 );
					break;

				case Commands.WVTimeScale60Min:
					args.Item.Checked = ( calendarView.GetTimeScale() == 60 );
					break;
			}
		}
	}

	/// <summary>
	/// Handles the radio button behavior for the dropdown and the show time as choices.
	/// </summary>
	[CommandId( ( long )Commands.AppointmentShowTimeAsBusy )]
	[CommandId( ( long )Commands.AppointmentShowTimeAsFree )]
	[CommandId( ( long )Commands.AppointmentShowTimeAsOutOfOffice )]
	[CommandId( ( long )Commands.AppointmentShowTimeAsTentative ) ]
	protected virtual void ShowTimeAsUIH( CommandEventArgs args )
	{
		if( args.Item != null && args.Cancel == false )
		{
			args.Cancel = true;

			ArrayList selection = appointmentView.GetSelectedAppointments();
			if (selection.Count == 1)
			{
				CalendarAppointment appt = (CalendarAppointment)selection[0];

				args.Item.Enabled = true;
				switch((Commands)args.Command.Id)
				{
					case Commands.AppointmentShowTimeAsBusy:
						args.Item.Checked = (appt.ShowTimeAs == ShowTimeAs.Busy);
						break;

					case Commands.AppointmentShowTimeAsFree:
						args.Item.Checked = (appt.ShowTimeAs == ShowTimeAs.Free);
						break;

					case Commands.AppointmentShowTimeAsOutOfOffice:
						args.Item.Checked = (appt.ShowTimeAs == ShowTimeAs.OutOfOffice);
						break;

					case Commands.AppointmentShowTimeAsTentative:
						args.Item.Checked = (appt.ShowTimeAs == ShowTimeAs.Tentative);
						break;
				}
			}
			else
			{
				args.Item.Enabled = false;
				args.Item.Checked = false;
			}
		}
	}

	// Opens the given TimeChart for editing
	protected virtual void EditTimeChart(object timeChartId)
	{
		if( RecordBase.IsValidId( timeChartId ) )
		{
			AppearanceStyles.OpenOrActivateForm( GetDocument(), 170,
				timeChartId, typeof( RecordTabbedForm ), false );
		}
	}

	protected virtual void CreateTimeChart()
	{
		// Create the TimeChart
		TimeChartEntry newTimeChart = new TimeChartEntry( GetMainDatabase() );
		EditTimeChart( newTimeChart.TimeChartId );

		// Create a command for the new TimeChart
		NewRecordAction context = new NewRecordAction(
			StringDecoder.DecodeString( "\u0014?-z\u000E37?z\u00192;(." ),
			newTimeChart );
		base.CreateCommand( context );
	}

	#endregion UI event handlers

	#region Document event handlers

	/// <summary>
	/// Called when our calendar appointment data / structure has changed.  Gives us a chance to
	/// update our times.
	/// </summary>
	protected virtual void Document_AppointmentInfoChanged(object sender, ResultAreaForm2 e)
	{
		appointmentView.UpdateData();
		calendarView.TimeChanged( true );
	}

	private void DocumentTimeChanged(object sender, EventArgs e)
	{
		GetDocument().RefreshTimes();
		calendarView.TimeChanged( true );
	}

	private void OpenSelectedAppointment(object sender, EventArgs e)
	{
		this.OpenItem( ( ( IAppointmentBinding )appointmentView ).GetSelectedItem() );
	}

	#endregion Document event handlers

	static AppointmentCalendarForm()
	{
		commandHandler = new AttributeCommandHandler(typeof( AppointmentCalendarForm ), (MethodInvokeHandler)null, (AttributeCommandHandler)null );
	}
}
