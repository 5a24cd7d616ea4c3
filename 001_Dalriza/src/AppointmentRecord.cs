/*
 * Drives a form page that arranges its panels with nested SpringerLayout instances and binds two
 * record grids to result-area and project collections. It also wraps appointment and
 * recurrence-deletion data rows in typed record classes, whose accessors read fixed column indices
 * and map DBNull to defaults. Appointment adds behaviour on top of those accessors: brushes,
 * reminder due times, content copying and display text. Related records (label, master project,
 * recurrence pattern) are looked up once and cached until their id column changes.
 * TimeChartAppointment wraps one Appointment for a calendar view, forwarding most queries to it
 * and caching only its recurring flag.
 */
using Dalriza.Common.Layout;

public partial class AppointmentForm {
    /// <summary>
    /// Initializes a new instance of the form.
    /// </summary>
    public AppointmentForm() {
        // components is cleared before InitializeComponent runs, and the container it then holds
        // is passed to each SpringerLayout constructor below.
        components = null;

        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();

        // m_UpperPanel is split horizontally between the left and right panels with weights 0.75
        // and 1d; the vertical layout below then places this same m_UpperPanel inside m_MainPanel,
        // so the two layouts are nested.
        this.m_HorizontalSpringer = new SpringerLayout(this.components);
        m_HorizontalSpringer.SetContainer(m_UpperPanel);
        m_HorizontalSpringer.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Horizontal);
        m_HorizontalSpringer.AddControl(m_LeftPanel, 0.75);
        m_HorizontalSpringer.AddControl(m_RightPanel, 1d);

        // Splits m_MainPanel vertically between m_UpperPanel, which already carries the horizontal
        // layout, and m_LowerPanel, again with weights 0.75 and 1d.
        this.m_VerticalSpringer = new SpringerLayout(this.components);
        m_VerticalSpringer.SetContainer(m_MainPanel);
        m_VerticalSpringer.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Vertical);
        m_VerticalSpringer.AddControl(m_UpperPanel, 0.75);
        m_VerticalSpringer.AddControl(m_LowerPanel, 1d);
    }

    #region Windows.Forms Class Initialization


    /// <summary>
    /// Base initialization runs first, then both grids are registered and the icon, title label and
    /// mission statement editor are registered as non-modify controls with the record type code
    /// object.
    /// </summary>
    protected override void InitializeControls() {
        base.InitializeControls();

        RegisterRecordGrid(m_AppointmentsGrid);
        RegisterRecordGrid(m_ResultsGrid);

        base.GetRecordTypeCode().RegisterNonModifyControl(turtleIcon);
        base.GetRecordTypeCode().RegisterNonModifyControl(m_TitleLabel);
        base.GetRecordTypeCode().RegisterNonModifyControl(m_MissionStatementEditor);
    }

    #endregion

    /// <summary>
    /// When on is true, the result-areas table is registered and both grids get fresh collections
    /// and record views 210 and 7000. When on is false, the collections from an earlier load are
    /// kept, so the wizard data source below wraps whatever m_Appointments holds at that point.
    /// </summary>
    protected override void LoadData(bool on) {
        base.LoadData(on);
        base.GetRecordTypeCode();

        // A switch on a bool with only a true case acts as a plain if; false falls through to the
        // question setup.
        switch (on) {
            case true: {
                RegisterRecordTable((RecordTable) GetMainDatabase().TableOf(DataSetBase.RecordType.ResultAreasTable));

                m_Appointments = new ResultAreaCollection(GetMainDatabase(), null);
                m_AppointmentsGrid.SetRecordCollection(m_Appointments);
                m_AppointmentsGrid.SetRecordView(this.GetDocument().GetRecordView(210L));

                m_Results = new ProjectCollection2(GetMainDatabase(), null);
                m_ResultsGrid.SetRecordCollection(m_Results);
                m_ResultsGrid.SetRecordView(this.GetDocument().GetRecordView(7000L));
                break;
            }
        }

        // Questions is read through the WizardForm.WizardPage type. The first load builds the
        // question source over m_Appointments and starts at item 0; later loads only refresh the
        // selected result area.
        if (((WizardForm.WizardPage) this).Questions == null) {
            this.Questions = new CollectionDataSource(m_Appointments);
            CurrentItemNumber = 0;
        } else {
            SelectedResultAreaChanged();
        }
    }

    /// <summary>
    /// Repeats what the text and check change handlers do, so the selected area holds the editor's
    /// current values even if no change event fired, and only then flushes pending edits of both
    /// grids.
    /// </summary>
    protected override void SaveData() {
        base.SaveData();

        if (m_SelectedArea != null) {
            m_SelectedArea.MissionStatement = m_MissionStatementEditor.Text;
            base.GetRecordTypeCode().SetFocusArea(m_SelectedArea, m_ActiveCheckBox.Checked);
        }

        m_AppointmentsGrid.UpdateData();
        m_ResultsGrid.UpdateData();
    }

    /// <summary>
    /// Adds no checks of its own; the result is exactly the base validation result.
    /// </summary>
    protected override bool ValidateData() {
        if (!base.ValidateData()) {
            return false;
        }

        return true;
    }

    /// <summary>
    /// After the base moves to the current item, the selected-area controls are refreshed to match
    /// it.
    /// </summary>
    protected override void UpdateItemInfo() {
        base.UpdateItemInfo();

        SelectedResultAreaChanged();
    }

    /// <summary>
    /// Only rows of m_ResultsGrid are recoloured. The direct cast to Project3 throws for other list
    /// objects, and the column-existence check skips record views that lack the decoded column
    /// instead of failing on the cell lookup.
    /// </summary>
    protected override void UpdateRowCellAppearance(NoteItemView grid, NoteItemView.GridRowArgs row) {
        base.UpdateRowCellAppearance(grid, row);

        if (grid == m_ResultsGrid) {
            Project3 project = (Project3) row.GetListObject();
            if (project != null && row.GetGridRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\"."))) {
                row.GetGridRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(project.ScheduleStatus, this.GetDocument());
            }
        }
    }


    /// <summary>
    /// The name of the item. Used to find the current selected item in the toolbars.
    /// </summary>
    protected override string ToolbarItemName {
        // Uses the document's plural term, so the matching toolbar item follows whatever term the
        // document defines.
        get {
            return this.GetDocument().GetPluralTerm();
        }
    }

    /// <summary>
    /// Writes the mission statement into the selected area on every keystroke; with no area
    /// selected the text is not stored anywhere.
    /// </summary>
    private void m_TextChangeComponent_TextChanged(object sender, System.EventArgs e) {
        if (m_SelectedArea != null) {
            m_SelectedArea.MissionStatement = m_MissionStatementEditor.Text;
        }
    }

    /// <summary>
    /// Pushes the checkbox state to SetFocusArea at once, mirroring the step in SaveData.
    /// </summary>
    private void m_CheckChangeComponent_CheckChanged(object sender, System.EventArgs e) {
        if (m_SelectedArea != null) {
            base.GetRecordTypeCode().SetFocusArea(m_SelectedArea, m_ActiveCheckBox.Checked);
        }
    }

    /// <summary>
    /// The as-cast makes records that are not Project3 a no-op rather than an exception.
    /// </summary>
    private void m_ResultsGrid_RecolorRow(object sender, BindingInfo e) {
        Project3 project = e.GetRecord() as Project3;
        if (project != null) {
            ProjectGridForm.ApplyEffort(this.GetDocument(), project);
        }
    }
}

