using System;
using System.Data;
using System.Collections;
using Dalriza.Record;
using Dalriza.WeekView;
using Dalriza.Achieve.DWP;

/// <summary>
/// A week based scheduler component.
/// </summary>
public partial class ScheduleView : IAppointmentBinding
{
	private AppointmentCollection appointments;
	private CalendarStore appManager;
	private CalendarEventManager eventManager;
	private object activeTimeChartId;
	private TimeChartAreaManager timeChartAreaManager;
	private ResourceDataProvider addActions;
	private Guid projectId;
	private object taskId;

	/// <summary>
	/// Creates a new instance of a scheduler.
	/// </summary>
	/// <param name="context"></param>
	/// <param name="appointments"></param>
	/// <param name="addActions"></param>
	public ScheduleView (ViewContext context, AppointmentCollection appointments, ResourceDataProvider addActions) : this (context, appointments, addActions, DateTime.Today)
	{}

	/// <summary>
	/// Called when the component needs to be updated.
	/// </summary>
	public override void UpdateData ()
	{
		base.UpdateData();

		// refresh all instances of recurring records
		appManager?.RefreshInstances();
		eventManager?.RefreshInstances();
		timeChartAreaManager?.RefreshInstances();
		this.UpdateSelected();
	}

	/// <summary>
	/// Called to initialize the control.
	/// </summary>
	/// <param name="context"></param>
	/// <param name="appointments"></param>
	/// <param name="addActions"></param>
	/// <param name="weekStart"></param>
	public virtual void Initialize (ViewContext context, AppointmentCollection appointments, ResourceDataProvider addActions, DateTime weekStart)
	{
		SetViewContext (context);
		this.appointments = appointments;
		this.addActions = addActions;
		base.Initialize (weekStart);

		appManager = CreateAppointmentManager();
		eventManager = CreateEventManager();
		timeChartAreaManager = CreateTimeChartAreaManager();
	}

	/// <summary>
	/// Used to get a list of Occurrences in a range.
	/// </summary>
	/// <param name="start"></param>
	/// <param name="end"></param>
	/// <returns></returns>
	public override ArrayList GetAppointmentsInRange (DateTime start, DateTime end)
	{
		start = start.Date;
		end = end.Date;

		return appManager != null ? appManager.GetAppointmentsInRange (start, end) : base.GetAppointmentsInRange (start, end);
	}

	/// <summary>
	/// Used to get a list of Occurrences in a range.
	/// </summary>
	/// <param name="start"></param>
	/// <param name="end"></param>
	/// <returns></returns>
	public override ArrayList GetEventsInRange (DateTime start, DateTime end)
	{
		start = start.Date;
		end = end.Date;

		return eventManager != null ? eventManager.GetEventsInRange (start, end) : base.GetEventsInRange (start, end);
	}

	/// <summary>
	/// Returns a list of occurrences of <see cref="TimeChartAreaEntry">TimeChartAreas</see> in the range.
	/// </summary>
	/// <param name="start"></param>
	/// <param name="end"></param>
	/// <returns></returns>
	public override ArrayList GetTimeChartAreasInRange (DateTime start, DateTime end)
	{
		start = start.Date;
		end = end.Date;

		return (RecordBase.IsValidId (activeTimeChartId) && timeChartAreaManager != null) ? timeChartAreaManager.GetTimeChartAreasInRange (start, end) : base.GetTimeChartAreasInRange (start, end);
	}

	/// <summary>
	/// Creates a new event occurrence to add the scheduler.
	/// </summary>
	/// <param name="startDateTime"></param>
	/// <param name="endDateTime"></param>
	/// <returns></returns>
	public override ICalendarEvent CreateNewEvent (DateTime startDateTime, DateTime endDateTime)
	{
		if (eventManager != null)
		{
			CalendarEventInstance eventInstance = eventManager.CreateNewEvent (startDateTime, endDateTime);
			AddNewEvent (eventInstance);

			AppointmentEvent appointmentEvent = eventInstance as AppointmentEvent;
			if (appointmentEvent != null)
			{
				appointmentEvent.Appointment.ProjectId = projectId;
				appointmentEvent.Appointment.TaskId = taskId;
			}

			return eventInstance;
		}
		return null;
	}

	/// <summary>
	/// Sets the active <see cref="TimeChartEntry">TimeCharts</see>.
	/// </summary>
	/// <param name="timeChartId">The TimeChartId</param>
	public override void SetActiveTimeChart (object timeChartId)
	{
		if (timeChartAreaManager != null)
		{
			if (activeTimeChartId==null || activeTimeChartId.Equals (timeChartId)==false)
			{
				activeTimeChartId = timeChartId;
				if (RecordBase.IsValidId (timeChartId))
				{
					addActions.FilterOnTimeChartId (timeChartId);
					timeChartAreaManager.RefreshInstances();
				}
			}
		}
	}

	/// <summary>
	/// Called to initiate an object disposal.
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			appointments = null;
			addActions = null;
			appManager = null;
			eventManager = null;
			timeChartAreaManager = null;
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Called to create the <see cref="appManager"/> object.
	/// </summary>
	/// <returns></returns>
	protected virtual CalendarStore CreateAppointmentManager ()
	{
		appManager = new CalendarStore(appointments);
		return appManager;
	}

	/// <summary>
	/// Called to create the <see cref="eventManager"/> object.
	/// </summary>
	/// <returns></returns>
	protected virtual CalendarEventManager CreateEventManager ()
	{
		eventManager = new CalendarEventManager(appointments);
		return eventManager;
	}

	/// <summary>
	/// Called to create the <see cref="timeChartAreaManager"/> object.
	/// </summary>
	/// <returns></returns>
	protected virtual TimeChartAreaManager CreateTimeChartAreaManager ()
	{
		timeChartAreaManager = new TimeChartAreaManager(addActions);
		return timeChartAreaManager;
	}

