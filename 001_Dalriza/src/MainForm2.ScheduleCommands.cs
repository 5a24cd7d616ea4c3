using System;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>The main window's commands of the week schedule (its day count, today, printing a range) and of the reminders window.</summary>
public partial class MainForm2
{
	[Execute((long)Commands.View1Day)]
	[Execute((long)Commands.View3Days)]
	[Execute((long)Commands.View5Days)]
	[Execute((long)Commands.View7Days)]
	[Execute((long)Commands.View10Days)]
	[Execute((long)Commands.View20Days)]
	protected void ViewDayCount(CommandArgs args)
	{
		WeekScheduleView view = DisplayViewContainer((int)DocumentViewContainerId.WeekSchedule) as WeekScheduleView;
		if (view != null)
			view.SetDayCount(GetDayCount((Commands)args.Id));
	}

	/// <summary>The number of days a day-count view command shows.</summary>
	public static int GetDayCount(Commands id)
	{
		switch (id)
		{
			case Commands.View1Day: return 1;
			case Commands.View3Days: return 3;
			case Commands.View5Days: return 5;
			case Commands.View7Days: return 7;
			case Commands.View10Days: return 10;
			case Commands.View20Days: return 20;
		}
		throw new ArgumentOutOfRangeException("id");
	}

	[Execute((long)Commands.ViewGoToToday)]
	protected void ViewGoToToday(CommandArgs args)
	{
		WeekScheduleView view = DisplayViewContainer((int)DocumentViewContainerId.WeekSchedule) as WeekScheduleView;
		if (view != null)
			view.ShowWeek(DateTime.Today);
	}

	[Execute((long)Commands.FileNewAppointment)]
	[Execute((long)Commands.FileNewCalendarEvent)]
	protected void FileNewAppointment(CommandArgs args)
	{
		WeekScheduleView view = DisplayViewContainer((int)DocumentViewContainerId.WeekSchedule) as WeekScheduleView;
		if (view != null)
			view.NewAppointment(args.Id == (long)Commands.FileNewCalendarEvent);
	}

	[Execute((long)Commands.AppointmentShowTimeAsFree)]
	[Execute((long)Commands.AppointmentShowTimeAsBusy)]
	[Execute((long)Commands.AppointmentShowTimeAsTentative)]
	[Execute((long)Commands.AppointmentShowTimeAsOutOfOffice)]
	protected void AppointmentShowTimeAs(CommandArgs args)
	{
		WeekScheduleView view = DisplayViewContainer((int)DocumentViewContainerId.WeekSchedule) as WeekScheduleView;
		if (view != null)
			view.SetShowTimeAs(GetShowTimeAs((Commands)args.Id));
	}

	/// <summary>The state a show-as command sets (the commands stand in the order of ShowTimeAs).</summary>
	public static Dalriza.Achieve.DWP.ShowTimeAs GetShowTimeAs(Commands id)
	{
		return (Dalriza.Achieve.DWP.ShowTimeAs)(id - Commands.AppointmentShowTimeAsFree);
	}

	/// <summary>
	/// With the week schedule the active window, the print commands ask for the date range of its
	/// calendar and the hours to print (the range report form); false when another window is active.
	/// </summary>
	private bool PrintScheduleRange()
	{
		WeekScheduleView view = ActiveMdiChild as WeekScheduleView;
		if (view == null)
			return false;
		using (RangeReportForm report = new RangeReportForm())
		{
			report.LoadSchedule(view.GetCalendar(), null);
			// The hours offered: from the option's calendar start time to the last half hour of the day.
			report.SetStartTime(GetModel().CalendarStartTime);
			report.SetEndTime(DateTime.Today.AddHours(23.5));
			report.ShowDialog(this);
		}
		return true;
	}

	[Execute((long)Commands.ViewRemindersForm)]
	protected void ViewRemindersForm(CommandArgs args)
	{
		if (GetModel() != null)
			GetModel().GetReminderManager().ShowAllReminders();
	}
}