public partial class AppointmentRecord : RecordBase {
    /// <summary>
    /// Indexes the appointments table by id and casts the result, so a record of another type in
    /// that table throws InvalidCastException.
    /// </summary>
    public static Appointment GetAppointmentById(DataSetBase db, System.Guid recordId) {
        return (Appointment)db.TableOf(DataSetBase.RecordType.AppointmentsTable)[recordId];
    }

    /// <summary>
    /// Runs the criteria against the appointments table and converts the matches to a typed
    /// Appointment array.
    /// </summary>
    public static Appointment[] GetAppointmentsByCriteria(DataSetBase db, Dalriza.Record.RecordSelectCriteria criteria) {
        return (Appointment[])db.TableOf(DataSetBase.RecordType.AppointmentsTable).Select(criteria).ToArray(typeof(Appointment));
    }

    /// <summary>
    /// Database is dereferenced directly, so this requires the record to be attached; a detached
    /// record throws NullReferenceException here.
    /// </summary>
    public override System.Reflection.PropertyInfo GetProperty(string name) {
        PlannerDatabase db = Database;
        return db.TableOf(DataSetBase.RecordType.AppointmentsTable).GetPropertyInfo(name);
    }

    /// <summary>
    /// Same precondition as GetProperty: the record must be attached to a PlannerDatabase.
    /// </summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] names) {
        PlannerDatabase db = Database;
        return db.TableOf(DataSetBase.RecordType.AppointmentsTable).GetPropertyInfo(names);
    }

    /// <summary>
    /// Gets the record value from the data row. If the value was null, returns null, otherwise returns the data row value.
    /// </summary>
    /// <param name="row">The row.</param>
    public static object GetRowValue(System.Data.DataRow row) {
        // Reads the column named by the decoded string and turns DBNull into null, so callers test
        // for null instead of DBNull.
        object recordId = row[StringDecoder.DecodeString("\u001B**534.7?4.\u0013>")];
        if (recordId is System.DBNull) {
            return null;
        }
        return recordId;
    }

    /// <summary>
    /// Gets the record value from the data row. If the value was null, returns null, otherwise returns the data row value.
    /// </summary>
    /// <param name="row">The row.</param>
    public static object GetRowValue(System.Data.DataRow row, System.Data.DataRowVersion version) {
        // Same as the single-argument overload, but reads the requested DataRowVersion, for
        // example Original to see the value before pending edits.
        object recordId = row[StringDecoder.DecodeString("\u001B**534.7?4.\u0013>"), version];
        if (recordId is System.DBNull) {
            return null;
        }
        return recordId;
    }

    /// <summary>
    /// The PlannerDatabase is taken from the DataSet's ExtendedProperties under a decoded key. With
    /// no DataSet or no such entry, no table is bound and the method returns silently.
    /// </summary>
    protected override void InitializeDatabaseTable() {
        System.Data.DataSet set = DataSet;
        if (set != null) {
            PlannerDatabase db = (PlannerDatabase) ((System.Collections.Hashtable) set.ExtendedProperties)[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null) {
                SetDatabaseTable(db.TableOf(DataSetBase.RecordType.AppointmentsTable));
            }
        }
    }

    /// <summary>
    /// Gets the record id for this record. A BusinessRecord is uniquely identified with a record id.
    /// </summary>
    /// <value>The record id.</value>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId {
        // Exposes AppointmentId as the generic record id.
        get {
            return AppointmentId;
        }
        set {
            // Unboxes to Guid, so a non-Guid value throws InvalidCastException and null throws
            // NullReferenceException.
            AppointmentId = (System.Guid) value;
        }
    }

    /// <summary>
    /// Like every accessor below, this reads a fixed column index (1 here) and maps DBNull to a
    /// default (an empty string here). Reordering the table's columns would misroute all of them.
    /// </summary>
    [FieldMapping("Subject")]
    [PropertyMapping("Subject")]
    public virtual string Subject {
        get {
            object value = this[1];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[1] = value;
        }
    }

    [FieldMapping("Location")]
    [PropertyMapping("Location")]
    public virtual string Location {
        get {
            object value = this[2];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[2] = value;
        }
    }

    [FieldMapping("Keywords")]
    [PropertyMapping("Keywords")]
    public virtual string Keywords {
        get {
            object value = this[3];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[3] = value;
        }
    }

    /// <summary>
    /// Column 4; DBNull reads as false.
    /// </summary>
    [FieldMapping("IsAllDayEvent")]
    [PropertyMapping("IsAllDayEvent")]
    public virtual bool IsAllDayEvent {
        get {
            object value = this[4];
            if (value is System.DBNull) {
                return false;
            }
            return (bool) value;
        }
        set {
            this[4] = value;
        }
    }

    /// <summary>
    /// True when column 5 holds a value. Update and InitializeReminder check it before trusting
    /// StartDateTime.
    /// </summary>
    [FieldMapping("HasStartDateTime")]
    public virtual bool HasStartDateTime {
        get {
            return !(this[5] is System.DBNull);
        }
    }

    /// <summary>
    /// True when column 6 holds a value. TimeChartAppointment.Update checks it before copying
    /// EndDateTime.
    /// </summary>
    [FieldMapping("HasEndDateTime")]
    public virtual bool HasEndDateTime {
        get {
            return !(this[6] is System.DBNull);
        }
    }

    /// <summary>
    /// DBNull reads as 100000, and larger stored values are capped on read: 250000 reads as 100000,
    /// while 5 reads as 5. The setter stores values uncapped.
    /// </summary>
    [FieldMapping("Priority")]
    [PropertyMapping("Priority")]
    public virtual int Priority {
        get {
            object value = this[7];
            if (value is System.DBNull) {
                return 100000;
            }
            return System.Math.Min((int) value, 100000);
        }
        set {
            this[7] = value;
        }
    }

    /// <summary>
    /// Column 9; DBNull reads as 0.
    /// </summary>
    [PropertyMapping("MeetingId")]
    [FieldMapping("MeetingId")]
    public virtual int MeetingId {
        get {
            object value = this[9];
            if (value is System.DBNull) {
                return 0;
            }
            return (int) value;
        }
        set {
            this[9] = value;
        }
    }

    [PropertyMapping("HasReminder")]
    [FieldMapping("HasReminder")]
    public virtual bool HasReminder {
        get {
            object value = this[10];
            if (value is System.DBNull) {
                return false;
            }
            return (bool) value;
        }
        set {
            this[10] = value;
        }
    }

    /// <summary>
    /// Column 11, DBNull reads as 0. GetReminderTime subtracts this value in minutes from the due
    /// time.
    /// </summary>
    [FieldMapping("ReminderTime")]
    [PropertyMapping("ReminderTime")]
    public virtual int ReminderTime {
        get {
            object value = this[11];
            if (value is System.DBNull) {
                return 0;
            }
            return (int) value;
        }
        set {
            this[11] = value;
        }
    }

    [FieldMapping("ReminderSound")]
    [PropertyMapping("ReminderSound")]
    public virtual string ReminderSound {
        get {
            object value = this[12];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[12] = value;
        }
    }

    /// <summary>
    /// Stored as an int. DBNull reads as Busy, and the int is cast to the enum without a range
    /// check, so an undefined stored number passes through and CreateTimeBarBrush falls to its
    /// default case.
    /// </summary>
    [FieldMapping("ShowTimeAs")]
    public virtual Dalriza.Achieve.DWP.ShowTimeAs ShowTimeAs {
        get {
            object value = this[13];
            if (value is System.DBNull) {
                return Dalriza.Achieve.DWP.ShowTimeAs.Busy;
            }
            return (Dalriza.Achieve.DWP.ShowTimeAs) (int) value;
        }
        set {
            this[13] = (int) value;
        }
    }

    /// <summary>
    /// Gives property-mapped consumers an int under the "ShowTimeAs" mapping, while the field
    /// mapping stays on the enum property; both routes go through the same column 13.
    /// </summary>
    [PropertyMapping("ShowTimeAs")]
    public virtual int ShowTimeAsAsint {
        get {
            return (int) ShowTimeAs;
        }
        set {
            ShowTimeAs = (Dalriza.Achieve.DWP.ShowTimeAs) value;
        }
    }

    /// <summary>
    /// Converts the enum to text through ResourceAvailability.ValueOf.
    /// </summary>
    public static string ShowTimeAsToText(Dalriza.Achieve.DWP.ShowTimeAs value) {
        return ResourceAvailability.ValueOf(value);
    }

    /// <summary>
    /// Parses text back into the enum through ResourceAvailability.Parse.
    /// </summary>
    public static Dalriza.Achieve.DWP.ShowTimeAs ShowTimeAsFromText(string value) {
        return (Dalriza.Achieve.DWP.ShowTimeAs) ResourceAvailability.Parse(typeof(Dalriza.Achieve.DWP.ShowTimeAs), value);
    }

    /// <summary>
    /// The setter parses the text and then goes through the ShowTimeAs setter, so text and enum
    /// writes end up as the same int in column 13.
    /// </summary>
    [FieldMapping("ShowTimeAsText")]
    [RecurringCalendarEvent("ShowTimeAsText")]
    public virtual string ShowTimeAsText {
        get {
            return ShowTimeAsToText(ShowTimeAs);
        }
        set {
            ShowTimeAs = ShowTimeAsFromText(value);
        }
    }

    [PropertyMapping("BillingInformation")]
    [FieldMapping("BillingInformation")]
    public virtual string BillingInformation {
        get {
            object value = this[14];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[14] = value;
        }
    }

    [FieldMapping("CompanyText")]
    [PropertyMapping("CompanyText")]
    public virtual string CompanyText {
        get {
            object value = this[15];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[15] = value;
        }
    }

    [FieldMapping("MileageInformation")]
    [PropertyMapping("MileageInformation")]
    public virtual string MileageInformation {
        get {
            object value = this[16];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[16] = value;
        }
    }

    [FieldMapping("Notes")]
    [PropertyMapping("Notes")]
    public virtual string Notes {
        get {
            object value = this[17];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[17] = value;
        }
    }

    [FieldMapping("ActualWorkTime")]
    [PropertyMapping("ActualWorkTime")]
    public virtual int ActualWorkTime {
        get {
            object value = this[19];
            if (value is System.DBNull) {
                return 0;
            }
            return (int) value;
        }
        set {
            this[19] = value;
        }
    }

    [PropertyMapping("EvaluationScore")]
    [FieldMapping("EvaluationScore")]
    public virtual int EvaluationScore {
        get {
            object value = this[20];
            if (value is System.DBNull) {
                return 0;
            }
            return (int) value;
        }
        set {
            this[20] = value;
        }
    }

    [PropertyMapping("EvaluationNotes")]
    [FieldMapping("EvaluationNotes")]
    public virtual string EvaluationNotes {
        get {
            object value = this[21];
            if (value is System.DBNull) {
                return System.String.Empty;
            }
            return (string) value;
        }
        set {
            this[21] = value;
        }
    }

    [FieldMapping("IsMVP")]
    [PropertyMapping("IsMVP")]
    public virtual bool IsMVP {
        get {
            object value = this[22];
            if (value is System.DBNull) {
                return false;
            }
            return (bool) value;
        }
        set {
            this[22] = value;
        }
    }

    [PropertyMapping("IsRecurring")]
    [FieldMapping("IsRecurring")]
    public virtual bool IsRecurring {
        get {
            object value = this[23];
            if (value is System.DBNull) {
                return false;
            }
            return (bool) value;
        }
        set {
            this[23] = value;
        }
    }

    [PropertyMapping("BreaksRecurrence")]
    [FieldMapping("BreaksRecurrence")]
    public virtual bool BreaksRecurrence {
        get {
            object value = this[24];
            if (value is System.DBNull) {
                return false;
            }
            return (bool) value;
        }
        set {
            this[24] = value;
        }
    }

    /// <summary>
    /// True when column 26 holds a value.
    /// </summary>
    [FieldMapping("HasRecurrenceDate")]
    public virtual bool HasRecurrenceDate {
        get {
            return !(this[26] is System.DBNull);
        }
    }

    [FieldMapping("IsForeign")]
    [PropertyMapping("IsForeign")]
    public virtual bool IsForeign {
        get {
            object value = this[27];
            if (value is System.DBNull) {
                return false;
            }
            return (bool) value;
        }
        set {
            this[27] = value;
        }
    }

    [FieldMapping("IsPrivate")]
    [PropertyMapping("IsPrivate")]
    public virtual bool IsPrivate {
        get {
            object value = this[28];
            if (value is System.DBNull) {
                return false;
            }
            return (bool) value;
        }
        set {
            this[28] = value;
        }
    }

    /// <summary>
    /// Guid.Empty and DBNull are one state: Empty is written as DBNull, and DBNull reads back as
    /// Empty.
    /// </summary>
    [FieldMapping("PTCTag")]
    [PropertyMapping("PTCTag")]
    public virtual System.Guid PTCTag {
        get {
            object value = this[29];
            if (!(value is System.DBNull)) {
                return (System.Guid) value;
            }
            return System.Guid.Empty;
        }
        set {
            System.Guid guid = System.Guid.Empty;
            if (guid.Equals(value)) {
                this[29] = System.DBNull.Value;
                return;
            }
            this[29] = value;
        }
    }

    /// <summary>
    /// True when column 30 holds a value. GetReminderDueTime and HasNextReminderDate branch on it.
    /// </summary>
    [FieldMapping("HasLastExpiredReminder")]
    public virtual bool HasLastExpiredReminder {
        get {
            return !(this[30] is System.DBNull);
        }
    }

    /// <summary>
    /// True when column 31 holds a value.
    /// </summary>
    [FieldMapping("HasDateModified")]
    public virtual bool HasDateModified {
        get {
            return !(this[31] is System.DBNull);
        }
    }

    /// <summary>
    /// Gets the label record that this appointment uses. This member is a lazy initialized member.
    /// </summary>
    /// <value>The label.</value>
    public virtual ColoredLabelRecord Label {
        // The cached label is reused only while LabelId equals the id it was loaded for. A changed
        // or null id drops the cache and queries the labels table again. A null lookup result is
        // never cached, so such calls hit the table each time, and with no Database the getter
        // returns null.
        get {
            object dbParentId = LabelId;
            if (_label != null) {
                if (dbParentId != null && dbParentId.Equals(_labelDbParentId)) {
                    return _label;
                }
                _label = null;
                _labelDbParentId = dbParentId;
            }
            PlannerDatabase db = Database;
            if (db != null) {
                _label = (ColoredLabelRecord)db.TableOf(DataSetBase.RecordType.LabelsTable)[dbParentId];
                _labelDbParentId = dbParentId;
            }
            return _label;
        }
    }

    /// <summary>
    /// Uses the same id-keyed cache as Label, but resolves ProjectId through db.MasterProjects
    /// instead of a table.
    /// </summary>
    public virtual Project3 MasterProject {
        get {
            object dbParentId = ProjectId;
            if (_projectAppointment != null) {
                if (dbParentId != null && dbParentId.Equals(_projectAppointmentDbParentId)) {
                    return _projectAppointment;
                }
                _projectAppointment = null;
                _projectAppointmentDbParentId = dbParentId;
            }
            PlannerDatabase db = Database;
            if (db != null) {
                _projectAppointment = (Project3)db.MasterProjects[dbParentId];
                _projectAppointmentDbParentId = dbParentId;
            }
            return _projectAppointment;
        }
    }

    /// <summary>
    /// Uses the same cache pattern, looking RecurrenceId up in the appointment recurrence table.
    /// </summary>
    public virtual RecurringAppointment RecurrenceRecord {
        get {
            object dbParentId = RecurrenceId;
            if (_recurrenceAppointment != null) {
                if (dbParentId != null && dbParentId.Equals(_recurrenceAppointmentDbParentId)) {
                    return _recurrenceAppointment;
                }
                _recurrenceAppointment = null;
                _recurrenceAppointmentDbParentId = dbParentId;
            }
            PlannerDatabase db = Database;
            if (db != null) {
                _recurrenceAppointment = (RecurringAppointment)db.TableOf(DataSetBase.RecordType.AppointmentRecurrenceTable)[dbParentId];
                _recurrenceAppointmentDbParentId = dbParentId;
            }
            return _recurrenceAppointment;
        }
    }

    /// <summary>
    /// Constant type code 0 for appointment records; DeletionRecord uses 2.
    /// </summary>
    public override int RecordType {
        get {
            return 0;
        }
    }

    /// <summary>
    /// Static member returning the same constant as RecordType. Appointment hides it with a string
    /// property of the same name.
    /// </summary>
    public static int IsDetailsEnabled {
        get {
            return 0;
        }
    }

    /// <summary>
    /// Gets or sets the parent collection this record is a member of.
    /// </summary>
    /// <value>The parent collection.</value>
    public virtual AppointmentListBase Collection {
        // Casts ParentCollection, so a parent of any other type throws InvalidCastException on
        // read.
        get {
            return (AppointmentListBase) this.ParentCollection;
        }
        set {
            this.ParentCollection = value;
        }
    }

    /// <summary>
    /// Gets the database this record is a member of. This member returns null if the record is not attached to the database.
    /// </summary>
    public virtual PlannerDatabase Database {
        get {
            return (PlannerDatabase) DatabaseBase;
        }
    }

    /// <summary>
    /// Empty schema holder that Appointment.ExtendedSchema derives from.
    /// </summary>
    public class SchemaInfo {
    }
}