	/// <summary>
	/// Called to update selected items.
	/// </summary>
	protected override void UpdateSelected ()
	{
		if (appManager != null)
		{
			ArrayList newSelected = new ArrayList();
			foreach (CalendarAppointment selected in selectedAppointments)
			{
				// A selected time chart area stays selected as it is.
				TimeChartAppointment instance = selected as TimeChartAppointment;
				if (instance == null)
					newSelected.Add(selected);
				else if (instance.GetAppointment().IsValid)
				{
					CalendarAppointment newRecord = appManager.GetAppointmentInstance (instance.GetAppointment(), instance.GetAppointmentId());
					if (newRecord != null)
					{
						newRecord.Update();
						newSelected.Add (newRecord);
					}
				}
			}

			selectedAppointments.Clear();
			foreach (CalendarAppointment instance in newSelected)
				selectedAppointments.Add (instance);
		}

		if (eventManager != null)
		{
			ArrayList newSelected = new ArrayList();
			foreach (AppointmentEvent instance in selectedEvents)
			{
				if (instance.Appointment.IsValid)
				{
					CalendarEventInstance newRecord = eventManager.GetCalendarEventInstance (instance.Appointment, instance.GetEventId());
					if (newRecord != null)
					{
						newRecord.Update();
						newSelected.Add (newRecord);
					}
				}
			}

			selectedEvents.Clear();
			foreach (CalendarEventInstance instance in newSelected)
				selectedEvents.Add (instance);
		}
	}

	/// <summary>
	/// Is the active TimeChart filter identifier.
	/// </summary>
	public override object ActiveTimeChartId
	{
		get { return activeTimeChartId; }
	}

	/// <summary>
	/// Gets or sets the project that newly created events are assigned to.
	/// </summary>
	public Guid ProjectId
	{
		get { return projectId; }
		set { projectId = value; }
	}

	/// <summary>
	/// Gets or sets the task that newly created events are linked to (null: none).
	/// </summary>
	public object TaskId
	{
		get { return taskId; }
		set { taskId = value; }
	}
}

/// <summary>
/// An event occurrence.
/// </summary>
public class AppointmentEvent : CalendarEventInstance
{
	private Appointment appointment;
	private bool isRecurring;

	/// <summary>
	/// Creates a new instance from a source instance.
	/// </summary>
	/// <param name="original"></param>
	public AppointmentEvent (AppointmentEvent original) : base (original)
	{
		isRecurring = false;
		appointment = original.appointment;
		if (appointment.IsValid)
			isRecurring = appointment.IsRecurring;
	}

	/// <summary>
	/// Creates the occurrence of an appointment at the given times.
	/// </summary>
	public AppointmentEvent (EventId eventId, Appointment appointment, DateTime start, DateTime end) : base (eventId)
	{
		this.appointment = appointment;
		isRecurring = appointment.IsRecurring && !appointment.BreaksRecurrence;
		SetStartDate (start, false);
		SetEndDate (end, false);
		SetText (appointment.Subject);
	}

	/// <summary>
	/// Called to test an object's equality to this object.
	/// </summary>
	/// <param name="obj"></param>
	/// <returns></returns>
	public override bool Equals(object obj)
	{
		AppointmentEvent instance = obj as AppointmentEvent;
		if (instance != null)
		{
			if (GetEventId().Equals (instance.GetEventId()))
			{
				if (appointment==null && instance.appointment==null)
					return true;
				else if (appointment!=null && instance.appointment!=null && appointment.Matches (instance.appointment))
					return true;
			}
		}
		else
			return base.Equals (obj);

		return false;
	}

	/// <summary>
	/// Returns a system unique hash code.
	/// </summary>
	/// <returns></returns>
	public override int GetHashCode()
	{
		return GetEventId().GetHashCode();
	}

	/// <summary>
	/// Called to get a more detailed time based sort order.
	/// </summary>
	/// <param name="calEvent"></param>
	/// <returns></returns>
	public override int Compare (ICalendarEvent calEvent)
	{
		if (GetStartDate() < calEvent.GetStartDate())
			return -1;
		else if (GetStartDate() > calEvent.GetStartDate())
			return 1;

		AppointmentEvent instance = calEvent as AppointmentEvent;
		if (instance!=null && appointment!=null && instance.appointment!=null)
		{
			int compare = appointment.Priority.CompareTo (instance.appointment.Priority);
			return compare == 0 ? GetEventId().Compare (instance.GetEventId()) : compare;
		}
		else
			return base.Compare (calEvent);
	}

	/// <summary>
	/// Clones the instance.
	/// </summary>
	/// <returns></returns>
	public override ICalendarEvent CloneCalendarEvent()
	{
		CalendarEventInstance newEvent = new AppointmentEvent (this);
		return newEvent;
	}

	/// <summary>
	/// Updates this instance.
	/// </summary>
	public override void Update()
	{
		if (appointment.IsValid)
		{
			if (appointment.HasStartDateTime)
				SetStartDate (appointment.StartDateTime, false);
			if (appointment.HasEndDateTime)
				SetEndDate (appointment.EndDateTime, true);

			if (IsRecurring)
				AdjustInstanceDate (GetEventId().InstanceStartDate);
			SetText (appointment.Subject);
		}
	}

	/// <summary>
	/// Creates a background brush.
	/// </summary>
	/// <returns></returns>
	public override System.Drawing.Brush CreateBackgroundBrush()
	{
		return appointment.IsValid ? appointment.CreateBackgroundBrush() : new System.Drawing.SolidBrush (System.Drawing.Color.White);
	}

