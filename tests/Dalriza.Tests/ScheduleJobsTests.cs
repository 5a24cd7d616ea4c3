using System;
using System.Collections;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // The week schedule and its appointments, the calendar's range report, the time charts and
    // the reminders, run from the main window over the data file.
    public class ScheduleJobsTests
    {
        static readonly DateTime Monday = new DateTime(2026, 1, 5);

        static void Run(MainForm2 form, Commands command)
        {
            Assert.True(form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null));
        }

        static WeekScheduleView OpenSchedule(MainForm2 form)
        {
            Run(form, Commands.ViewGotoWeeklySchedule);
            return (WeekScheduleView) form.FindViewContainer((int) DocumentViewContainerId.WeekSchedule);
        }

        static Appointment NewAppointment(PlannerDatabase db, DateTime start, int hours)
        {
            Appointment appointment = new Appointment(db);
            appointment.Subject = "Review";
            appointment.StartDateTime = start;
            appointment.EndDateTime = start.AddHours(hours);
            return appointment;
        }

        static Appointment NewWeekly(PlannerDatabase db, DateTime start)
        {
            Appointment appointment = NewAppointment(db, start, 1);
            RecurringAppointment series = new RecurringAppointment(db);
            series.ApplyPattern(new RecurrenceRule(start));
            appointment.RecurrenceRecord = series;
            appointment.IsRecurring = true;
            return appointment;
        }

        [Fact]
        public void AWeeklyAppointmentShowsEachWeekButNotOnADeletedOccurrence()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                Appointment appointment = NewWeekly(context.GetDatabase(), Monday.AddHours(9));
                appointment.DeleteAppointmentOccurrence(Monday.AddDays(7), false);
                view.ShowWeek(Monday);

                ArrayList shown = view.GetSchedule().GetAppointmentsInRange(Monday, Monday.AddDays(20));
                Assert.Equal(2, shown.Count);
                Assert.Equal(Monday.AddHours(9), ((CalendarAppointment) shown[0]).GetStartDateTime());
                Assert.Equal(Monday.AddDays(14).AddHours(9), ((CalendarAppointment) shown[1]).GetStartDateTime());
                form.Close(true);
            }
        }

        [Fact]
        public void AnAppointmentSavedFromItsFormIsInTheCalendar()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                Run(form, Commands.FileNewAppointment);
                AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                ((Control) Field(FindPanel(edit), "subjectTextBox")).Text = "Dentist";
                Assert.True(edit.SaveRecord());
                edit.Close();

                DateTime start = view.GetWeekStart();
                ArrayList shown = view.GetSchedule().GetAppointmentsInRange(start, start.AddDays(6));
                Assert.Equal("Dentist", ((TimeChartAppointment) Assert.Single(shown)).GetAppointment().Subject);
                form.Close(true);
            }
        }

        // A new appointment whose form closes unsaved leaves nothing in the week or the file.
        [Fact]
        public void ANewAppointmentClosedUnsavedIsDroppedASavedOneIsKept()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                foreach (bool save in new[] { false, true })
                {
                    Run(form, Commands.FileNewAppointment);
                    AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                    ((Control) Field(FindPanel(edit), "subjectTextBox")).Text = "Dentist";
                    if (save)
                        Assert.True(edit.SaveRecord());
                    edit.Close();
                    Assert.Equal(save ? 1 : 0, context.GetDatabase().TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null).Count);
                    Assert.Equal(save ? 1 : 0, Field<ArrayList>(TimeBarOf(view.GetCalendar()), "appointments").Count);
                }
                form.Close(true);
            }
        }

        [Fact]
        public void AnAppointmentMadeWhileAProjectIsShownBelongsToIt()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Project3 project = new Project3(context.GetDatabase());
                form.ShowWeekScheduleItem(project);
                Run(form, Commands.FileNewAppointment);
                AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                Assert.True(edit.SaveRecord());
                edit.Close();

                Appointment made = (Appointment) Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null));
                Assert.Equal((object) project.ProjectId, made.ProjectId);
                form.Close(true);
            }
        }

        // An appointment made in a task's block is the task's (and its project's), shows
        // the task on its form and keeps it in the data file.
        [Fact]
        public void AnAppointmentMadeWhileATaskIsShownBelongsToItAndItsProject()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "taskblock-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Project3 project = new Project3(context.GetDatabase());
                TaskRecord task = new TaskRecord(context.GetDatabase());
                task.Name = "Draft plan";
                task.ProjectId = project.ProjectId;
                form.ShowWeekScheduleTask(task);
                Run(form, Commands.FileNewAppointment);
                AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                Assert.Equal("Draft plan", ((Control) Field(FindPanel(edit), "projectTextBox")).Text);
                Assert.True(edit.SaveRecord());
                edit.Close();

                Appointment made = (Appointment) Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null));
                Assert.Equal((object) project.ProjectId, made.ProjectId);
                context.GetDatabase().SaveAs(path);
                form.Close(true);
            }
            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            System.IO.File.Delete(path);
            Appointment read = (Appointment) Assert.Single(reopened.TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null));
            Assert.Equal("Draft plan", read.AssociatedTask.Name);
        }

        [Fact]
        public void AnEventDoubleClickedInTheCalendarOpensInItsForm()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                Appointment appointment = NewAppointment(context.GetDatabase(), Monday, 24);
                appointment.IsAllDayEvent = true;
                ICalendarEvent shown = (ICalendarEvent) Assert.Single(view.GetSchedule().GetEventsInRange(Monday, Monday));
                view.GetCalendar().ItemDoubleClicked(new ControllerItem(new CalendarEventUI(shown), CalendarEventUI.HitTestResult.Text), System.Drawing.Point.Empty, false);

                AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                Assert.Equal(appointment.AppointmentId, edit.RecordId);
                edit.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void AShowAsCommandSetsTheSelectedAppointmentsState()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                Appointment appointment = NewAppointment(context.GetDatabase(), Monday.AddHours(9), 1);
                view.GetSchedule().SelectAppointment((CalendarAppointment) view.GetSchedule().GetAppointmentsInRange(Monday, Monday)[0], false);
                Run(form, Commands.AppointmentShowTimeAsOutOfOffice);
                Assert.Equal(Dalriza.Achieve.DWP.ShowTimeAs.OutOfOffice, appointment.ShowTimeAs);
                form.Close(true);
            }
        }

        [Fact]
        public void AnOccurrenceSavedFromTheFormLeavesItsSeriesOnThatDayOnly()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                Appointment series = NewWeekly(context.GetDatabase(), Monday.AddHours(9));
                ScheduleView schedule = view.GetSchedule();
                TimeChartAppointment second = (TimeChartAppointment) schedule.GetAppointmentsInRange(Monday.AddDays(7), Monday.AddDays(7))[0];
                AppointmentForm2 edit = schedule.OpenAppointmentForm(second.GetAppointmentId(), series, second.GetStartDateTime(), second.GetEndDateTime(), false, false);
                ((Control) Field(FindPanel(edit), "subjectTextBox")).Text = "Moved";
                Assert.True(edit.SaveRecord());
                edit.Close();
                schedule.UpdateData();

                ArrayList subjects = new ArrayList();
                foreach (TimeChartAppointment shown in schedule.GetAppointmentsInRange(Monday, Monday.AddDays(20)))
                    subjects.Add(shown.GetStartDateTime().Day + " " + shown.GetAppointment().Subject);
                Assert.Equal(new ArrayList { "5 Review", "12 Moved", "19 Review" }, subjects);
                form.Close(true);
            }
        }

        [Fact]
        public void ASeriesAndItsDeletedDayAreKeptInTheDataFile()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "schedule-" + Guid.NewGuid().ToString("N") + ".xml");
            PlannerDatabase db = new PlannerDatabase();
            db.New();
            Appointment appointment = NewWeekly(db, Monday.AddHours(9));
            appointment.DeleteAppointmentOccurrence(Monday.AddDays(7), false);
            db.SaveAs(path);

            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            System.IO.File.Delete(path);
            Appointment read = (Appointment) reopened.TableOf(DataSetBase.RecordType.AppointmentsTable)[appointment.AppointmentId];
            Assert.Equal(Monday.AddHours(10), read.EndDateTime);
            Assert.True(read.RecurrenceRecord.HasExceptionOn(Monday.AddDays(7)));
            Assert.False(read.RecurrenceRecord.HasExceptionOn(Monday.AddDays(14)));
        }

        [Fact]
        public void PrintingTheScheduleAsksForTheRangeOfItsCalendar()
        {
            using (MainForm2 form = Show(new ViewContext()))
            {
                OpenSchedule(form).Activate();
                Run(form, Commands.View3Days);
                int offered = 0;
                DateTime start = DateTime.MinValue, end = DateTime.MinValue;
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    RangeReportForm report = OpenForm<RangeReportForm>();
                    if (report == null)
                        return;
                    timer.Stop();
                    offered = report.GetDayCount();
                    start = report.GetStartTime();
                    end = report.GetEndTime();
                    report.Close();
                };
                timer.Start();
                Run(form, Commands.FilePrint);
                timer.Dispose();
                Assert.Equal(3, offered);
                // The hours offered run from the calendar's start time (08:00) on,
                // past an appointment at 10:00, without the user picking them.
                Assert.Equal(8, start.Hour);
                Assert.True(end.Hour > 10);
                form.Close(true);
            }
        }

        // The week is drawn over the page's margin area
        // (letter page, inch margins), not at the size of its window, and a preview leaves the
        // calendar its scroll bars and its size.
        [Fact]
        public void APreviewOfTheWeekFillsThePagesMarginAreaAndLeavesTheScheduleItsScrollBarsAndSize()
        {
            using (MainForm2 form = Show(new ViewContext()))
            {
                WeekScheduleView view = OpenSchedule(form);
                view.Activate();
                System.Drawing.Size size = view.GetCalendar().Size;
                System.Drawing.Color corner = System.Drawing.Color.Empty;
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    PrintPreviewDialog preview = OpenForm<PrintPreviewDialog>();
                    RangeReportForm report = OpenForm<RangeReportForm>();
                    if (preview != null)
                    {
                        corner = ((System.Drawing.Bitmap) ((PictureBox) Find<FlowLayoutPanel>(preview).Controls[0]).Image).GetPixel(749, 999);
                        preview.Close();
                    }
                    else if (report != null && !corner.IsEmpty)
                    {
                        timer.Stop();
                        report.Close();
                    }
                    else if (report != null)
                        report.BeginInvoke((MethodInvoker) Field<Button>(report, "btnPreview").PerformClick);
                };
                timer.Start();
                Run(form, Commands.FilePrintPreview);
                timer.Dispose();
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), corner.ToArgb());
                Assert.True(Field<Control>(view.GetCalendar(), "scrollbar_vert").Visible);
                Assert.Equal(size, view.GetCalendar().Size);
                form.Close(true);
            }
        }

        static ScheduleItem NewArea(PlannerDatabase db, TimeChartEntry chart, DayOfWeek day, int hour, int hours)
        {
            ScheduleItem area = new ScheduleItem(db);
            area.TimeChartId = chart.TimeChartId;
            area.Weekday = day;
            area.StartTime = new DateTime(2000, 1, 1, hour, 0, 0);
            area.Duration = TimeSpan.FromHours(hours);
            return area;
        }

        // The form of a new time chart with areas Monday 9-12 (of the result area given) and Wednesday
        // 14-16, opened from the time charts window.
        static RecordTabbedForm OpenChartWithTwoAreas(MainForm2 form, ViewContext context, Guid mondaysResultArea = default(Guid))
        {
            Run(form, Commands.ViewGotoTimeCharts);
            ToolbarContainerForm charts = (ToolbarContainerForm) form.FindViewContainer((int) DocumentViewContainerId.TimeCharts);
            PlannerDatabase db = context.GetDatabase();
            TimeChartEntry chart = new TimeChartEntry(db);
            NewArea(db, chart, DayOfWeek.Monday, 9, 3).ResultAreaId = mondaysResultArea;
            NewArea(db, chart, DayOfWeek.Wednesday, 14, 2);
            return (RecordTabbedForm) ((ScheduleFormView) Field(charts, "m_detail_page")).OpenRecordForm(chart, false);
        }

        // The label colour chosen on result area form 40 (Label Edit..., OK) is kept, its area
        // pointed at no label (the result areas table's label column had lost its name) and each Save made
        // one more; a time chart area of the result area is filled with it.
        [Fact]
        public void AResultAreasLabelColourIsKeptAndFillsItsTimeChartAreas()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                ResultArea area = new ResultArea(context.GetDatabase());
                Run(form, Commands.ViewGotoResultAreas);
                WishViewHost window = (WishViewHost) form.FindViewContainer((int) DocumentViewContainerId.ResultAreas);
                for (int save = 0; save < 2; save++)
                {
                    RecordInformationForm areaForm = window.GetGridView().OpenRecordForm(area, false);
                    RiskDetailControl general = Find<RiskDetailControl>(areaForm);
                    using (Timer ok = new Timer { Interval = 50 })
                    {
                        ok.Tick += delegate
                        {
                            HatchColorDialog dialog = OpenForm<HatchColorDialog>();
                            if (dialog == null || !dialog.Visible)
                                return;
                            ok.Stop();
                            dialog.ApplyColor(save == 0 ? System.Drawing.Color.YellowGreen : System.Drawing.Color.Tomato);
                            dialog.DialogResult = save == 0 ? DialogResult.OK : DialogResult.Cancel;
                        };
                        ok.Start();
                        Field<Button>(general, "editLabelButton").PerformClick();
                    }
                    Assert.Equal(System.Drawing.Color.YellowGreen, Field<HatchPreviewControl>(general, "labelSample").GetForeColor());
                    Assert.True(areaForm.SaveRecord());
                    areaForm.Close();
                }
                Assert.Equal(1, context.GetDatabase().TableOf(DataSetBase.RecordType.LabelDataTable).Count);
                RecordTabbedForm chartForm = OpenChartWithTwoAreas(form, context, area.ResultAreaId);
                TimeChartAreaView areas = (TimeChartAreaView) Field(Field(chartForm, "tabSearch"), "selectedChartAreas");
                DateTime week = WeekScheduleView.StartOfWeek(DateTime.Today);
                CalendarAppointment monday = (CalendarAppointment) areas.GetTimeChartAreasInRange(week, week.AddDays(6))[0];
                Assert.Equal(System.Drawing.Color.YellowGreen, ((System.Drawing.SolidBrush) areas.GetTimeChartAreaBrush(monday)).Color);
                chartForm.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void ATimeChartsAreasSumToTheHoursSet()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                RecordTabbedForm chartForm = OpenChartWithTwoAreas(form, context);
                TimeChartAreaView areas = (TimeChartAreaView) Field(Field(chartForm, "tabSearch"), "selectedChartAreas");
                TimeSpan total = TimeSpan.Zero;
                foreach (CalendarAppointment area in areas.GetTimeChartAreasInRange(Monday, Monday.AddDays(6)))
                    total += area.GetEndDateTime() - area.GetStartDateTime();
                Assert.Equal(TimeSpan.FromHours(5), total);
                chartForm.Close();
                form.Close(true);
            }
        }

        static Appointment WithReminder(PlannerDatabase db, DateTime start)
        {
            Appointment appointment = NewAppointment(db, start, 1);
            appointment.HasReminder = true;
            appointment.ReminderTime = 15;
            return appointment;
        }

        [Fact]
        public void AnAppointmentsReminderFallsDueAtItsTime()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Appointment appointment = WithReminder(context.GetDatabase(), DateTime.Now.AddHours(2));
                ReminderScheduler scheduler = (ReminderScheduler) Field(context.GetReminderManager(), "_reminderManager");
                DateTime due = appointment.StartDateTime.AddMinutes(-15);

                scheduler.CheckDue(due.AddMinutes(-1));
                Assert.Null(context.ShowScheduler(false));
                scheduler.CheckDue(due);
                ReminderManager.AppointmentReminder shown = (ReminderManager.AppointmentReminder) Assert.Single(context.ShowScheduler(false).GetReminders());
                Assert.Equal(appointment.AppointmentId, shown.Appointment.AppointmentId);
                context.ShowScheduler(false).Close();
                form.Close(true);
            }
        }

        [Fact]
        public void TheRemindersCommandListsOnlyTheRemindersThatHaveFallenDue()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Appointment past = WithReminder(context.GetDatabase(), DateTime.Now.AddMinutes(5));
                WithReminder(context.GetDatabase(), DateTime.Now.AddDays(1));
                Run(form, Commands.ViewRemindersForm);

                ReminderManager.AppointmentReminder shown = (ReminderManager.AppointmentReminder) Assert.Single(context.ShowScheduler(false).GetReminders());
                Assert.Equal(past.AppointmentId, shown.Appointment.AppointmentId);
                context.ShowScheduler(false).Close();
                form.Close(true);
            }
        }

        static Control TimeBarOf(CalendarControl calendar)
        {
            return (Control) typeof(CalendarControl).GetField("timeBar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(calendar);
        }

        // A mouse or key event as the time bar gets it from the user.
        static void Send(Control control, string handler, EventArgs e)
        {
            control.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void EnterOnATimedAppointmentOpensItInItsForm()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                view.ShowWeek(Monday);
                Appointment appointment = NewAppointment(context.GetDatabase(), Monday.AddDays(1).AddHours(9), 1);
                ScheduleView schedule = view.GetSchedule();
                schedule.SelectAppointment((CalendarAppointment) schedule.GetAppointmentsInRange(Monday.AddDays(1), Monday.AddDays(1))[0], false);
                Send(TimeBarOf(view.GetCalendar()), "OnKeyDown", new KeyEventArgs(Keys.Enter));

                AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                Assert.Equal(appointment.AppointmentId, edit.RecordId);
                edit.Close();
                Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null));
                form.Close(true);
            }
        }

        [Fact]
        public void ANewEventEndsOnTheDayItStarts()
        {
            using (MainForm2 form = Show(new ViewContext()))
            {
                WeekScheduleView view = OpenSchedule(form);
                Appointment made = view.NewAppointment(true);
                OpenForm<AppointmentForm2>().Close();
                Assert.Equal(made.StartDateTime.Date, made.EndDateTime.Date);
                form.Close(true);
            }
        }

        // Two appointments that overlap share their day's column, and a double-click
        // on each one's half opens that one.
        [Fact]
        public void OverlappingAppointmentsShareTheirColumnAndEachOpensByADoubleClick()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                Appointment early = NewAppointment(context.GetDatabase(), Monday.AddHours(13), 2);
                Appointment late = NewAppointment(context.GetDatabase(), Monday.AddHours(13.5), 2);
                view.ShowWeek(Monday);
                view.GetCalendar().SetTimeBarDate(Monday.AddHours(13));
                Control bar = TimeBarOf(view.GetCalendar());
                int row = (int) bar.GetType().GetMethod("RowHeight", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(bar, null);
                int y = (int) ((14 - (int) Field(bar, "firstHour")) * row);
                int label = (int) Field(bar, "labelWidth");
                int column = (bar.Width - label) / 7;
                foreach (Appointment appointment in new[] { early, late })
                {
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 2, label + column * (appointment == early ? 1 : 3) / 4, y, 0);
                    Send(bar, "OnMouseDown", click);
                    Send(bar, "OnMouseDoubleClick", click);
                    AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                    Assert.Equal(appointment.AppointmentId, edit.RecordId);
                    edit.Close();
                }
                form.Close(true);
            }
        }

        // With the pointer resting on the right part of an all-day event, its tip
        // shows off the pointer, so the calendar is not left for the tip and the tip not shown again.
        [Fact]
        public void TheTipOfAnEventShowsOnceWhileThePointerRestsOnIt()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                view.Activate();
                Run(form, Commands.WindowToggleMaximize);
                view.ShowWeek(Monday);
                NewAppointment(context.GetDatabase(), Monday, 0).IsAllDayEvent = true;
                CalendarControl calendar = view.GetCalendar();
                calendar.Refresh();
                System.Drawing.Rectangle shown = calendar.GetCalendarEventRect((ICalendarEvent) Assert.Single(view.GetSchedule().GetEventsInRange(Monday, Monday)), false);
                int leaves = 0;
                // Leaving the calendar (for the tip) moves the pointer away, or the tip would be shown and hidden on end.
                calendar.MouseLeave += delegate { leaves++; Cursor.Position = System.Drawing.Point.Empty; };
                // Forms that other tests left open may lie over the calendar: they are hidden first. The main
                // window goes to the screen's top left, as its cascaded place may push the tip under the pointer, and on top.
                foreach (Form other in new System.Collections.ArrayList(Application.OpenForms))
                    if (other != form && !other.IsMdiChild)
                        other.Hide();
                form.Location = System.Drawing.Point.Empty;
                form.TopMost = true;
                // The X server takes the move in its own time (slower in a full run): the pointer is placed once it has.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // Only the pointer's leaving once placed counts (a pointer an earlier test left may cross the calendar as the window moves).
                leaves = 0;
                Cursor.Position = calendar.PointToScreen(new System.Drawing.Point(shown.Left + shown.Width * 3 / 4, shown.Top + shown.Height / 2));
                for (int i = 0; i < 50; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(Field<Control>(calendar, "dataTip").Visible);
                Assert.Equal(0, leaves);
                form.Close(true);
            }
        }

        [Fact]
        public void TheScheduleStartsAtTheOptionsHourAndItsHeaderFollowsTheScrolledWeek()
        {
            ViewContext context = new ViewContext();
            context.CalendarStartTime = DateTime.Today.AddHours(10);
            using (MainForm2 form = Show(context))
            {
                WeekScheduleView view = OpenSchedule(form);
                view.ShowWeek(Monday);
                Assert.Equal(10, (int) Field(TimeBarOf(view.GetCalendar()), "firstHour"));
                view.GetCalendar().ScrollByEvent(ScrollEventType.LargeIncrement);
                Assert.Equal(Monday.AddDays(7), view.GetWeekStart());
                Assert.StartsWith(Monday.AddDays(7).ToShortDateString(), ((Label) Field(view, "header")).Text);
                form.Close(true);
            }
        }

        [Fact]
        public void ATimeChartsFormShowsItsAreasOnThisWeek()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                RecordTabbedForm chartForm = OpenChartWithTwoAreas(form, context);
                CalendarView calendar = (CalendarView) Field(Field(chartForm, "tabSearch"), "timeDisplayController");
                Assert.Equal(WeekScheduleView.StartOfWeek(DateTime.Today), calendar.GetFirstDate());
                Assert.Equal(2, ((ArrayList) Field(TimeBarOf(calendar), "areas")).Count);
                chartForm.Close();
                form.Close(true);
            }
        }

        // Form 170's Result Area drop-down closes on a choice and keeps it, and the
        // calendar is redrawn at once with the area's new colour; an area without a result area
        // shows the button's first text, not the area chosen before.
        [Fact]
        public void TheResultAreaDropDownOfATimeChartClosesOnAChoiceAndAnAreaWithoutOneShowsTheButtonsFirstText()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                new ResultArea(context.GetDatabase()).Name = "Health";
                new ResultArea(context.GetDatabase()).Name = "Work";
                RecordTabbedForm chartForm = OpenChartWithTwoAreas(form, context);
                object page = Field(chartForm, "tabSearch");
                Button button = (Button) Field(page, "chartAreaButton");
                TreeView tree = (TreeView) Field(page, "areaTree");
                TimeChartAreaView areas = (TimeChartAreaView) Field(page, "selectedChartAreas");
                DateTime week = WeekScheduleView.StartOfWeek(DateTime.Today);
                ArrayList both = areas.GetTimeChartAreasInRange(week, week.AddDays(6));
                string first = button.Text;
                areas.SelectAppointment((CalendarAppointment) both[0], false);
                button.PerformClick();
                Application.DoEvents();
                Assert.True(tree.Visible);
                bool redrawn = false;
                ((Control) Field(page, "timeDisplayController")).Invalidated += delegate { redrawn = true; };
                tree.SelectedNode = tree.Nodes[1];
                Assert.True(redrawn);
                Application.DoEvents();
                Assert.False(tree.Visible);
                Assert.Equal("Work", button.Text);

                areas.SelectAppointment((CalendarAppointment) both[1], false);
                Assert.Equal(first, button.Text);
                chartForm.Close();
                form.Close(true);
            }
        }

        // The first drop-down of Result Area, closed without a choice, gives the area shown
        // (one without a result area) none, not the result area of the area shown before.
        [Fact]
        public void TheFirstResultAreaDropDownClosedWithoutAChoiceChangesNoArea()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                ResultArea career = new ResultArea(context.GetDatabase());
                career.Name = "Career";
                RecordTabbedForm chartForm = OpenChartWithTwoAreas(form, context, (Guid) career.RecordId);
                object page = Field(chartForm, "tabSearch");
                Button button = (Button) Field(page, "chartAreaButton");
                TimeChartAreaView areas = (TimeChartAreaView) Field(page, "selectedChartAreas");
                DateTime week = WeekScheduleView.StartOfWeek(DateTime.Today);
                ArrayList both = areas.GetTimeChartAreasInRange(week, week.AddDays(6));
                string first = button.Text;
                areas.SelectAppointment((CalendarAppointment) both[0], false);
                Assert.Equal("Career", button.Text);
                areas.SelectAppointment((CalendarAppointment) both[1], false);
                button.PerformClick();
                Application.DoEvents();
                button.PerformClick();
                Application.DoEvents();

                Assert.Equal(first, button.Text);
                Assert.Equal(Guid.Empty, ((ScheduleAppointment) both[1]).GetItem().ResultAreaId);
                chartForm.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void TheWeeklyWizardMakesATimeChartThatGetsAnAreaWhereDoubleClicked()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsWeeklyPlanningWizard);
                TimesheetForm wizard = OpenForm<TimesheetForm>();
                Send((Button) Field(Field(wizard, "dmg"), "m_NewButton"), "OnClick", EventArgs.Empty);
                RecordTabbedForm chartForm = OpenForm<RecordTabbedForm>();
                TimeChartForm page = (TimeChartForm) Field(chartForm, "tabSearch");
                Control bar = TimeBarOf((CalendarControl) Field(page, "timeDisplayController"));
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 2, 60, 5, 0);
                Send(bar, "OnMouseDown", click);
                Send(bar, "OnMouseDoubleClick", click);

                Assert.NotNull(OpenForm<ChartAreaForm>());
                DateTime week = WeekScheduleView.StartOfWeek(DateTime.Today);
                Assert.Single(((TimeChartAreaView) Field(page, "selectedChartAreas")).GetTimeChartAreasInRange(week, week.AddDays(6)));
                OpenForm<ChartAreaForm>().Close();
                Assert.True(chartForm.SaveRecord());
                chartForm.Close();

                // The wizard's time chart pickers list the chart saved.
                TimeChartEntry made = (TimeChartEntry) Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.TimeChartsTable).Select(null));
                ChartSelectorCombo picker = (ChartSelectorCombo) Field(Field(wizard, "dmh"), "timeChartPicker");
                Assert.Equal(made.RecordId, picker.Items[picker.Items.Count - 1].DataValue);
                wizard.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void ADueReminderIsDismissedAndASnoozedOneFallsDueAgain()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Appointment dismissed = WithReminder(context.GetDatabase(), DateTime.Now.AddMinutes(5));
                Appointment snoozed = WithReminder(context.GetDatabase(), DateTime.Now.AddMinutes(10));
                Run(form, Commands.ViewRemindersForm);
                ReminderWindow window = context.ShowScheduler(false);
                ListBox list = Find<ListBox>(window);

                list.SelectedIndex = 0;
                ((Button) Field(window, "dismissButton")).PerformClick();
                Assert.False(dismissed.HasReminder);
                list.SelectedIndex = 0;
                ((Button) Field(window, "snoozeButton")).PerformClick();
                Assert.Empty(window.GetReminders());

                ((ReminderScheduler) Field(context.GetReminderManager(), "_reminderManager")).CheckDue(DateTime.Now.AddMinutes(6));
                ReminderManager.AppointmentReminder back = (ReminderManager.AppointmentReminder) Assert.Single(window.GetReminders());
                Assert.Equal(snoozed.AppointmentId, back.Appointment.AppointmentId);
                window.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void AReminderDueWhenAnotherAppointmentIsSavedStillFallsDueAndADismissedOneStaysDismissed()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                ReminderScheduler scheduler = (ReminderScheduler) Field(context.GetReminderManager(), "_reminderManager");
                Appointment due = WithReminder(context.GetDatabase(), DateTime.Now.AddMinutes(15).AddSeconds(1));
                System.Threading.Thread.Sleep(1500);
                WithReminder(context.GetDatabase(), DateTime.Now.AddDays(1));
                scheduler.CheckDue(DateTime.Now);
                ReminderWindow window = context.ShowScheduler(false);
                Assert.Equal(due.AppointmentId, ((ReminderManager.AppointmentReminder) Assert.Single(window.GetReminders())).Appointment.AppointmentId);

                Find<ListBox>(window).SelectedIndex = 0;
                ((Button) Field(window, "dismissButton")).PerformClick();
                WithReminder(context.GetDatabase(), DateTime.Now.AddDays(2));
                scheduler.CheckDue(DateTime.Now);
                Assert.Empty(window.GetReminders());
                window.Close();
                form.Close(true);
            }
        }

        // A reminder left in the list shows once however often other appointments are saved, and once snoozed it does not pop up over a new data file.
        [Fact]
        public void AListedReminderShowsOnceAfterOthersAreSavedAndSnoozedDoesNotPopUpAfterNew()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                ReminderScheduler scheduler = (ReminderScheduler) Field(context.GetReminderManager(), "_reminderManager");
                WithReminder(context.GetDatabase(), DateTime.Now.AddMinutes(5));
                Run(form, Commands.ViewRemindersForm);
                WithReminder(context.GetDatabase(), DateTime.Now.AddDays(1));
                WithReminder(context.GetDatabase(), DateTime.Now.AddDays(2));
                Run(form, Commands.ViewRemindersForm);
                ReminderWindow window = context.ShowScheduler(false);
                Assert.Single(window.GetReminders());

                Find<ListBox>(window).SelectedIndex = 0;
                ((Button) Field(window, "snoozeButton")).PerformClick();
                window.Close();
                Answer(DialogResult.No, () => Run(form, Commands.FileNew));
                scheduler.CheckDue(DateTime.Now.AddMinutes(6));
                Assert.Null(context.ShowScheduler(false));
                form.Close(true);
            }
        }

        [Fact]
        public void AMetricsReminderSetWhileTheProgramRunsFallsDue()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                MetricTask metric = new MetricTask(context.GetDatabase());
                metric.ReminderTime = DateTime.Now.AddHours(1);
                metric.HasReminder = true;

                ((ReminderScheduler) Field(context.GetReminderManager(), "_reminderManager")).CheckDue(DateTime.Now.AddHours(2));
                ReminderManager.Reminder shown = (ReminderManager.Reminder) Assert.Single(context.ShowScheduler(false).GetReminders());
                Assert.Equal(metric.RecordId, shown.Task.RecordId);
                context.ShowScheduler(false).Close();
                form.Close(true);
            }
        }

        [Fact]
        public void ATypedStartTimeAndTheEndShownAfterItAreTheTimesSaved()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                OpenSchedule(form);
                Run(form, Commands.FileNewAppointment);
                AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                AppointmentDetailsPanel panel = FindPanel(edit);
                ((Control) Field(panel, "startTimePicker")).Text = new DateTime(1, 1, 1, 15, 45, 0).ToShortTimeString();
                string shown = ((Control) Field(panel, "startTimePicker")).Text + "-" + ((Control) Field(panel, "endTimePicker")).Text;
                Assert.True(edit.SaveRecord());
                edit.Close();

                Appointment made = (Appointment) Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null));
                Assert.Equal(new DateTime(1, 1, 1, 15, 45, 0).ToShortTimeString() + "-" + new DateTime(1, 1, 1, 16, 45, 0).ToShortTimeString(), shown);
                Assert.Equal(shown, made.StartDateTime.ToShortTimeString() + "-" + made.EndDateTime.ToShortTimeString());
                form.Close(true);
            }
        }

        // A start or end time that can't be read is refused, each with its own message,
        // and the appointment keeps its times.
        [Fact]
        public void AStartOrEndTimeThatCantBeReadIsRefusedWithItsOwnMessage()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                OpenSchedule(form);
                Run(form, Commands.FileNewAppointment);
                AppointmentForm2 edit = OpenForm<AppointmentForm2>();
                Assert.True(edit.SaveRecord());
                Appointment made = (Appointment) Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null));
                DateTime start = made.StartDateTime, end = made.EndDateTime;
                string[] shown = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    Control picker = (Control) Field(FindPanel(edit), i == 0 ? "startTimePicker" : "endTimePicker");
                    string time = picker.Text;
                    picker.Text = "25:99";
                    shown[i] = Answer(DialogResult.OK, () => Assert.False(edit.SaveRecord()));
                    picker.Text = time;
                }
                Assert.NotNull(shown[0]);
                Assert.NotNull(shown[1]);
                Assert.NotEqual(shown[0], shown[1]);
                Assert.Equal(start, made.StartDateTime);
                Assert.Equal(end, made.EndDateTime);
                edit.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void TodayShowsTodayInEveryDayCount()
        {
            using (MainForm2 form = Show(new ViewContext()))
            {
                CalendarControl calendar = OpenSchedule(form).GetCalendar();
                foreach (Commands days in new[] { Commands.View1Day, Commands.View3Days, Commands.View5Days, Commands.View7Days })
                {
                    Run(form, days);
                    Run(form, Commands.ViewGoToToday);
                    Assert.InRange(DateTime.Today, calendar.GetFirstDate(), calendar.GetLastDate());
                }
                form.Close(true);
            }
        }

        [Fact]
        public void AReminderSetAfterNewOrOpenFallsDue()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "reminders-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                ReminderScheduler scheduler = (ReminderScheduler) Field(context.GetReminderManager(), "_reminderManager");
                Run(form, Commands.FileNew);
                Appointment afterNew = WithReminder(context.GetDatabase(), DateTime.Now.AddHours(2));
                scheduler.CheckDue(afterNew.StartDateTime.AddMinutes(-15));
                Assert.Equal(afterNew.AppointmentId, ((ReminderManager.AppointmentReminder) Assert.Single(context.ShowScheduler(false).GetReminders())).Appointment.AppointmentId);
                context.ShowScheduler(false).Close();

                context.GetDataStore().SaveAs(path);
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileRecentFileList), CommandHandleCode.Execute, path));
                System.IO.File.Delete(path);
                Appointment afterOpen = WithReminder(context.GetDatabase(), DateTime.Now.AddHours(1));
                scheduler.CheckDue(afterOpen.StartDateTime.AddMinutes(-15));
                Assert.Equal(afterOpen.AppointmentId, ((ReminderManager.AppointmentReminder) Assert.Single(context.ShowScheduler(false).GetReminders())).Appointment.AppointmentId);
                context.ShowScheduler(false).Close();
                form.Close(true);
            }
        }

        static AppointmentDetailsPanel FindPanel(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                AppointmentDetailsPanel found = control as AppointmentDetailsPanel ?? FindPanel(control);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
