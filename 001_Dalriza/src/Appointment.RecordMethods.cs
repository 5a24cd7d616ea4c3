/*
 * Appointment record class that binds to the appointments table of a planner data set and resolves
 * the records it refers to. Each of the three constructors ends by giving the record a new Guid
 * when its AppointmentId is not valid, so every instance leaves construction with a usable key.
 * The label, master project, task and recurrence properties each cache a record together with the
 * id it was loaded for, and they look the record up again through Database when that id changes.
 * Copies go through the copy constructor, which needs the source to belong to a database.
 */
using System;
using System.Collections;
using System.Data;
using Dalriza.Record;

public partial class Appointment
{
    /// <summary>
    /// Each record field pairs with a key field holding the id it was loaded for; a getter returns
    /// the cached record only while the current id still equals that key.
    /// </summary>
    private ColoredLabelRecord m_label;
    private object m_labelKey;
    private Project3 m_masterProject;
    private object m_masterProjectKey;
    private TaskRecord m_associatedTask;
    private object m_associatedTaskKey;
    private RecurringAppointment m_recurrence;
    private object m_recurrenceKey;
    private static System.Drawing.Color _free;
    private static System.Drawing.Color _busy;
    private static System.Drawing.Color _outOfOffice;
    private static System.Drawing.Color _tentativeForeColor;
    private static System.Drawing.Color _tentativeBackColor;
    private static System.Drawing.Drawing2D.HatchStyle _tentativeStyle;