	/// <summary>
	/// Called to copy the content of this object to the destination object.
	/// </summary>
	/// <param name="dest"></param>
	/// <param name="copyTime"></param>
	public override void CopyContent(ICalendarEvent dest, bool copyTime)
	{
		base.CopyContent (dest, copyTime);

		AppointmentEvent newDest = dest as AppointmentEvent;
		if (newDest!=null && appointment.IsValid)
			appointment.CopyContent (newDest.appointment, copyTime);
	}

	/// <summary>
	/// Called to initialize the reminder state.
	/// </summary>
	/// <param name="minutesBeforeStart"></param>
	public override void InitializeReminder(int minutesBeforeStart)
	{
		if (appointment.IsValid)
			appointment.InitializeReminder (minutesBeforeStart);
	}

	/// <summary>
	/// Is true of this is a recurring instance.
	/// </summary>
	public override bool IsRecurring
	{
		get {return isRecurring;}
	}

	/// <summary>
	/// The record this instance refers to.
	/// </summary>
	public Appointment Appointment
	{
		get {return appointment;}
		set {appointment = value;}
	}

	/// <summary>
	/// Determines whether this instance has a reminder.
	/// </summary>
	public override bool HasReminder
	{
		get {return (appointment.IsValid==false) ? false : appointment.HasReminder;}
	}

	/// <summary>
	/// Determines whether this instance is flagged as MVP.
	/// </summary>
	public override bool IsMVP
	{
		get {return (appointment.IsValid==false) ? false : appointment.IsMVP;}
	}

	/// <summary>
	/// Determines whether this instance breaks the recurrence series.
	/// </summary>
	public override bool BreaksRecurrence
	{
		get {return (appointment.IsValid==false) ? false : appointment.BreaksRecurrence;}
	}

	/// <summary>
	/// Gets or sets the appointment completion state for this occurrence.
	/// </summary>
	public override Dalriza.WeekView.CompletionState CompletionState
	{
		get
		{
			if (appointment!=null && appointment.IsValid)
			{
				switch (appointment.CompletionState)
				{
					case AppointmentCompletionState.Completed:
						return Dalriza.WeekView.CompletionState.Completed;
					case AppointmentCompletionState.NotCompleted:
						return Dalriza.WeekView.CompletionState.NotCompleted;
                    case AppointmentCompletionState.Unspecified:
                        return Dalriza.WeekView.CompletionState.Unspecified;
                }
            }

			return Dalriza.WeekView.CompletionState.Unspecified;
		}
		set
		{
			if (appointment!=null && appointment.IsValid)
			{
				switch (value)
				{
					case Dalriza.WeekView.CompletionState.Unspecified:
						appointment.CompletionState = AppointmentCompletionState.Unspecified;
						break;
					case Dalriza.WeekView.CompletionState.Completed:
						appointment.CompletionState = AppointmentCompletionState.Completed;
						break;
					case Dalriza.WeekView.CompletionState.NotCompleted:
						appointment.CompletionState = AppointmentCompletionState.NotCompleted;
						break;
				}
			}
		}
	}

	/// <summary>
	/// Has the calendar event completion state.
	/// </summary>
	public override bool HasCompletionState
	{
		get {return true;}
	}

	/// <summary>
	/// Is the user set display text.
	/// </summary>
	public override string DisplayText
	{
		get
		{
			return (appointment.IsValid==false) ? string.Empty : Appointment.FormatDisplayText (base.DisplayText, appointment.MasterProject, appointment.AssociatedTask, appointment.Location);
		}
	}
}

/// <summary>
/// A calendar label.
/// </summary>
public partial class LabelRecord : RecordBase
{
	private ColorStyle labelData = null;
	private object labelDataKey;

	/// <summary>
	/// Creates a new instance for a database.
	/// </summary>
	/// <param name="database"></param>
	public LabelRecord (DataSetBase database)
	{
		database.TableOf (DataSetBase.RecordType.LabelsTable).InitializeRecord (this);
		if (RecordBase.IsValidId (LabelId)==false)
			LabelId = Guid.NewGuid();
	}

	/// <summary>
	/// Creates a new instance from a source database record.
	/// </summary>
	/// <param name="original"></param>
	public LabelRecord (LabelRecord original)
	{
		PlannerDatabase recDb = original.Database;
		if (recDb!=null)
		{
			((DataSetBase)recDb).TableOf (DataSetBase.RecordType.LabelsTable).DuplicateRecord (original, this);
			if (RecordBase.IsValidId (LabelId)==false)
				LabelId = Guid.NewGuid();
		}
		else
			throw new ArgumentException (Localizer.GetString("Error_AllRecordsNotCompatible", Localizer.LanguageIndex));
	}

	/// <summary>
	/// Creates a new instance from an existing database record.
	/// </summary>
	/// <param name="original"></param>
	public LabelRecord (DataRow original) : base (original)
	{
		if (RecordBase.IsValidId (LabelId)==false)
			LabelId = Guid.NewGuid();
	}

    /// <summary>
	/// Called to create a new copy of this record.  The copy is shallow.  Any references
	/// to other cross-referenced records will be lost.
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow()
	{
		ColoredLabelRecord dest = new ColoredLabelRecord ((ColoredLabelRecord)this);
		return dest;
	}

	/// <summary>
	/// Called to create a new copy of this record.  The copy is deep.  Any references
	/// to other cross-referenced records will be preserved.
	/// </summary>
	/// <param name="trackedReferences"></param>
	/// <returns></returns>
	public override RecordBase CopyDeep (Hashtable trackedReferences)
	{
		if (trackedReferences == null)
			trackedReferences = new Hashtable();

		RecordBase copy = CopyShallow();
		CopyDeep ((ColoredLabelRecord)copy, trackedReferences);
		return copy;
	}