public partial class Appointment : AppointmentRecord {
    /// <summary>
    /// Initializes a new instance of the Appointment class.
    /// </summary>
    public Appointment(System.Data.DataRowView row): base(row) {
    }




    /// <summary>
    /// Hides the base overload. Instead of the raw column value, it resolves the PlannerDatabase
    /// from the row's DataSet, finds the Appointment bound to the row and returns its id as an
    /// EventId. A row with no matching record fails on the null appointment.
    /// </summary>
    public static new EventId GetRowValue(System.Data.DataRow row) {
        PlannerDatabase db = DataSetBase.GetRootFromDataSet(row.Table.DataSet);
        Appointment appointment = (Appointment)db.TableOf(DataSetBase.RecordType.AppointmentsTable).GetRecordForRow(row);
        return new EventId(appointment.AppointmentId);
    }

    /// <summary>
    /// Wraps AppointmentId in a new EventId on each call.
    /// </summary>
    public EventId GetAppointmentId() {
        return new EventId(AppointmentId);
    }

    public RecurringAppointment GetRecurrence() {
        return RecurrenceRecord;
    }

    /// <summary>
    /// Separates the appointment out of the recurrence pattern. To do this,
    /// the RecurrenceDate appointment in the recurrence pattern is marked as
    /// deleted and the appointment is turned into a normal appointment by
    /// calling MakeNonRecurring.
    /// </summary>
    public virtual void SeparateFromRecurrence() {
        // The occurrence is deleted using the current RecurrenceDate before MakeNonRecurring runs;
        // both calls pass false.
        DeleteAppointmentOccurrence(RecurrenceDate, false);
        MakeNonRecurring(false);
    }