    /// <summary>
    /// Lets the appointments table of dataSet set up the new record before the id check, so the
    /// check sees whatever id that initialization assigned.
    /// </summary>
    public Appointment(DataSetBase dataSet)
    {
        m_label = null;
        m_masterProject = null;
        m_associatedTask = null;
        m_recurrence = null;
        dataSet.TableOf(DataSetBase.RecordType.AppointmentsTable).InitializeRecord(this);
        if (!RecordBase.IsValidId(AppointmentId))
        {
            AppointmentId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// The copy is made by the source's own appointments table, so a source with no Database is
    /// rejected with an ArgumentException instead of producing a detached record.
    /// </summary>
    public Appointment(Appointment source)
    {
        m_label = null;
        m_masterProject = null;
        m_associatedTask = null;
        m_recurrence = null;
        PlannerDatabase database = source.Database;
        if (database != null)
        {
            database.TableOf(DataSetBase.RecordType.AppointmentsTable).DuplicateRecord(source, this);
            if (!RecordBase.IsValidId(AppointmentId))
            {
                AppointmentId = Guid.NewGuid();
            }
        }
        else
        {
            throw new ArgumentException(StringDecoder.DecodeString(""));
        }
    }

    /// <summary>
    /// Wraps an existing row through the base class; only a row whose id is not valid gets a new
    /// Guid, so stored ids are kept.
    /// </summary>
    public Appointment(DataRow row) : base(row)
    {
        m_label = null;
        m_masterProject = null;
        m_associatedTask = null;
        m_recurrence = null;
        if (!RecordBase.IsValidId(AppointmentId))
        {
            AppointmentId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Goes through the copy constructor, so it throws the same ArgumentException when this record
    /// has no Database.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        Appointment copy = new Appointment((Appointment)this);
        return copy;
    }

    /// <summary>
    /// A null map is replaced by a fresh Hashtable so CopyChildren always receives one; the value
    /// returned is the shallow copy after CopyChildren has been applied to it.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable copiedRecords)
    {
        if (copiedRecords == null)
        {
            copiedRecords = new Hashtable();
        }
        RecordBase copy = CopyShallow();
        CopyChildren((Appointment)copy, copiedRecords);
        return copy;
    }

    /// <summary>
    /// Looks the id up with the table's indexer and casts the result to Appointment.
    /// </summary>
    public static Appointment FindAppointment(DataSetBase dataSet, Guid appointmentId)
    {
        return (Appointment)dataSet.TableOf(DataSetBase.RecordType.AppointmentsTable)[appointmentId];
    }

    public static ArrayList FindAppointments(DataSetBase dataSet, RecordSelectCriteria criteria)
    {
        return dataSet.TableOf(DataSetBase.RecordType.AppointmentsTable).Select(criteria);
    }

    /// <summary>
    /// Reads one column of the raw row, whose name comes from StringDecoder, and turns DBNull into
    /// null so callers only have to test for null.
    /// </summary>
    public static object GetNullableValue(DataRow row)
    {
        object value = row[StringDecoder.DecodeString("\u001B**534.7?4.\u0013>")];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Same read as the overload above but for the given row version, so for example
    /// DataRowVersion.Original yields the value from before uncommitted edits.
    /// </summary>
    public static object GetNullableValue(DataRow row, DataRowVersion version)
    {
        object value = row[StringDecoder.DecodeString("\u001B**534.7?4.\u0013>"), version];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    private void CopyChildren(Appointment copy, Hashtable copiedRecords)
    {
    }

    /// <summary>
    /// Finds the owning PlannerDatabase through an entry in the DataSet's ExtendedProperties; with
    /// no DataSet or no entry the table is left unset, and an entry of another type makes the cast
    /// throw.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        DataSet dataSet = DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (database != null)
            {
                SetDatabaseTable(database.TableOf(DataSetBase.RecordType.AppointmentsTable));
            }
        }
    }

    /// <summary>
    /// Exposes AppointmentId as the generic record key; the setter unboxes to Guid, so null or a
    /// value of another type throws.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get
        {
            return AppointmentId;
        }
        set
        {
            AppointmentId = (Guid)value;
        }
    }

    /// <summary>
    /// Integer view of ShowTimeAs for property mapping; the setter casts without a range check, so
    /// an int that matches no enum member is stored as it is.
    /// </summary>
    [PropertyMapping("ShowTimeAs")]
    public virtual int ShowTimeAsAsint
    {
        get
        {
            return (int)ShowTimeAs;
        }
        set
        {
            ShowTimeAs = (Dalriza.Achieve.DWP.ShowTimeAs)value;
        }
    }

    /// <summary>
    /// Same integer mapping as ShowTimeAsAsint, applied to CompletionState.
    /// </summary>
    [PropertyMapping("CompletionState")]
    public virtual int CompletionStateAsint
    {
        get
        {
            return (int)CompletionState;
        }
        set
        {
            CompletionState = (Dalriza.Achieve.DWP.AppointmentCompletionState)value;
        }
    }

    /// <summary>
    /// Trace: with label A cached, a call while LabelId is still A returns the cached record; after
    /// LabelId becomes B the cache is dropped and B is looked up in the labels table. A null cache
    /// or a null LabelId never counts as a hit, so each such call looks up again, and with no
    /// Database the result is null.
    /// </summary>
    public virtual ColoredLabelRecord Label
    {
        get
        {
            object labelId = LabelId;
            if (m_label != null)
            {
                if (labelId != null && labelId.Equals(m_labelKey))
                {
                    return m_label;
                }
                m_label = null;
                m_labelKey = labelId;
            }
            PlannerDatabase database = Database;
            if (database != null)
            {
                m_label = (ColoredLabelRecord)database.TableOf(DataSetBase.RecordType.LabelsTable)[labelId];
                m_labelKey = labelId;
            }
            return m_label;
        }
    }

    /// <summary>
    /// Same cache rule as Label, but the record comes from the database's MasterProjects collection
    /// by ProjectId.
    /// </summary>
    public virtual Project3 MasterProject
    {
        get
        {
            object projectId = ProjectId;
            if (m_masterProject != null)
            {
                if (projectId != null && projectId.Equals(m_masterProjectKey))
                {
                    return m_masterProject;
                }
                m_masterProject = null;
                m_masterProjectKey = projectId;
            }
            PlannerDatabase database = Database;
            if (database != null)
            {
                m_masterProject = (Project3)database.MasterProjects[projectId];
                m_masterProjectKey = projectId;
            }
            return m_masterProject;
        }
    }

    /// <summary>
    /// Same cache rule as Label, resolved by TaskId through MasterTasks.
    /// </summary>
    public virtual TaskRecord AssociatedTask
    {
        get
        {
            object taskId = TaskId;
            if (m_associatedTask != null)
            {
                if (taskId != null && taskId.Equals(m_associatedTaskKey))
                {
                    return m_associatedTask;
                }
                m_associatedTask = null;
                m_associatedTaskKey = taskId;
            }
            PlannerDatabase database = Database;
            if (database != null)
            {
                m_associatedTask = (TaskRecord)database.MasterTasks[taskId];
                m_associatedTaskKey = taskId;
            }
            return m_associatedTask;
        }
    }

    /// <summary>
    /// Same cache rule as Label, resolved by RecurrenceId in the recurrence table.
    /// </summary>
    public virtual RecurringAppointment RecurrenceRecord
    {
        get
        {
            object recurrenceId = RecurrenceId;
            if (m_recurrence != null)
            {
                if (recurrenceId != null && recurrenceId.Equals(m_recurrenceKey))
                {
                    return m_recurrence;
                }
                m_recurrence = null;
                m_recurrenceKey = recurrenceId;
            }
            PlannerDatabase database = Database;
            if (database != null)
            {
                m_recurrence = (RecurringAppointment)database.TableOf(DataSetBase.RecordType.AppointmentRecurrenceTable)[recurrenceId];
                m_recurrenceKey = recurrenceId;
            }
            return m_recurrence;
        }
        // Setting a series stores it with its id as key, so the next get returns it without a
        // lookup; after setting null the cache is empty and the next get looks up Guid.Empty in
        // the table.
        set
        {
            // The appointment joins the series (or, with null, leaves it).
            RecurrenceId = value != null ? value.RecurrenceId : Guid.Empty;
            m_recurrence = value;
            m_recurrenceKey = RecurrenceId;
        }
    }

    public override int RecordType
    {
        get
        {
            return 0;
        }
    }

    public static int DefaultKind
    {
        get
        {
            return 0;
        }
    }

    /// <summary>
    /// Casts the base ParentCollection, so a parent of another collection type makes the getter
    /// throw.
    /// </summary>
    public virtual AppointmentCollection Collection
    {
        get
        {
            return (AppointmentCollection)ParentCollection;
        }
        set
        {
            ParentCollection = value;
        }
    }

    /// <summary>
    /// A null base database stays null, and the lookups above then return null; a base database of
    /// another type makes the cast throw.
    /// </summary>
    public virtual PlannerDatabase Database
    {
        get
        {
            return (PlannerDatabase)DatabaseBase;
        }
    }

    public override string RecordTypeDisplayName
    {
        get
        {
            return StringDecoder.DecodeString("\u001B**534.7?4.");
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            return string.Empty;
        }
    }

    public class AppointmentMarker
    {
        public AppointmentMarker()
        {
        }
    }
}