	/// <summary>
	/// Gets the instance indicated by the specified primary key identifier from the database.
	/// </summary>
	/// <param name="database"></param>
	/// <param name="labelId"></param>
	/// <returns></returns>
	public static ColoredLabelRecord LoadLabelRecord (DataSetBase database, Guid labelId)
	{
		return database.TableOf (DataSetBase.RecordType.LabelsTable)[labelId] as ColoredLabelRecord;
	}

	/// <summary>
	/// Gets the list of records from the database that satisfy the given selection criteria.
	/// </summary>
	/// <param name="database"></param>
	/// <param name="criteria"></param>
	/// <returns></returns>
	public static ArrayList SelectLabelRecords (DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf (DataSetBase.RecordType.LabelsTable).Select (criteria);
	}

	/// <summary>
	/// Gets the raw originate value associated with the record represented by the container indexer.
	/// </summary>
	/// <param name="container"></param>
	/// <returns></returns>
	public static object GetNullableValue (DataRow container)
	{
		object value = container[StringDecoder.DecodeString ("\u0016;8?6\u0013>")];
		return value is DBNull ? null : value;
	}

	/// <summary>
	/// Gets the raw originate value associated with the record represented by the container indexer.
	/// </summary>
	/// <param name="container"></param>
	/// <param name="version"></param>
	/// <returns></returns>
	public static object GetNullableValueByVersion (DataRow container, DataRowVersion version)
	{
		object value = container[StringDecoder.DecodeString ("\u0016;8?6\u0013>"), version];
		return (value is DBNull) ? null : value;
	}

	/// <summary>
	/// Called to copy deep reference information.
	/// </summary>
	/// <param name="dest"></param>
	/// <param name="trackedReferences"></param>
	private void CopyDeep (ColoredLabelRecord dest, Hashtable trackedReferences)
	{
		PlannerDatabase recDb = this.Database;
		if ((recDb != null) && RecordBase.IsValidId (this.LabelDataId))
		{
			RecordBase labelData = this.LabelDataRecord;
			labelData = labelData.CopyDeep (trackedReferences);
			dest.LabelDataId = (Guid)labelData.RecordId;
		}
	}

	/// <summary>
	/// Called to bind this record to its table in the database.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString ("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable (((DataSetBase)database).TableOf (DataSetBase.RecordType.LabelsTable));
		}
	}

	/// <summary>
	/// Gets or sets the primary key of this record.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get {return LabelId;}
		set {LabelId = (Guid)value;}
	}

	/// <summary>
	/// Gets a reference to the label record that contains the text and style information for this record.
	/// </summary>
	public virtual ColorStyle LabelDataRecord
	{
		get
		{
			object labelDataId = LabelDataId;
			if (labelData != null)
			{
				if (labelDataId != null && labelDataId.Equals (labelDataKey))
					return labelData;
				labelData = null;
				labelDataKey = labelDataId;
			}

			PlannerDatabase database = Database;
			if (database != null)
			{
				labelData = ((DataSetBase)database).TableOf (DataSetBase.RecordType.LabelDataTable)[labelDataId] as ColorStyle;
				labelDataKey = labelDataId;
			}
			return labelData;
		}
		set
		{
			labelData = value;
			if (value != null)
				LabelDataId = value.LabelDataId;
			labelDataKey = LabelDataId;
		}
	}

	/// <summary>
	/// Gets the record type of this record.
	/// </summary>
	public override int RecordType
	{
		get {return 26;}
	}

	/// <summary>
	/// Gets the record type of this record class.
	/// </summary>
	public static int RecordTypeCode
	{
		get {return 26;}
	}

	/// <summary>
	/// Gets or sets the collection that holds this record.
	/// </summary>
	public virtual LabelCollection Collection
	{
		get {return (LabelCollection)this.ParentCollection;}
		set {this.ParentCollection = value;}
	}

	/// <summary>
	/// Gets the database that holds this record.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get {return (PlannerDatabase)DatabaseBase;}
	}

	/// <summary>
	/// Gets the display name of the record type.
	/// </summary>
	public override string RecordTypeDisplayName
	{
		get {return StringDecoder.DecodeString ("\u0016;8?6\u0008?95(>");}
	}

	/// <summary>
	/// Gets the display name of the record.
	/// </summary>
	public override string RecordDisplayName
	{
		get {return string.Empty;}
	}

	/// <summary>
	/// Helper for the label record.
	/// </summary>
	public class LabelRecordHelper
	{
	}
}

/// <summary>
/// A calendar label with colour information.
/// </summary>
public class ColoredLabelRecord : LabelRecord
{
	/// <summary>
	/// Creates a new instance for a database.
	/// </summary>
	/// <param name="database"></param>
	public ColoredLabelRecord (PlannerDatabase database) : base ((DataSetBase)database)
	{
		Initialize();
	}

	/// <summary>
	/// Creates a new instance from a source database record.
	/// </summary>
	/// <param name="original"></param>
	public ColoredLabelRecord (ColoredLabelRecord original) : base ((LabelRecord)original)
	{
		Initialize();
	}

	/// <summary>
	/// Creates a new instance from an existing database record.
	/// </summary>
	/// <param name="original"></param>
	public ColoredLabelRecord (DataRow original) : base (original)
	{
	}

	private void Initialize()
	{
	}

	/// <summary>
	/// Creates a brush to use for render events that this record is associated with.
	/// </summary>
	/// <returns></returns>
	public virtual System.Drawing.Brush CreateBrush ()
	{
		return LabelDataRecord.CreateBrush ();
	}

	/// <summary>
	/// Gets or sets the Foreground color for event labels.
	/// </summary>
	public System.Drawing.Color LabelForeColor
	{
		get {return LabelDataRecord.ForeColor;}
		set {LabelDataRecord.ForeColor = value;}
	}

