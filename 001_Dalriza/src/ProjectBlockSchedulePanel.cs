/*
 * Drives a weekly calendar panel in which the selected project commitment's unscheduled time is
 * placed as appointment blocks. Selection lives in the CommitmentNavigator reached through the
 * week page; SelectedProjectCommitmentChanged copies that selection into currentCommitment and the
 * read-only text boxes, and enters drop mode while time is still unscheduled. A drop then flows
 * through CompleteProjectBlockDrop, optional collision trimming, appointment creation and
 * SavePTCAppointmentData, and moves on to the next project once the current one is fully
 * scheduled. OnLeave and OnEnter save and restore drop mode through wasInDropMode.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

public partial class ProjectBlockSchedulePanel : AppointmentCalendarForm
{
	public override bool NextItem()
	{
		CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();

		// CanMoveToNextItem asks the navigator whether a next project exists; otherwise
		// SelectNextProject is tried, and its result decides whether the panel reports a move.
		if(CanMoveToNextItem)
		{
			selectionModel.SetSelectedProject(false);
			SelectedProjectCommitmentChanged();
			return true;
		}
		else if(selectionModel.SelectNextProject())
		{
			SelectedProjectCommitmentChanged();
			return true;
		}
		return false;
	}
	
	
	public override bool PreviousItem()
	{
		CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();

		if(CanMoveToPreviousItem)
		{
			selectionModel.SelectPreviousProject();
			SelectedProjectCommitmentChanged();
			return true;
		}
		else if(selectionModel.SelectNextProject())
		{
			SelectedProjectCommitmentChanged();
			return true;
		}
		return false;
	}
	
	
	protected override void InitializeControls()
	{
		base.InitializeControls();			
	}


	/// <summary>
	/// On the first load the collections are created and the calendar is bound to the week start.
	/// Later loads only refresh the view's data, so the time chart list subscription is made once.
	/// </summary>
	protected override void LoadData(bool updateControlsOnly)
	{
		base.LoadData(updateControlsOnly);

		TimesheetForm viewModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode();
		
		if(appointments == null)
		{
			appointments = new AppointmentCollection(this.GetMainDatabase(), null);
			resourceProvider = new ResourceDataProvider(this.GetMainDatabase(), null);
			
			appointmentView.Initialize(this.GetDocument(), appointments, resourceProvider, viewModel.GetWeekStartDate());
			calendarView.SetFirstDate(appointmentView.WeekStart);
			WatchTimeCharts(new System.ComponentModel.ListChangedEventHandler(OnTimeChartListChanged));
		}
		else
		{
			appointmentView.UpdateData();
		}

		LoadTimeChartPicker();
		// 90 is the same interval value that GetRecordTypeCode falls back to when nothing is
		// selected.
		intervalSizePicker.SelectMatchingItem(90, 0);

		viewModel.GetStateManager().AddSelectedProjectChanged(new EventHandler(Model_SelectedProjectChanged));
	}

	
	protected override void SaveData()
	{
		base.SaveData ();
	}
		
	protected override bool ValidateData()
	{
		if(!base.ValidateData())
			return false;

		return true;
	}
	
	protected override void OnEnter(EventArgs e)
	{
		base.OnEnter (e);
		
		Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mgr = this.ToolbarsManager;
		if(mgr.Tools.Exists(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591")))
		{
			Infragistics.Win.UltraWinToolbars.ToolBase tlbr = mgr.Tools[StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591")];
			if(tlbr != null)
			{
				tlbr.SharedProps.Visible = true;
			}
		}
		
		timeChartPicker.SelectMatchingItem(((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetUserState(), 0);

		// A reset is also forced when nothing is selected. The timer starts here, and on its first
		// Tick HideSplashTimer_Elapsed stops it and focuses the calendar.
		if(resetCommitment || ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager().GetSelectedCommitment() == null)
		{
			commitmentResetTimer.Start();
			((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager().SelectNextProject();
			SelectedProjectCommitmentChanged();
		
			// resetCommitment is cleared only once a commitment was actually selected, so the next
			// entry tries again when the navigator had nothing to give.
			if(((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager().GetSelectedCommitment() != null)
				resetCommitment = false;
		}
		else
		{
			SelectedProjectCommitmentChanged();
		}

		if(!calendarView.Focused)
			calendarView.Focus();

		// wasInDropMode is set in OnLeave, so an unfinished drop resumes when the panel is entered
		// again.
		if(wasInDropMode)
			EnterDropMode(null);
	}
	
	protected override void OnLeave(EventArgs e)
	{
		base.OnLeave (e);

		Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mgr = this.ToolbarsManager;
		if(mgr.Tools.Exists(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591")))
		{
			Infragistics.Win.UltraWinToolbars.ToolBase tlbr = mgr.Tools[StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591")];
			if(tlbr != null)
			{
				tlbr.SharedProps.Visible = false;
			}
		}

		// The flag is reset before the check so that an earlier leave does not carry over.
		wasInDropMode = false;

		if(calendarView.InProgress())
		{
			wasInDropMode = true;
			LeaveDropMode();
		}
	}

	protected virtual void SelectedProjectCommitmentChanged()
	{
		CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();
		TaskRecord pass = selectionModel.GetSelectedCommitment();
		// currentCommitment is cleared first, so the UI handlers see null whenever the navigator
		// has no selection.
		currentCommitment = null;
		
		if(pass != null)
		{
			currentCommitment = pass;

			// Need to initialize here the scheduled time
			pass.RefreshScheduledTime(appointmentView);
			
			// Sets the default intrval
			if(pass.GetDefaultIntervalSize() != null)
				intervalSizePicker.SelectMatchingItem(pass.GetDefaultIntervalSize().GetValue(), intervalSizePicker.HasSelectedItem() ? intervalSizePicker.GetSelectedIndex() : 3);
		
			projectNameTextBox.Text = pass.GetProjectName();
			projectDescTextBox.Text = pass.Description;
			timeRemainingTextBox.Text = pass.TimeRemainingText;

			// Any running drag-drop ends before a new drop starts, and the early return keeps drop
			// mode active for the new commitment.
			if(pass.HasUnscheduledTime)
			{
				if(calendarView.InProgress())
					calendarView.EndCurrentDragDropOperation();

				EnterDropMode(null);
				return;
			}
		}
		else
		{
			projectNameTextBox.Text = string.Empty;
			projectDescTextBox.Text = string.Empty;
			timeRemainingTextBox.Text = string.Empty;
		}
	}

	/// <summary>
	/// The block size is width minutes, unless the remainder would be under 30 minutes or width
	/// exceeds what remains. With 100 minutes remaining, width 60 gives 60, width 90 gives 100
	/// because only 10 would be left, and width 120 gives 100.
	/// </summary>
	protected virtual int ComputeBlockSize(int width, TaskRecord selectedProject)
	{
		if(width > selectedProject.TimeRemaining.GetTotalMinutes())
			return selectedProject.TimeRemaining.GetTotalMinutes();
		else if(selectedProject.TimeRemaining.GetTotalMinutes() - width < 30)
			return selectedProject.TimeRemaining.GetTotalMinutes();
		else
			return width;
	}

	protected virtual void LeaveDropMode()
	{
		calendarView.EndCurrentDragDropOperation();

		this.SetAppearanceEnabled(false);
	}

	protected virtual void CompleteProjectBlockDrop(ProjectAppointment projectBlockDrop)
	{
		DateTime beginDateTime;
		DateTime endDateTime;

		TaskRecord projectCommitment = projectBlockDrop.GetProject();

		// currentCommitment follows the dropped block's project even when that project is null.
		currentCommitment = projectCommitment;

		if(projectCommitment != null)
		{			
			beginDateTime = projectBlockDrop.GetStartDateTime();
			endDateTime = projectBlockDrop.GetEndDateTime();
		
			if(moveToAvailSlotCheckBox.Checked == true)
			{
				if(!this.PerformAppointmentCollisionAvoidance(ref beginDateTime, ref endDateTime))
				{
					// When trimming leaves no time at all, drop mode restarts with the same block,
					// so the user can place it again.
					this.EnterDropMode(projectBlockDrop);
					return;
				}
			}

			TimeChartAppointment appointment = (TimeChartAppointment)appointmentView.CreateNewAppointment(beginDateTime, endDateTime);

			// Conflict avoidance is requested only for blocks starting more than 20 minutes from
			// now. A start 10 minutes ahead gives false, and so does a start in the past, whose
			// TotalMinutes is negative.
			TimeSpan timeToAppt = beginDateTime - DateTime.Now;
			bool avoidConflicts = timeToAppt.TotalMinutes > 20;
			appointmentView.CompleteAppointmentCreate(appointment, avoidConflicts);
		
			this.SavePTCAppointmentData(projectCommitment, appointment);

			calendarView.CompleteDragDropUpdate(true);
		
			timeRemainingTextBox.Text = projectCommitment.TimeRemainingText;

			if(projectCommitment.HasUnscheduledTime)
			{
				this.EnterDropMode(null);
				return;
			}
			else
			{
				CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();
				// When SetSelectedProject(true) fails, the navigator falls back to
				// SelectNextProject before the panel refreshes.
				if(!selectionModel.SetSelectedProject(true))
				{
					selectionModel.SelectNextProject();
				}
				SelectedProjectCommitmentChanged();
			}
		}
	}

	protected virtual void SavePTCAppointmentData(TaskRecord commitment, TimeChartAppointment appt)
	{
		// The tag that SaveToDatabase returns is stored on the appointment, together with the
		// commitment's project flags.
		Guid tmpTag = commitment.SaveToDatabase();

		// Attach PTC tag to appointment	
		appt.GetAppointment().ProjectId = commitment.ProjectId;
		appt.GetAppointment().IsMVP = commitment.IsMVP;
		appt.GetAppointment().PTCTag = tmpTag;
		appt.GetAppointment().IsPrivate = commitment.GetIsPrivate();

		// Marking the commitment scheduled before RefreshScheduledTime lets the refresh count the
		// new appointment.
		commitment.Scheduled = true;
		commitment.RefreshScheduledTime(appointmentView);		
	}

	/// <summary>
	/// The block is trimmed against each appointment found in the original range, one after
	/// another. A drop of 9:00 to 11:00 over 10:00 to 10:30 becomes 9:00 to 10:00; a drop of 10:15
	/// to 11:00 over the same appointment becomes 10:30 to 11:00. The method returns false when the
	/// span shrinks to zero or below.
	/// </summary>
	protected virtual bool PerformAppointmentCollisionAvoidance(ref DateTime beginDateTime, ref DateTime endDateTime)
	{
		// Get the appointments within the projected drag-drop operation.
		ArrayList appointments = appointmentView.GetAppointmentsInRange(beginDateTime, endDateTime);
		
		foreach(CalendarAppointment pass in appointments)
		{
			if(beginDateTime < pass.GetStartDateTime())
			{
				if(endDateTime > pass.GetStartDateTime())
					endDateTime = pass.GetStartDateTime();
			}
			else if(beginDateTime >= pass.GetStartDateTime() && beginDateTime < pass.GetEndDateTime())
			{
				beginDateTime = pass.GetEndDateTime();
			}

			if(endDateTime <= pass.GetEndDateTime() && endDateTime > pass.GetStartDateTime())
			{
				endDateTime = pass.GetStartDateTime();
			}
		}

		// Check if after collision avoidance we still have a viable appointment.
		return ((endDateTime - beginDateTime).TotalMinutes > 0) ? true : false;
	}


	protected override void Document_AppointmentInfoChanged(object sender, ResultAreaForm2 e)
	{
		base.Document_AppointmentInfoChanged (sender, e);

		CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();
		// The navigator re-reads the appointments, and if its selection no longer holds, the next
		// project is chosen and shown.
		selectionModel.UpdateSelectionState((IAppointmentBinding)appointmentView);

		if(selectionModel.GetSelectedCommitment() == null)
		{
			selectionModel.SelectNextProject();
			SelectedProjectCommitmentChanged();
		}
	}

	/// <summary>
	/// Only the button caption changes. True gives one formatted text and false another.
	/// </summary>
	protected void SetAppearanceEnabled(bool isEnabled)
	{
		if(isEnabled)
			showBadgeToolState.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\r\n\0\u0005\u001E(5*\u00175>?\u0018/..54\t.5*\u000E?\"."), StringDecoder.DecodeString("\t.5*z|\u001E(5*"));
		else
			showBadgeToolState.Text = TextFormatter.Format("", StringDecoder.DecodeString("\u0008?)/7?z|\u001E(5*"));
	}

		#region UI Action Handlers
	[CommandId(30000L)]
	protected virtual void ActionsNewProjectBlockUIH(CommandEventArgs action)
	{
		// Each UI handler acts only for a control that no other handler has already claimed, and
		// marks the action handled.
		if(action.ValueControl != null && action.Handled == false)
		{	
			action.Handled = true;
			action.ValueControl.Enabled = (currentCommitment != null) && currentCommitment.HasUnscheduledTime;
		}
	}

		
	[CommandId(30001L)]
	protected virtual void ActionsIncreaseBlockSizeUIH(CommandEventArgs action)
	{
		if(action.ValueControl != null && action.Handled == false)
		{	
			action.Handled = true;
			// Enabled while a larger item exists. With the 12 designer items, index 11 disables
			// it.
			action.ValueControl.Enabled = (intervalSizePicker.GetSelectedIndex() + 1) < intervalSizePicker.Items.Count;
		}
	}


	[CommandId(30002L)]
	protected virtual void ActionsDecreaseBlockSizeUIH(CommandEventArgs action)
	{
		if(action.ValueControl != null && action.Handled == false)
		{	
			action.Handled = true;
			// Enabled only when the selected index is 1 or more.
			action.ValueControl.Enabled = (intervalSizePicker.GetSelectedIndex() - 1) >= 0;
		}
	}
	#endregion
	
	#region Properties
	/// <summary>
	/// Returns the selected interval value as an int, or 90 when nothing is picked.
	/// </summary>
	public int GetRecordTypeCode()
	{
		if(intervalSizePicker.HasSelectedItem())
			return (int)intervalSizePicker.GetSelectedValue();

		// We only get here if nothing has been selected in our interval size.
		return 90;
	}

	public override bool CanMoveToNextItem
	{
		get
		{
			CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();
			return selectionModel.CanSelectNextProject();
		}
	}

	public override bool CanMoveToPreviousItem
	{
		get
		{
			CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();
			return selectionModel.CanSelectPreviousProject();
		}
	}
	
	protected override string ToolbarItemName
	{
		get
		{
			return "Badge ...";
		}
	}
	#endregion
}