    /// <summary>
    /// Creates a background brush for the appointment for placing into a grid cell or calendar appointment.
    /// </summary>
    public virtual System.Drawing.Brush CreateBackgroundBrush() {
        // Precedence is the appointment's own label, then the master project's label when HasLabel
        // is set, then white. The white brush is a clone because the shared stock brushes in
        // Brushes must not be disposed, while the caller may dispose the returned brush.
        ColoredLabelRecord label = Label;
        if (label != null) {
            return label.CreateBrush();
        }
        Project3 project = MasterProject;
        if (project != null && project.HasLabel) {
            return project.LabelDataRecord.CreateBrush();
        }
        return ((System.Drawing.Brush) System.Drawing.Brushes.White.Clone());
    }

    /// <summary>
    /// Creates the timebar brush to show the user info on their time availability.
    ///
    ///  Free, Busy and Out of Office appointments get a solid color, Tentative appointments
    ///  get a hatched pattern.
    /// </summary>
    public virtual System.Drawing.Brush CreateTimeBarBrush() {
        // Each case builds a new brush from the static colours set in the static constructor. Any
        // value outside the four listed cases, such as an undefined int read from column 13, gets
        // a cloned blue brush.
        switch (ShowTimeAs) {
            case Dalriza.Achieve.DWP.ShowTimeAs.Free: {
                return new System.Drawing.SolidBrush(_free);
            }
            case Dalriza.Achieve.DWP.ShowTimeAs.Busy: {
                return new System.Drawing.SolidBrush(_busy);
            }
            case Dalriza.Achieve.DWP.ShowTimeAs.Tentative: {
                return new System.Drawing.Drawing2D.HatchBrush(_tentativeStyle, _tentativeForeColor, _tentativeBackColor);
            }
            case Dalriza.Achieve.DWP.ShowTimeAs.OutOfOffice: {
                return new System.Drawing.SolidBrush(_outOfOffice);
            }
            default: {
                return ((System.Drawing.Brush) System.Drawing.Brushes.Blue.Clone());
            }
        }
    }