	/// <summary>
	/// Gets or sets the Background color for event labels.
	/// </summary>
	public System.Drawing.Color LabelBackColor
	{
		get {return LabelDataRecord.BackColor;}
		set {LabelDataRecord.BackColor = value;}
	}

	/// <summary>
	/// Gets or sets the Hatch style for event labels.
	/// </summary>
	public System.Drawing.Drawing2D.HatchStyle LabelHatchStyle
	{
		get {return LabelDataRecord.HatchStyle;}
		set {LabelDataRecord.HatchStyle = value;}
	}

	/// <summary>
	/// Gets or sets whether or not a hatch brush is used as the background for event labels.
	/// </summary>
	public bool LabelIsHatch
	{
		get {return LabelDataRecord.IsHatch;}
		set {LabelDataRecord.IsHatch = value;}
	}

	/// <summary>
	/// Gets a reference to the label record that contains the text and style information for this record.
	/// </summary>
	public override ColorStyle LabelDataRecord
	{
		get
		{
			if (base.LabelDataRecord == null)
			{
				ColorStyle data = new ColorStyle (Database);
				data.ForeColor = System.Drawing.Color.White;
				data.BackColor = System.Drawing.Color.Black;
				data.IsHatch = false;
				base.LabelDataRecord = data;
				return data;
			}
			return base.LabelDataRecord;
		}
		set {base.LabelDataRecord = value;}
	}

	/// <summary>
	/// Helper for the coloured label record.
	/// </summary>
	public class ColoredLabelRecordHelper : LabelRecord.LabelRecordHelper
	{
	}
}

/// <summary>
/// A chart of time.
/// </summary>
public partial class TimeChartRecord : RecordBase
{
	private TimeChartAreaCollection timeChartAreas;

	/// <summary>
	/// Creates a new instance for a database.
	/// </summary>
	/// <param name="database"></param>
	public TimeChartRecord (DataSetBase database)
	{
		database.TableOf (DataSetBase.RecordType.TimeChartsTable).InitializeRecord (this);
		if (RecordBase.IsValidId (TimeChartId)==false)
			TimeChartId = Guid.NewGuid();
	}

	/// <summary>
	/// Creates a new instance from another database record.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartRecord (TimeChartRecord original)
	{
		PlannerDatabase recDb = original.Database;
		if (recDb!=null)
		{
			((DataSetBase)recDb).TableOf (DataSetBase.RecordType.TimeChartsTable).DuplicateRecord (original, this);
			if (RecordBase.IsValidId (TimeChartId)==false)
				TimeChartId = Guid.NewGuid();
		}
		else
			throw new ArgumentException (Localizer.GetString("Error_AllRecordsNotCompatible", Localizer.LanguageIndex));
	}

	/// <summary>
	/// Creates a new instance from an existing database record.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartRecord (DataRow original) : base (original)
	{
		if (RecordBase.IsValidId (TimeChartId)==false)
			TimeChartId = Guid.NewGuid();
	}

	/// <summary>
	/// Called to create a new copy of this record.  The copy is shallow.  Any references
	/// to other cross-referenced records will be lost.
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow()
	{
		TimeChartEntry dest = new TimeChartEntry ((TimeChartEntry)this);
		return dest;
	}

	/// <summary>
	/// Called to create a new copy of this record.  The copy is deep.  Any references
	/// to other cross-referenced records will be preserved.
	/// </summary>
	/// <param name="trackedReferences"></param>
	/// <returns></returns>
	public override RecordBase CopyDeep (Hashtable trackedReferences)
	{
		if (trackedReferences == null)
			trackedReferences = new Hashtable();

		RecordBase copy = CopyShallow();
		CopyDeep ((TimeChartEntry)copy, trackedReferences);
		return copy;
	}

	/// <summary>
	/// Gets the instance indicated by the specified primary key identifier from the database.
	/// </summary>
	/// <param name="database"></param>
	/// <param name="timeChartId"></param>
	/// <returns></returns>
	public static TimeChartEntry FindRole (DataSetBase database, Guid timeChartId)
	{
		return database.TableOf (DataSetBase.RecordType.TimeChartsTable)[timeChartId] as TimeChartEntry;
	}

	/// <summary>
	/// Gets all records from the database that satisfy the given selection criteria.
	/// </summary>
	/// <param name="database"></param>
	/// <param name="criteria"></param>
	/// <returns></returns>
	public static ArrayList SelectRoles (DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf (DataSetBase.RecordType.TimeChartsTable).Select (criteria);
	}

	/// <summary>
	/// Gets the raw originate value associated with the record represented by the container indexer.
	/// </summary>
	/// <param name="container"></param>
	/// <returns></returns>
	public static object GetNullableColumn (DataRow container)
	{
		object value = container[TimeChartColumnName.TimeChartId];
		return value is DBNull ? null : value;
	}

	/// <summary>
	/// Gets the raw originate value associated with the record represented by the container indexer.
	/// </summary>
	/// <param name="container"></param>
	/// <param name="version"></param>
	/// <returns></returns>
	public static object GetNullableVersionedColumn (DataRow container, DataRowVersion version)
	{
		object value = container[TimeChartColumnName.TimeChartId, version];
		return (value is DBNull) ? null : value;
	}

	/// <summary>
	/// Called whenever a merge conflict detection is being done.
	/// </summary>
	public override void PerformMergeConsistencyCheck()
	{
		base.PerformMergeConsistencyCheck();
	}

	/// <summary>
	/// Called to copy deep reference information.
	/// </summary>
	/// <param name="dest"></param>
	/// <param name="trackedReferences"></param>
	private void CopyDeep (TimeChartEntry dest, Hashtable trackedReferences)
	{
		PlannerDatabase recDb = Database;
		if (recDb != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria (true);
			criteria.AddFilter (TimeChartAreaColumnName.TimeChartId, RecordFilterOperator.Equal, RecordId);
			foreach (TimeChartAreaEntry source in ((DataSetBase)recDb).TableOf (DataSetBase.RecordType.TimeChartAreasTable).Select (criteria))
			{
				TimeChartAreaEntry copy = (TimeChartAreaEntry)base.CopyDeep (source, TimeChartAreaColumnName.TimeChartId, trackedReferences);
				if (copy != null)
					copy.TimeChart = dest;
			}
		}
	}

	/// <summary>
	/// Called to bind this record to its table in the database.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString ("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable (((DataSetBase)database).TableOf (DataSetBase.RecordType.TimeChartsTable));
		}
	}

	/// <summary>
	/// Gets or sets the primary key of this record.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get {return TimeChartId;}
		set {TimeChartId = (Guid)value;}
	}

	/// <summary>
	/// Gets the areas of time that belong to this time chart.
	/// </summary>
	public virtual TimeChartAreaCollection TimeChartAreas
	{
		get
		{
			if (timeChartAreas == null)
				timeChartAreas = CreateTimeChartAreasCollection();
			return timeChartAreas;
		}
	}

	/// <summary>
	/// Called to create the collection of time chart areas.
	/// </summary>
	/// <returns></returns>
	protected virtual TimeChartAreaCollection CreateTimeChartAreasCollection()
	{
		return new TimeChartAreaCollection (this);
	}

	/// <summary>
	/// Gets the record type of this record.
	/// </summary>
	public override int RecordType
	{
		get {return 57;}
	}

	/// <summary>
	/// Gets the record type of this record class.
	/// </summary>
	/// <returns></returns>
	public static int GetRecordTypeCode()
	{
		return 57;
	}

	/// <summary>
	/// Gets or sets the collection that holds this record.
	/// </summary>
	public virtual TimeChartCollection Collection
	{
		get {return (TimeChartCollection)this.ParentCollection;}
		set {this.ParentCollection = value;}
	}

	/// <summary>
	/// Gets the database that holds this record.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get {return (PlannerDatabase)DatabaseBase;}
	}

	/// <summary>
	/// Gets the display name of the record type.
	/// </summary>
	public override string RecordTypeDisplayName
	{
		get {return StringDecoder.DecodeString ("\u000E37?z\u00192;(.");}
	}

	/// <summary>
	/// Gets the display name of the record.
	/// </summary>
	public override string RecordDisplayName
	{
		get {return string.Empty;}
	}

	/// <summary>
	/// Helper for the time chart record.
	/// </summary>
	public class TimeChartRecordHelper
	{
	}

	/// <summary>
	/// The areas of time that belong to a time chart.
	/// </summary>
	public class TimeChartAreaCollection : RecordCollectionBase
	{
		private TimeChartRecord owner;

		/// <summary>
		/// Creates a new collection for a time chart.
		/// </summary>
		/// <param name="timeChart"></param>
		public TimeChartAreaCollection (TimeChartRecord timeChart)
		{
			Database = timeChart.Database;
			owner = timeChart;
		}

		/// <summary>
		/// Gets the criteria that select the areas of the time chart.
		/// </summary>
		/// <returns></returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria (true);
			criteria.AddFilter (TimeChartAreaColumnName.TimeChartId, RecordFilterOperator.Equal, owner.RecordId);
			return criteria;
		}

		/// <summary>
		/// Gets the table that holds the areas.
		/// </summary>
		/// <returns></returns>
		public override IRecordTable GetTable()
		{
			return ((DataSetBase)Database).TableOf (DataSetBase.RecordType.TimeChartAreasTable);
		}

		/// <summary>
		/// Called to associate a record with the time chart.
		/// </summary>
		/// <param name="record"></param>
		protected override void AssociateRecord (GridRecord record)
		{
			TimeChartAreaEntry area = (TimeChartAreaEntry)record;
			area.TimeChartId = owner.TimeChartId;
			InvalidateCache();
		}
	}
}

/// <summary>
/// A chart of time.
/// </summary>
public partial class TimeChartEntry : TimeChartRecord
{
	/// <summary>
	/// Creates a new database instance.
	/// </summary>
	/// <param name="database"></param>
	public TimeChartEntry(PlannerDatabase database) : base ((DataSetBase)database)
	{
		Initialize();
	}

	/// <summary>
	/// Creates a new instance from an original database node.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartEntry (TimeChartEntry original) : base ((TimeChartRecord)original)
	{
		Initialize();
    }

	/// <summary>
	/// Creates a new instance from row data.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartEntry (DataRow original) : base (original)
	{
	}

	/// <summary>
	/// Helper for the time chart entry.
	/// </summary>
	public class TimeChartEntryHelper : TimeChartRecord.TimeChartRecordHelper
	{
	}
}

/// <summary>
/// An area of time within a time chart.
/// </summary>
public partial class TimeChartAreaRecord : RecordBase
{
	private TimeChartEntry timeChart = null;
	private object timeChartKey;
	private ResultArea resultArea = null;
	private object resultAreaKey;
	private ColorStyle labelData = null;
	private object labelDataKey;

	/// <summary>
	/// Creates a new instance for a database.
	/// </summary>
	/// <param name="database"></param>
	public TimeChartAreaRecord (DataSetBase database)
	{
		database.TableOf (DataSetBase.RecordType.TimeChartAreasTable).InitializeRecord (this);
		if (RecordBase.IsValidId (TimeChartAreaId)==false)
			TimeChartAreaId = Guid.NewGuid();
    }

	/// <summary>
	/// Creates a new instance from a source database record.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartAreaRecord (TimeChartAreaRecord original)
	{
		PlannerDatabase recDb = original.Database;
		if (recDb!=null)
		{
			((DataSetBase)recDb).TableOf (DataSetBase.RecordType.TimeChartAreasTable).DuplicateRecord (original, this);
			if (RecordBase.IsValidId (TimeChartAreaId)==false)
				TimeChartAreaId = Guid.NewGuid();
		}
		else
		    throw new ArgumentException (Localizer.GetString("Error_AllRecordsNotCompatible", Localizer.LanguageIndex));
    }