    /// <param name="source"></param>
    /// <param name="copyTime"></param>
    public virtual void CopyContent(Appointment source, bool copyTime) {
        // Every write goes through the setters, so Keywords is normalized again. Start and end are
        // copied only when copyTime is true. Ids, PTCTag, LastExpiredReminder and the recurrence
        // fields (IsRecurring, BreaksRecurrence) are not copied.
        Subject = source.Subject;
        Location = source.Location;
        Keywords = source.Keywords;
        IsAllDayEvent = source.IsAllDayEvent;
        if (copyTime) {
            StartDateTime = source.StartDateTime;
            EndDateTime = source.EndDateTime;
        }
        Priority = source.Priority;
        LabelId = source.LabelId;
        MeetingId = source.MeetingId;
        HasReminder = source.HasReminder;
        ReminderTime = source.ReminderTime;
        ReminderSound = source.ReminderSound;
        ShowTimeAs = source.ShowTimeAs;
        BillingInformation = source.BillingInformation;
        CompanyText = source.CompanyText;
        MileageInformation = source.MileageInformation;
        Notes = source.Notes;
        ProjectId = source.ProjectId;
        ActualWorkTime = source.ActualWorkTime;
        EvaluationScore = source.EvaluationScore;
        EvaluationNotes = source.EvaluationNotes;
        IsMVP = source.IsMVP;
        IsForeign = source.IsForeign;
        IsPrivate = source.IsPrivate;
    }

    /// <summary>
    /// With a reminder, the reminder fires ReminderTime minutes before the due time: a due time of
    /// 10:00 with ReminderTime 15 gives 9:45. Without a reminder, the due time is returned
    /// unchanged.
    /// </summary>
    public virtual System.DateTime GetReminderTime() {
        System.DateTime dueTime = GetReminderDueTime();
        if (HasReminder) {
            return dueTime.AddMinutes(-ReminderTime);
        }
        return dueTime;
    }

    /// <summary>
    /// A non-recurring appointment, or a recurring one with no pattern record, is due at
    /// StartDateTime. Otherwise the pattern searches forward from the date part of
    /// LastExpiredReminder, and the date it finds is combined with StartDateTime. DateTime.MaxValue
    /// means there is no further occurrence.
    /// </summary>
    public virtual System.DateTime GetReminderDueTime() {
        System.DateTime startTime = StartDateTime;
        if (IsRecurring) {
            RecurringAppointment pattern = RecurrenceRecord;
            if (pattern != null) {
                // This getter writes to the record: a missing LastExpiredReminder is set to
                // yesterday, and HasLastExpiredReminder is true from then on.
                if (!HasLastExpiredReminder) {
                    LastExpiredReminder = System.DateTime.Today.AddDays(-1);
                }
                System.DateTime date = LastExpiredReminder.Date;
                if (pattern.GetNextReminderDate(HasLastExpiredReminder, ref date)) {
                    startTime = DurationParser.CombineDateAndTime(date, startTime);
                } else {
                    return System.DateTime.MaxValue;
                }
            }
        }
        return startTime;
    }

    /// <summary>
    /// Without a start time, nothing changes. Otherwise the reminder is switched on with a
    /// 15-minute lead.
    /// </summary>
    public virtual void InitializeReminder() {
        if (HasStartDateTime) {
            HasReminder = true;
            ReminderTime = 15;
        }
    }

    /// <summary>
    /// For a recurring appointment with a reminder, the current due time becomes
    /// LastExpiredReminder, and the reminder stays on only if the pattern has another date. Any
    /// other appointment just turns the reminder off and records StartDateTime.
    /// </summary>
    public virtual void DismissReminder() {
        if (IsRecurring && HasReminder) {
            System.DateTime dueTime = GetReminderDueTime();
            // Caps how far back the stored date can lie. A due time 8 days ago is stored as today
            // minus 5 days, while one 3 days ago is stored as is. MaxValue is not before today and
            // is stored unchanged.
            if (dueTime < System.DateTime.Today && DurationParser.DaysBetween(dueTime, System.DateTime.Today) > 5) {
                dueTime = System.DateTime.Today.AddDays(-5);
            }
            LastExpiredReminder = dueTime;
            if (! HasNextReminderDate) {
                HasReminder = false;
            }
        } else {
            HasReminder = false;
            LastExpiredReminder = StartDateTime;
        }
    }

    /// <summary>
    /// Each element is cast to Person2, so any other element type throws InvalidCastException.
    /// Every name is followed by ", ", and removing the last two characters drops the final
    /// separator. With an empty list, the two removed characters are the prefix's trailing spaces,
    /// leaving "A call with".
    /// </summary>
    public void SetSubjectFromNames(System.Collections.ArrayList records) {
        System.Text.StringBuilder subject = new System.Text.StringBuilder("A call with  ");
        foreach (Person2 record in records) {
            subject.AppendFormat("{0}, ", record.FullName);
        }
        subject.Remove(subject.Length - 2, 2);
        Subject = subject.ToString();

        // appointment date/time
        System.DateTime now = System.DateTime.Now;
        // The start is the next full hour today: 14:20 gives 15:00 to 15:30. In hour 23, the
        // current hour is used instead so the date stays valid: 23:40 gives 23:00 to 23:30.
        StartDateTime = new System.DateTime(now.Year, now.Month, now.Day, (now.Hour < 23) ? (now.Hour + 1) : now.Hour, 0, 0);
        EndDateTime = StartDateTime.AddMinutes(30);

        // reminder
        HasReminder = true;
        ReminderTime = 15;
    }

    /// <summary>
    /// Any change stamps local time. The DateModified override below also stamps the pattern when
    /// this appointment breaks recurrence.
    /// </summary>
    protected override void OnRecordChanged() {
        DateModified = System.DateTime.Now;
    }

    /// <summary>
    /// Gets the display text for the appointment.
    /// </summary>
    public virtual string DisplayText {
        // Builds the subject, then the project name between decoded separator strings, then the
        // location after another separator. An empty subject with a project gives only the
        // bracketed name. With neither, only the location part remains, still led by its
        // separator.
        get {
            System.Text.StringBuilder display = new System.Text.StringBuilder();
            Project3 project = MasterProject;
            if (Subject.Length > 0) {
                display.Append(Subject);
                if (project != null) {
                    display.Append(StringDecoder.DecodeString("zr"));
                    display.Append(project.Name);
                    display.Append(StringDecoder.DecodeString("s"));
                }
            } else if (project != null) {
                display.Append(StringDecoder.DecodeString("r"));
                display.Append(project.Name);
                display.Append(StringDecoder.DecodeString("s"));
            }
            if (Location.Length > 0) {
                display.Append(StringDecoder.DecodeString("z\u001Az"));
                display.Append(Location);
            }
            return display.ToString();
        }
    }