	/// <summary>
	/// Creates a new instance for an existing database record.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartAreaRecord (DataRow original) : base (original)
    {
		if (RecordBase.IsValidId (TimeChartAreaId)==false)
			TimeChartAreaId = Guid.NewGuid();
	}

	/// <summary>
	/// Called to create a new copy of this record.  The copy is shallow.  Any references
	/// to other cross-referenced records will be lost.
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow()
	{
		TimeChartAreaEntry dest = new TimeChartAreaEntry ((TimeChartAreaEntry)this);
		return dest;
	}

	/// <summary>
	/// Called to create a new copy of this record.  The copy is deep.  Any references
	/// to other cross-referenced records will be preserved.
	/// </summary>
	/// <param name="trackedReferences"></param>
	/// <returns></returns>
	public override RecordBase CopyDeep (Hashtable trackedReferences)
	{
		if (trackedReferences == null)
			trackedReferences = new Hashtable();

		RecordBase copy = CopyShallow();
		CopyDeep ((TimeChartAreaEntry)copy, trackedReferences);
		return copy;
	}

	/// <summary>
	/// Gets the instance indicated by the specified primary key identifier from the database.
	/// </summary>
	/// <param name="database"></param>
	/// <param name="timeChartAreaId"></param>
	/// <returns></returns>
	public static TimeChartAreaEntry LoadTimeChartArea (DataSetBase database, Guid timeChartAreaId)
	{
		return database.TableOf (DataSetBase.RecordType.TimeChartAreasTable)[timeChartAreaId] as TimeChartAreaEntry;
	}

	/// <summary>
	/// Gets all the records in the database that satisfy the given selection criteria.
	/// </summary>
	/// <param name="database"></param>
	/// <param name="criteria"></param>
	/// <returns></returns>
	public static ArrayList SelectTimeChartAreas (DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf (DataSetBase.RecordType.TimeChartAreasTable).Select (criteria);
	}

	/// <summary>
	/// Gets the raw originate value associated with the record represented by the container indexer.
	/// </summary>
	/// <param name="container"></param>
	/// <returns></returns>
	public static object TimeChartAreaIdValue (DataRow container)
	{
		object value = container[StringDecoder.DecodeString ("\u000E37?\u00192;(.\u001B(?;\u0013>")];
		return value is DBNull ? null : value;
	}

	/// <summary>
	/// Gets the raw originate value associated with the record represented by the container indexer.
	/// </summary>
	/// <param name="container"></param>
	/// <param name="version"></param>
	/// <returns></returns>
	public static object TimeChartAreaIdValue (DataRow container, DataRowVersion version)
	{
		object value = container[StringDecoder.DecodeString ("\u000E37?\u00192;(.\u001B(?;\u0013>"), version];
		return (value is DBNull) ? null : value;
	}

	/// <summary>
	/// Called to copy deep reference information.
	/// </summary>
	/// <param name="dest"></param>
	/// <param name="trackedReferences"></param>
	private void CopyDeep (TimeChartAreaEntry dest, Hashtable trackedReferences)
	{
		PlannerDatabase recDb = Database;
		if ((recDb != null) && RecordBase.IsValidId (this.LabelDataId))
		{
			RecordBase labelData = this.LabelDataRecord;
			labelData = labelData.CopyDeep (trackedReferences);
			dest.LabelDataId = (Guid)labelData.RecordId;
		}
	}

	/// <summary>
	/// Called to bind this record to its table in the database.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString ("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable (((DataSetBase)database).TableOf (DataSetBase.RecordType.TimeChartAreasTable));
		}
	}

	/// <summary>
	/// Gets or sets the primary key of this record.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get {return TimeChartAreaId;}
		set {TimeChartAreaId = (Guid)value;}
	}

	/// <summary>
	/// Gets or sets the weekday as a number.
	/// </summary>
	[PropertyMapping("Weekday")]
	public virtual int WeekdayAsint
	{
		get {return (int)Weekday;}
		set {Weekday = (DayOfWeek)value;}
	}

	/// <summary>
	/// Gets or sets the time chart this area belongs to.
	/// </summary>
	public virtual TimeChartEntry TimeChart
	{
		get
		{
			object timeChartId = TimeChartId;
			if (timeChart != null)
			{
				if (timeChartId != null && timeChartId.Equals (timeChartKey))
					return timeChart;
				timeChart = null;
				timeChartKey = timeChartId;
			}

			PlannerDatabase database = Database;
			if (database != null)
			{
				timeChart = ((DataSetBase)database).TableOf (DataSetBase.RecordType.TimeChartsTable)[timeChartId] as TimeChartEntry;
				timeChartKey = timeChartId;
			}
			return timeChart;
		}
		set
		{
			if (value != null)
				TimeChartId = value.TimeChartId;
		}
	}

	/// <summary>
	/// Gets the result area this area of time is reserved for.
	/// </summary>
	public virtual ResultArea ResultArea
	{
		get
		{
			object resultAreaId = ResultAreaId;
			if (resultArea != null)
			{
				if (resultAreaId != null && resultAreaId.Equals (resultAreaKey))
					return resultArea;
				resultArea = null;
				resultAreaKey = resultAreaId;
			}

			PlannerDatabase database = Database;
			if (database != null)
			{
				resultArea = ((DataSetBase)database).TableOf (DataSetBase.RecordType.ResultAreasTable)[resultAreaId] as ResultArea;
				resultAreaKey = resultAreaId;
			}
			return resultArea;
		}
	}

	/// <summary>
	/// Gets a reference to the label record that contains the text and style information for this record.
	/// </summary>
	public virtual ColorStyle LabelDataRecord
	{
		get
		{
			object labelDataId = LabelDataId;
			if (labelData != null)
			{
				if (labelDataId != null && labelDataId.Equals (labelDataKey))
					return labelData;
				labelData = null;
				labelDataKey = labelDataId;
			}

			PlannerDatabase database = Database;
			if (database != null)
			{
				labelData = ((DataSetBase)database).TableOf (DataSetBase.RecordType.LabelDataTable)[labelDataId] as ColorStyle;
				labelDataKey = labelDataId;
			}
			return labelData;
		}
		set
		{
			labelData = value;
			if (value != null)
				LabelDataId = value.LabelDataId;
			labelDataKey = LabelDataId;
		}
	}

	/// <summary>
	/// Gets the record type of this record.
	/// </summary>
	public override int RecordType
	{
		get {return 58;}
	}

	/// <summary>
	/// Gets the record type of this record class.
	/// </summary>
	public static int RecordTypeCode
	{
		get {return 58;}
	}

	/// <summary>
	/// Gets or sets the collection that holds this record.
	/// </summary>
	public virtual ResourceDataProvider Collection
	{
		get {return (ResourceDataProvider)this.ParentCollection;}
		set {this.ParentCollection = value;}
	}

	/// <summary>
	/// Gets the database that holds this record.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get {return (PlannerDatabase)DatabaseBase;}
	}

	/// <summary>
	/// Gets the display name of the record type.
	/// </summary>
	public override string RecordTypeDisplayName
	{
		get {return StringDecoder.DecodeString ("\u000E37?z\u00192;(.z\u001B(?;");}
	}

	/// <summary>
	/// Gets the display name of the record.
	/// </summary>
	public override string RecordDisplayName
	{
		get {return string.Empty;}
	}

	/// <summary>
	/// Helper for the time chart area record.
	/// </summary>
	public class TimeChartAreaRecordHelper
	{
	}
}