    /// <summary>
    /// Hides the static int member of the base with text built like DisplayText but without the
    /// location part.
    /// </summary>
    public new string IsDetailsEnabled {
        get {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            Project3 project = MasterProject;
            if (Subject.Length > 0) {
                text.Append(Subject);
                if (project != null) {
                    text.Append(StringDecoder.DecodeString("zr"));
                    text.Append(project.Name);
                    text.Append(StringDecoder.DecodeString("s"));
                }
            } else if (project != null) {
                text.Append(StringDecoder.DecodeString("r"));
                text.Append(project.Name);
                text.Append(StringDecoder.DecodeString("s"));
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// Values are normalized on write only; reads return the stored value.
    /// </summary>
    public override string Keywords {
        get {
            return base.Keywords;
        }
        set {
            base.Keywords = KeywordFilter.Normalize(value);
        }
    }

    /// <summary>
    /// Runs the same pattern search as GetReminderDueTime without writing LastExpiredReminder,
    /// passing HasLastExpiredReminder as it stands. A non-recurring appointment, or one without a
    /// pattern record, returns false.
    /// </summary>
    public virtual bool HasNextReminderDate {
        get {
            if (IsRecurring) {
                RecurringAppointment pattern = RecurrenceRecord;
                if (pattern != null) {
                    System.DateTime date = LastExpiredReminder.Date;
                    if (pattern.GetNextReminderDate(HasLastExpiredReminder, ref date)) {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Only the setter is overridden. When this appointment breaks recurrence, the same timestamp
    /// is also written to its pattern record, if one is found.
    /// </summary>
    public override System.DateTime DateModified {
        set {
            base.DateModified = value;
            if (BreaksRecurrence) {
                RecurringAppointment pattern = RecurrenceRecord;
                if (pattern != null) {
                    pattern.DateModified = value;
                }
            }
        }
    }

    /// <summary>
    /// Sets the colours CreateTimeBarBrush uses: Free white, Busy blue, Out of Office purple,
    /// Tentative a wide upward diagonal hatch of white on blue.
    /// </summary>
    static Appointment() {
        _free = System.Drawing.Color.White;
        _busy = System.Drawing.Color.Blue;
        _outOfOffice = System.Drawing.Color.Purple;
        _tentativeForeColor = System.Drawing.Color.White;
        _tentativeBackColor = System.Drawing.Color.Blue;
        _tentativeStyle = System.Drawing.Drawing2D.HatchStyle.WideUpwardDiagonal;
    }

    public class ExtendedSchema : AppointmentRecord.SchemaInfo {
    }
}

public partial class TimeChartAppointment : CalendarAppointment {
    /// <summary>
    /// Builds a calendar view over one Appointment. IsRecurring is read once here and cached, so
    /// later changes to the source's flag are not seen. Update then copies times and text across.
    /// </summary>
    public TimeChartAppointment(EventId appointmentId, Appointment source): base(appointmentId) {
        _isRecurring = false;
        _source = source;
        _isRecurring = _source.IsRecurring;
        Update();
    }

    /// <summary>
    /// The copy shares the same Appointment object, so edits through either wrapper change the one
    /// underlying record. Update is not called here.
    /// </summary>
    public TimeChartAppointment(TimeChartAppointment source): base(source) {
        _isRecurring = false;
        _source = source._source;
        _isRecurring = _source.IsRecurring;
    }

    /// <summary>
    /// Returns a wrapper over the same Appointment, not a copy of the record.
    /// </summary>
    public override CalendarAppointment CloneAppointment() {
        TimeChartAppointment clone = new TimeChartAppointment(this);
        return clone;
    }

    /// <summary>
    /// Same shared-source copy as CloneAppointment, returned under the base type.
    /// </summary>
    public override CalendarAppointment CloneTimeChartArea() {
        CalendarAppointment clone = new TimeChartAppointment(this);
        return clone;
    }

    /// <summary>
    /// A start or end column without a value leaves the current calendar time unchanged. Recurring
    /// instances then move to the instance start date from the event id, and the text is always set
    /// to the source's Subject.
    /// </summary>
    public override void Update() {
        if (_source.HasStartDateTime) {
            SetStartDateTime(_source.StartDateTime, false);
        }
        if (_source.HasEndDateTime) {
            SetEndDateTime(_source.EndDateTime, true);
        }
        if (IsRecurring) {
            AdjustInstanceDate(GetAppointmentId().InstanceStartDate);
        }
        SetText(_source.Subject);
    }

    /// <summary>
    /// Creates a background brush for the appointment for placing into a grid cell or calendar appointment.
    /// </summary>
    public override System.Drawing.Brush CreateBackgroundBrush() {
        // Delegates to the underlying Appointment, so brush precedence and ownership follow its
        // rules.
        return _source.CreateBackgroundBrush();
    }

    /// <summary>
    /// Creates the timebar brush to show the user info on their time availability.
    /// </summary>
    public override System.Drawing.Brush CreateTimeBarBrush() {
        // Delegates to the underlying Appointment's ShowTimeAs brush.
        return _source.CreateTimeBarBrush();
    }

    /// <param name="source"></param>
    /// <param name="copyTime"></param>
    public override void CopyContent(CalendarAppointment source, bool copyTime) {
        // The base copy always runs. The underlying record content is copied only when the source
        // is also a TimeChartAppointment, since other calendar appointments have no Appointment to
        // copy from.
        base.CopyContent(source, copyTime);
        TimeChartAppointment sourceAppointment = source as TimeChartAppointment;
        if (sourceAppointment != null) {
            _source.CopyContent(sourceAppointment._source, copyTime);
        }
    }

    /// <summary>
    /// Forwards to the record, so the reminder is set only when the record has a start time.
    /// </summary>
    public override void InitializeReminder() {
        _source.InitializeReminder();
    }

    /// <summary>
    /// When overridden in a derived class, gets a value indicating whether this appointment
    /// is part of a recurring event.
    /// </summary>
    public override bool IsRecurring {
        // Returns the flag captured at construction, not the record's current value.
        get {
            return _isRecurring;
        }
    }

    public Appointment GetAppointment() {
        return _source;
    }

    /// <summary>
    /// Replaces the source without refreshing the cached recurring flag or calling Update.
    /// </summary>
    public void SetAppointment(Appointment value) {
        _source = value;
    }

    public override bool HasReminder {
        get {
            return _source.HasReminder;
        }
    }

    public override bool IsMVP {
        get {
            return _source.IsMVP;
        }
    }

    public override bool BreaksRecurrence {
        get {
            return _source.BreaksRecurrence;
        }
    }

    public override Dalriza.Achieve.DWP.ShowTimeAs ShowTimeAs {
        get {
            return _source.ShowTimeAs;
        }
    }

    /// <summary>
    /// Extends the base text with the record's location and the project name. The name is skipped
    /// when it equals the current text, which Update sets to Subject, so a subject identical to the
    /// project name is not repeated.
    /// </summary>
    public override string DisplayText {
        get {
            System.Text.StringBuilder display = new System.Text.StringBuilder(base.DisplayText);
            if (_source.Location.Length > 0) {
                display.Append(StringDecoder.DecodeString("z\u001Az"));
                display.Append(_source.Location);
            }
            Project3 project = _source.MasterProject;
            if (project != null && project.Name != GetText()) {
                display.Append(StringDecoder.DecodeString("zr"));
                display.Append(project.Name);
                display.Append(StringDecoder.DecodeString("s"));
            }
            return display.ToString();
        }
    }

    /// <summary>
    /// Forwards to the record, where Guid.Empty is stored as DBNull.
    /// </summary>
    public override System.Guid AppointmentPTCTag {
        get {
            return _source.PTCTag;
        }
        set {
            _source.PTCTag = value;
        }
    }
}

public partial class DeletionRecord : RecordBase {
    /// <summary>
    /// Indexes the recurrence-deletions table by id and casts to DeletionEntry.
    /// </summary>
    public static DeletionEntry GetDeletionById(DataSetBase db, System.Guid recordId) {
        return (DeletionEntry)db.TableOf(DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable)[recordId];
    }

    /// <summary>
    /// Runs the criteria on the recurrence-deletions table and returns a typed array.
    /// </summary>
    public static DeletionEntry[] GetDeletionsByCriteria(DataSetBase db, Dalriza.Record.RecordSelectCriteria criteria) {
        return (DeletionEntry[])db.TableOf(DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable).Select(criteria).ToArray(typeof(DeletionEntry));
    }

    /// <summary>
    /// Requires an attached record, since Database is dereferenced directly.
    /// </summary>
    public override System.Reflection.PropertyInfo GetProperty(string name) {
        PlannerDatabase db = Database;
        return db.TableOf(DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable).GetPropertyInfo(name);
    }

    /// <summary>
    /// Same attachment precondition as GetProperty.
    /// </summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] names) {
        PlannerDatabase db = Database;
        return db.TableOf(DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable).GetPropertyInfo(names);
    }

    /// <summary>
    /// Gets the record value from the data row. If the value was null, returns null, otherwise returns the data row value.
    /// </summary>
    /// <param name="row">The row.</param>
    public static object GetRowValue(System.Data.DataRow row) {
        // Reads the column named by the decoded string and maps DBNull to null.
        object recordId = row[StringDecoder.DecodeString("\u001E?6?.354\u0013>")];
        if (recordId is System.DBNull) {
            return null;
        }
        return recordId;
    }

    /// <summary>
    /// Gets the record value from the data row. If the value was null, returns null, otherwise returns the data row value.
    /// </summary>
    /// <param name="row">The row.</param>
    public static object GetRowValue(System.Data.DataRow row, System.Data.DataRowVersion version) {
        // Reads the given DataRowVersion of the same column, again mapping DBNull to null.
        object recordId = row[StringDecoder.DecodeString("\u001E?6?.354\u0013>"), version];
        if (recordId is System.DBNull) {
            return null;
        }
        return recordId;
    }

    /// <summary>
    /// Finds the PlannerDatabase in the DataSet's ExtendedProperties as AppointmentRecord does, but
    /// binds to the recurrence-deletions table.
    /// </summary>
    protected override void InitializeDatabaseTable() {
        System.Data.DataSet set = DataSet;
        if (set != null) {
            PlannerDatabase db = (PlannerDatabase) ((System.Collections.Hashtable) set.ExtendedProperties)[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null) {
                SetDatabaseTable(db.TableOf(DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable));
            }
        }
    }

    /// <summary>
    /// Gets the record id for this record. A BusinessRecord is uniquely identified with a record id.
    /// </summary>
    /// <value>The record id.</value>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId {
        get {
            return DeletionId;
        }
        set {
            // Unboxes to Guid; null or non-Guid values throw.
            DeletionId = (System.Guid) value;
        }
    }

    /// <summary>
    /// True when column 2 holds a value.
    /// </summary>
    [FieldMapping("HasDate")]
    public virtual bool HasDate {
        get {
            return !(this[2] is System.DBNull);
        }
    }

    /// <summary>
    /// Gets the recurrence record that with the recurrence id. This member is a lazy initialized member.
    /// </summary>
    /// <value>The recurrence record.</value>
    public virtual RecurringAppointment RecurrenceRecord {
        // Cached until RecurrenceId changes, following the same rules as AppointmentRecord's
        // lookups: a null id or a null result is never reused.
        get {
            object dbParentId = RecurrenceId;
            if (_recurrence != null) {
                if (dbParentId != null && dbParentId.Equals(_recurrenceDbParentId)) {
                    return _recurrence;
                }
                _recurrence = null;
                _recurrenceDbParentId = dbParentId;
            }
            PlannerDatabase db = Database;
            if (db != null) {
                _recurrence = (RecurringAppointment)db.TableOf(DataSetBase.RecordType.AppointmentRecurrenceTable)[dbParentId];
                _recurrenceDbParentId = dbParentId;
            }
            return _recurrence;
        }
    }

    /// <summary>
    /// Type code 2, kept apart from the appointments' 0.
    /// </summary>
    public override int RecordType {
        get {
            return 2;
        }
    }

    public static int IsDetailsEnabled {
        get {
            return 2;
        }
    }

    /// <summary>
    /// Gets or sets the parent collection this record is a member of.
    /// </summary>
    /// <value>The parent collection.</value>
    public virtual DeletionCollectionBase Collection {
        // The getter throws InvalidCastException if the parent is not a DeletionCollectionBase.
        get {
            return (DeletionCollectionBase) this.ParentCollection;
        }
        set {
            this.ParentCollection = value;
        }
    }

    /// <summary>
    /// Gets the database this record is a member of. This member returns null if the record is not attached to the database.
    /// </summary>
    public virtual PlannerDatabase Database {
        get {
            return (PlannerDatabase) DatabaseBase;
        }
    }

    public class SchemaInfo {
    }
}

/// <summary>
/// Concrete deletion record whose constructors forward to the base, from a database, another entry,
/// a DataRowView or a DataRow.
/// </summary>
public class DeletionEntry : DeletionRecord {
    public DeletionEntry(PlannerDatabase db): base(db) {
    }

    public DeletionEntry(DeletionEntry source): base(source) {
    }

    public DeletionEntry(System.Data.DataRowView row): base(row) {
    }

    public DeletionEntry(System.Data.DataRow row): base(row) {
    }

    /// <summary>
    /// Read-only here; the value comes unchanged from the base.
    /// </summary>
    public override System.Guid RecurrenceId {
        get {
            System.Guid value = base.RecurrenceId;
            return value;
        }
    }

    /// <summary>
    /// Hides the base SchemaInfo by name while deriving from it.
    /// </summary>
    public new class SchemaInfo : DeletionRecord.SchemaInfo {
    }
}