/// <summary>
/// An area of time within a time chart.
/// </summary>
public class TimeChartAreaEntry : TimeChartAreaRecord
{
	/// <summary>
	/// Creates a new database <see cref="TimeChartAreaEntry">TimeChartArea</see>.
	/// </summary>
	/// <param name="database"></param>
	public TimeChartAreaEntry (PlannerDatabase database) : base ((DataSetBase)database)
	{
		Initialize();
	}

	/// <summary>
	/// Creates a new database instance from an original database node.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartAreaEntry (TimeChartAreaEntry original) : base ((TimeChartAreaRecord)original)
	{
		Initialize();
    }

    /// <summary>
	/// Creates a new instance from row data.
	/// </summary>
	/// <param name="original"></param>
	public TimeChartAreaEntry (DataRow original) : base (original)
	{
	}

	private void Initialize()
	{
	}

	/// <summary>
	/// Called to set the duration of the new appointment.
	/// </summary>
	/// <param name="start"></param>
	/// <param name="end"></param>
	public virtual void SetDuration (DateTime start, DateTime end)
	{
		if (start < end)
			this.Duration = end - start;
		else
			this.Duration = new TimeSpan(0);
	}

	/// <summary>
	/// Called to create a background brush for use in rendering.
	/// </summary>
	/// <returns></returns>
	public virtual System.Drawing.Brush CreateBackgroundBrush()
	{
		if (HasLabel)
		{
			ColorStyle data = this.LabelDataRecord;
			if (data != null)
				return data.CreateBrush();
		}
		else
		{
			ResultArea area = this.ResultArea;
			if (area!=null)
				return area.CreateLabelBrush();
		}

		return (System.Drawing.Brush)System.Drawing.Brushes.White.Clone();
	}

	/// <summary>
	/// Called to create the time bar background brush for use in rendering.
	/// </summary>
	/// <returns></returns>
	public virtual System.Drawing.Brush CreateTimeBarBrush()
	{
		return (System.Drawing.Brush)System.Drawing.Brushes.Blue.Clone();
	}

	/// <summary>
	/// Called to copy the content of the destination instance to this instance.
	/// </summary>
	/// <param name="dest"></param>
	/// <param name="copyTimes"></param>
	public virtual void CopyContent (TimeChartAreaEntry dest, bool copyTimes)
	{
		Text = dest.Text;
		Description = dest.Description;
		ResultAreaId = dest.ResultAreaId;
		if (copyTimes)
		{
			StartTime = dest.StartTime;
			Duration = dest.Duration;
			Weekday = dest.Weekday;
			WeekOffset = dest.WeekOffset;
		}

		TimeChartId = dest.TimeChartId;
		if (dest.HasLabel)
			LabelDataRecord.CopyContent (dest.LabelDataRecord);
	}

	/// <summary>
	/// Gets whether or not the label has a style set... if so, it will be labelled.
	/// </summary>
	public virtual bool HasLabel
	{
		get {return RecordBase.IsValidId (LabelDataId);}
	}

	/// <summary>
	/// Gets a reference to the label record that contains the text and style information for this record.
	/// </summary>
	public override ColorStyle LabelDataRecord
	{
		get
		{
			if (base.LabelDataRecord == null)
			{
				ColorStyle data = new ColorStyle (Database);
				data.ForeColor = System.Drawing.Color.White;
				data.BackColor = System.Drawing.Color.Transparent;
				data.IsHatch = false;
				base.LabelDataRecord = data;
				return data;
			}
			return base.LabelDataRecord;
		}
		set {base.LabelDataRecord = value;}
	}

	/// <summary>
	/// Helper for the time chart area entry.
	/// </summary>
	public class TimeChartAreaEntryHelper : TimeChartAreaRecord.TimeChartAreaRecordHelper
	{
	}
}
