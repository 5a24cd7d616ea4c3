/*
 * ProjectAppointment presents a TaskRecord as a calendar block: its text comes from the project
 * name, its brush from the project record's label, and it matches only that project's id. The
 * TaskRecord part snapshots its own fields and the linked project record in BeginEdit, and
 * restores or commits them through CancelEdit and EndEdit. It resolves its parent task by climbing
 * the project hierarchy. It exposes grid-column properties that forward to the project record when
 * that record is valid, with fixed fallbacks otherwise. It also totals the week's scheduled time
 * against the time commitment, caches a block-scheduling priority, and raises DataChanged after
 * each real change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;

using Dalriza;
using Dalriza.Record;
using Dalriza.Achieve.PTA;
using Dalriza.WeekView;

public partial class ProjectAppointment : CalendarAppointment
{
  /// <summary>
  /// The copy shares the same TaskRecord object as the source, so changes to the task show through
  /// both appointments.
  /// </summary>
  public ProjectAppointment(ProjectAppointment other)
    : base(other)
  {
    project = other.project;
  }
  public override void Update()
  {
    // GetProjectName yields an empty string when there is no valid project record, leaving only
    // the "( ) " prefix.
    this.SetText(string.Format("( ) {0}", project.GetProjectName()));
  }
  public override Brush CreateBackgroundBrush()
  {
    // Falls back to a new white brush when there is no task or GetProjectRecord reports no valid
    // project record.
    if (project != null && project.GetProjectRecord() != null)
      return project.GetProjectRecord().GetLabelBrush();
    else
      return new SolidBrush(Color.White);
  }
  public override bool IsForProject(Guid projectId)
  {
    // True only for a valid id that equals the linked project record's ProjectId; task ids never
    // match (see IsForTask).
    return RecordBase.IsValidId(projectId) && project != null && project.GetProjectRecord() != null && projectId.Equals(project.GetProjectRecord().ProjectId);
  }
  public override bool IsForTask(Guid taskId)
  {
    return false;
  }
  public override bool IsMVP
  {
    get
    {
      return project.IsMVP;
    }
  }
  public override Dalriza.Achieve.DWP.ShowTimeAs ShowTimeAs
  {
    get
    {
      return Dalriza.Achieve.DWP.ShowTimeAs.Busy;
    }
  }
  public override bool IsDropModeBlock
  {
    get
    {
      return true;
    }
  }
  public TaskRecord GetProject()
  {
    return this.project;
  }
  public override CompletionState CompletionState
  {
    get
    {
      // Always reports NotCompleted, and the setter discards any value assigned.
      return CompletionState.NotCompleted;
    }
    set
    {
    }
  }
}

public partial class TaskRecord
{
  public override bool HasPotentialParentInCollection()
  {
    // Either a set parent project id or a real parent task id is enough to count as having a
    // possible parent.
    return RecordBase.IsSet(parentProjectId) || RecordBase.IsRecordId(ParentTaskId);
  }
  public override void BeginEdit()
  {
    // The flag is raised before base.BeginEdit, and the snapshot that follows is what CancelEdit
    // restores; the project record joins the edit only when it is valid.
    this.isEditing = true;
    base.BeginEdit();
    this.savedExpansionLevel = expansionLevel;
    this.savedTimeCommitment = timeCommitment;
    this.savedTimeUnits = timeUnits;
    this.savedMvpFlag = isMvp;
    if (projectRecord != null && projectRecord.IsValid)
    {
      projectRecord.BeginEdit();
      this.savedDeadline = projectRecord.Deadline;
      this.savedStatus = projectRecord.Status;
      this.savedName = projectRecord.Name;
    }
  }
  public override void CancelEdit()
  {
    base.CancelEdit();
    // Restoring happens only when BeginEdit ran, so a stray cancel leaves the fields untouched.
    if (this.isEditing)
    {
      expansionLevel = this.savedExpansionLevel;
      timeCommitment = this.savedTimeCommitment;
      timeUnits = this.savedTimeUnits;
      isMvp = this.savedMvpFlag;
      if (projectRecord != null && projectRecord.IsValid)
      {
        // After the project record's own cancel, the three saved project values are written back
        // explicitly.
        projectRecord.CancelEdit();
        projectRecord.Deadline = this.savedDeadline;
        projectRecord.Status = this.savedStatus;
        projectRecord.Name = this.savedName;
      }
      this.isEditing = false;
    }
  }
  public override void EndEdit(bool commit)
  {
    base.EndEdit(commit);
    this.isEditing = false;
    if (projectRecord != null && projectRecord.IsValid)
      projectRecord.EndEdit(true);
  }
  public virtual void InitializeParentInfo()
  {
    // Does nothing unless there is a valid project record and the task sits in a
    // ProjectCollection.
    if (projectRecord != null && projectRecord.IsValid && this.GetParentProjects() != null)
    {
      if (projectRecord.HasPotentialParentInCollection())
      {
        Guid parentId = projectRecord.ParentProjectId;
        Project3 nextProject = projectRecord.ParentProject;

        // If nothing comes back for the parent project id and that id is set, the loop climbs
        // ParentProject links, passing each ancestor's ProjectId in turn. It stops at the first
        // non-null result, or leaves the parent null when the chain ends. Example: for project C
        // under B under A, B's id is tried first and then A's.
        TaskRecord potentialParent = this.GetParentProjects().a(projectRecord.ParentProjectId);
        if (potentialParent == null && RecordBase.IsSet(parentId))
          while (potentialParent == null && nextProject != null)
          {
            nextProject = nextProject.ParentProject;
            if (nextProject != null)
            {
              potentialParent = this.GetParentProjects().a(nextProject.ProjectId);
            }
            else
            {
              potentialParent = null;
              break;
            }
          }

        ((RecordBase)this).SetParent(potentialParent);
      }
      else
      {
        ((RecordBase)this).SetParent(null);
      }
    }
  }
  public override void SetExpansionState(bool expanded)
  {
    this.SetAppearanceEnabled(expanded);
  }
  public override bool GetExpansionState()
  {
    return this.GetIsExpanded();
  }
  public override int GetPriority()
  {
    // A valid project record's priority takes precedence over the task's own Priority.
    if (projectRecord != null && projectRecord.IsValid)
      return projectRecord.Priority;
    else
      return Priority;
  }
  public override bool GetPriorityCompleted()
  {
    return (projectRecord != null && projectRecord.IsValid && projectRecord.GetPriorityCompleted());
  }
  public virtual void RefreshScheduledTime(IAppointmentBinding schedule)
  {
    // The total is cleared first so repeated refreshes do not accumulate, and it stays empty when
    // there is no commitment project.
    scheduledTime.Clear();
    if ((timeCommitmentProject != null))
    {
      Guid commitmentGuid = (Guid)timeCommitmentProject.RecordId;
      DateTime startDateTime = this.StartOfTheWeek;
      // The query window runs from StartOfTheWeek to six days after it, e.g. a Monday start gives
      // a Sunday end.
      DateTime endDateTime = startDateTime.AddDays(6);
      ArrayList appointmentCollection = schedule.GetAppointmentsInRange(startDateTime, endDateTime);
      foreach (CalendarAppointment appointment in appointmentCollection)
      {
        // Only appointments whose tag equals the commitment project's record id add their duration
        // to the total.
        if (appointment.AppointmentPTCTag.Equals(commitmentGuid))
        {
          scheduledTime.Add(new Duration(appointment.GetDuration()));
        }
      }
    }

  }
  public override ArrayList GetChildRecords()
  {
    // Returns a fresh empty list when the task is not held in a ProjectCollection.
    if (GetParentProjects() != null)
      return GetParentProjects().GetChildrenInCollection(this);
    else
      return new ArrayList (0);
  }
  public void ResetBlockPriority()
  {
    // A negative value marks the cache stale; BlockSchedulePriority recomputes whenever it sees a
    // value below zero.
    this.cachedBlockPriority = -1;
  }
  #region DataChanged
  /// <summary>
  /// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls are
  /// serialized.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public void AddDataChanged(EventHandler handler)
  {
    this.dataChangedHandler += handler;
  }
  [MethodImpl(MethodImplOptions.Synchronized)]
  public void RemoveDataChanged(EventHandler handler)
  {
    this.dataChangedHandler -= handler;
  }
  protected virtual void OnDataChanged()
  {
    // The null check skips the call when there are no subscribers.
    if (this.dataChangedHandler != null)
    {
      dataChangedHandler(this, EventArgs.Empty);
    }
  }
  #endregion
  
  #region public property
  /// <summary>
  /// Backed by scheduledDate; RefreshScheduledTime uses it as the start of its seven-day window.
  /// </summary>
  public DateTime StartOfTheWeek
  {
    get
    {
      return scheduledDate;
    }
    set
    {
      scheduledDate = value;
    }
  }
  
  public override bool IsEdit
  {
    get
    {
      return isEditing;
    }
  }
  
  public override RecordBase ParentRecord
  {
    get
    {
      // The getter looks the parent up in the collection by parentProjectId on every read, and
      // returns null when that id is unset or there is no ProjectCollection.
      if (GetParentProjects() != null && RecordBase.IsSet(parentProjectId))
        return GetParentProjects().FindRecordMatchingId(parentProjectId);
      return null;
    }
    set
    {
      ((RecordBase)this).SetParent(value);
    }
  }
  
  public Guid GetRecordInformationForm()
  {
    return this.recordGuid;
  }
  public void SetRecordGuid(Guid value)
  {
    recordGuid = value;
  }
  public Project3 GetProjectRecord()
  {
    // Folds "no record" and "invalid record" into a single null result for callers.
    if ((projectRecord == null) || (!(projectRecord.IsValid)))
    {
      return null;
    }
    else
    {
      return projectRecord;
    }
  }
  public void SetProjectRecord(Project3 value)
  {
    projectRecord = value;
  }
  public Resource2 GetResourceRecord()
  {
    return resourceRecord;
  }
  public void SetResourceRecord(Resource2 value)
  {
    resourceRecord = value;
  }
  /// <summary>
  /// Returns parentProjectId, the same id that SetParentProjectId writes.
  /// </summary>
  public Guid GetRecordId()
  {
    return parentProjectId;
  }
  public void SetParentProjectId(Guid value)
  {
    parentProjectId = value;
    // ParentChanged runs after every assignment, even when the id is unchanged.
    ParentChanged();
  }
  
  public Duration GetTimeCommitment()
  {
    return timeCommitment;
  }
  public void SetTimeCommitment(Duration duration)
  {
    // Changes are detected by comparing RecordTypeId values. Equal values do nothing, while a
    // different value is stored, saved unless a record data update is in progress, and then
    // announced through DataChanged.
    if (timeCommitment.RecordTypeId() != duration.RecordTypeId())
    {
      timeCommitment = duration;

      if (!(base.IsInRecordDataUpdate()))
        SaveTimeCommitment();


      OnDataChanged();
    }
  }
  public TimeDurationUnits GetTimeUnits()
  {
    return timeUnits;
  }
  public void SetTimeUnits(TimeDurationUnits units)
  {
    // DataChanged fires only when the units actually differ.
    if (timeUnits != units)
    {
      timeUnits = units;
      OnDataChanged();
    }
  }

  [RecurringCalendarEvent("ProjectName")]
  public virtual NameExpansionCombo NameLevelExpansionCombo
  {
    get
    {
      // Each read builds a new combo from the current project name and expansion flag.
      return new NameExpansionCombo(this);
    }
    set
    {
      // A null value resets the row to expanded; otherwise the expansion flag is applied, and the
      // name is written to the project record when it is valid.
      if (value != null)
      {
        this.SetAppearanceEnabled(value.IsExpanded);
        if (projectRecord != null && projectRecord.IsValid)
          projectRecord.Name = value.Name;
      }
      else
      {
        this.SetAppearanceEnabled(true);
      }
    }
  }

  [RecurringCalendarEvent("PriorityText")]
  public virtual string PriorityText
  {
    get
    {
      return RecordBase.GetPriorityLabel(GetPriority(), false);
    }
    set
    {
      // With a valid project record, the text goes to the project and the LAP cache is zeroed so
      // LAPPriorityText recomputes on its next read. Otherwise the text is parsed into the task's
      // own Priority.
      if (projectRecord != null && projectRecord.IsValid)
      {
        projectRecord.PriorityText = value;
        cachedLapPriority = 0;
      }
      else
      {
        Priority = RecordBase.ParsePriority(value);
      }
    }
  }
  
  [RecurringCalendarEvent("LAPPriorityText")]
  public virtual string LAPPriorityText
  {
    get
    {
      if (projectRecord != null && projectRecord.IsValid)
      {
        // A focused project shows its own priority. Otherwise the effective priority is cached,
        // recomputed whenever the cache is below 1 (e.g. 0 right after PriorityText is set).
        if(projectRecord.Focus)
          {
            return RecordBase.GetPriorityLabel(projectRecord.GetPriority(), false);
          }else if(cachedLapPriority < 1){
            cachedLapPriority = projectRecord.GetEffectivePriority(true, true);
          }
          return RecordBase.GetPriorityLabel(cachedLapPriority, false);
      }else
        return string.Empty;
    }
  }

  public string GetProjectName()
  {
    if (projectRecord == null || !(projectRecord.IsValid))
      return string.Empty;
    else
      return projectRecord.Name;
  }

  public string GetResourceName()
  {
    if (resourceRecord == null || !(resourceRecord.IsValid))
      return string.Empty;
    else
      return resourceRecord.ResourceName;
  }


  [RecurringCalendarEvent("ResultAreaName")]
  public virtual string ResultAreaName
  {
    get
    {
      if (projectRecord != null && projectRecord.IsValid)
      {
        ResultArea category = projectRecord.ResultArea;
        if (category == null)
          return string.Empty;

        // A focus-area category gets a trailing asterisk, so "Sales" is shown as "Sales*".
        if (focusAreaSource != null && focusAreaSource.IsFocusArea(category))
        {
          return string.Format("{0}*", category.Name);
        }

        return category.Name;
      }
      return string.Empty;
    }
  }

  [RecurringCalendarEvent("TimeCommitmentText")]
  public virtual string TimeCommitmentText
  {
    get
    {
      return timeCommitment.ToString(timeUnits);   
    }
    set
    {
      // The commitment is set before the units, and each setter notifies only on change, so one
      // assignment can raise DataChanged zero, one or two times.
      TimeDurationUnits commitmentUnits;
      this.SetTimeCommitment(Duration.Parse( value, out commitmentUnits, false, true));
      this.SetTimeUnits(commitmentUnits);        
    }
  }

  [RecurringCalendarEvent("ScheduleStatus")]
  public virtual string ScheduleStatus
  {
    get
    {
      if (projectRecord == null || !(projectRecord.IsValid))
        return string.Empty;
      return projectRecord.ScheduleStatusText;
    }
  }

  [RecurringCalendarEvent("Deadline")]
  public virtual DateTime Deadline
  {
    get
    {
      // Reads and writes record field index 9 through the RecordFieldValues date conversions.
      return RecordFieldValues.GetDate(this[9]);
    }
    set
    {
      this[9] = RecordFieldValues.SetDate(value);
    }
  }
  
  public int GetExpansionLevel()
  {
    return expansionLevel;
  }

  public void SetExpansionLevel(int value)
  {
    if (expansionLevel != value)
    {
      expansionLevel = value;
      // The expansion-change hook is skipped during a record data update, but DataChanged still
      // fires for any real change.
      if (!(base.IsInRecordDataUpdate()))
        OnExpansionLevelChanged();

      OnDataChanged();
    }
  }
  public ProjectCollection GetParentProjects()
  {
    // Null when the task has no parent collection or that collection is not a ProjectCollection.
    return ParentCollection as ProjectCollection;
  }
  public bool GetIsExpanded()
  {
    return isExpanded;
  }
  public void SetAppearanceEnabled(bool status)
  {
    isExpanded = status;
  }
  
  [RecurringCalendarEvent("IsMVP")]
  public virtual bool IsMVP
  {
    get
    {
      return isMvp;
    }
    set
    {
      if (value != isMvp)
      {
        isMvp = value;
        // The block priority includes an MVP term, so a changed flag must invalidate the cached
        // value.
        ResetBlockPriority();
        OnDataChanged();
      }
    }
  }

  [RecurringCalendarEvent("AbbreviatedStatusText")]
  public virtual string AbbreviatedStatusText
  {
    get
    {
      // Without a valid project record a fixed decoded text is shown; the setter ignores the value
      // in that case.
      if (projectRecord == null || !(projectRecord.IsValid))
        return StringDecoder.DecodeString("\u0014\t");
      return projectRecord.AbbreviatedStatusText;
    }
    set
    {
      if (projectRecord != null && projectRecord.IsValid)
      {
        projectRecord.AbbreviatedStatusText = value;
      }
    }
  }
  [RecurringCalendarEvent("TaskCountText")]
  public virtual string TaskCountText
  {
    get
    {
      if (projectRecord == null || !(projectRecord.IsValid))
        return StringDecoder.DecodeString("j");
      return projectRecord.ActiveTaskCountText;
    }
  }

  [RecurringCalendarEvent("ResultAreaCategory")]
  public virtual string ResultAreaCategory
  {
    get
    {
      if (projectRecord != null && projectRecord.IsValid)
      {
        ResultArea category = projectRecord.ResultArea;
        if (category != null && category.IsValid)
        {
          return category.CategoryName;
        }
      }
      // Used when there is no valid project record or no valid result area.
      return StringDecoder.DecodeString("f\u001454?d");
    }
  }

  public virtual int BlockSchedulePriority
  {
    get
    {
      // The cached value holds until ResetBlockPriority is called, which the IsMVP setter does.
      if (cachedBlockPriority >= 0)
        return cachedBlockPriority;

      int priority = 1000000;
      int mvpImportance = 500;
      int focusImportance = 250;

      if (projectRecord != null && projectRecord.IsValid)
      {
        // The sum is the effective priority plus the project's own priority. It then gains 500
        // unless the task is MVP, 250 unless the category is a focus area, and 200 − 2 × category
        // importance. Without a valid project record the result stays 1000000.
        priority = projectRecord.GetEffectivePriority(false, false);
        priority += projectRecord.Priority;

        ResultArea category = projectRecord.ResultArea;

        if (IsMVP)
          mvpImportance = 0;

        int categoryImportance = 0;
        // The focus-area term can only be removed when a category exists, so a task without a
        // category always keeps the 250.
        if (category != null)
        {
          if (focusAreaSource != null && focusAreaSource.IsFocusArea(category))
            focusImportance = 0;

          categoryImportance = category.Importance;
        }
        else
        {
          // Without a category, importance comes from the summed priority's range: As 80, Bs 60,
          // Cs 40, otherwise 0.
          switch (RecordBase.GetPriorityRange(priority))
          {
            case PriorityRange.As:
              categoryImportance = 80;
              break;
            case PriorityRange.Bs: 
              categoryImportance = 60;
              break;
            case PriorityRange.Cs:
              categoryImportance = 40;
              break;
            default:
              categoryImportance = 0;
              break;
          }
        }

        // Example: effective 3 plus own 2 gives 5. A non-MVP task in a focus-area category of
        // importance 50 then totals 5 + 500 + 0 + 100 = 605.
        priority = priority + mvpImportance + focusImportance + (200 - 2 * categoryImportance);
      }
      cachedBlockPriority = priority;

      return priority;
    }
  }

  public virtual bool Scheduled
  {
    get
    {
      return scheduled;
    }
    set
    {
      scheduled = value;
    }
  }

  public virtual bool HasUnscheduledTime
  {
    get
    {
      // Compares the RecordTypeId values of the scheduled total and the commitment, so the result
      // reflects RefreshScheduledTime's last run.
      return scheduledTime.RecordTypeId() < timeCommitment.RecordTypeId();
    }
  }

  public virtual bool HasCommittedTime
  {
    get
    {
      return timeCommitment.HasValue;
    }
  }

  public virtual Duration TimeRemaining
  {
    get
    {
      // Commitment minus scheduled, computed from the two RecordTypeId values.
      return new Duration(timeCommitment.RecordTypeId() - scheduledTime.RecordTypeId());        
    }
  }
  public virtual string TimeRemainingText
  {
    get
    {
      return TimeRemaining.ToString(TimeDurationUnits.Minutes, 2);       
    }
  }
  
  
  public bool IsSensitive()
  {
    // Only a valid project record with a non-Normal sensitivity counts as sensitive.
    return (projectRecord != null && projectRecord.IsValid && projectRecord.Sensitivity != ProjectSensitivity.Normal);
  }
  #endregion
  
  #region SubClass
  public class NameExpansionCombo : GridRecord.ExpansionValue
  {
    /// <summary>
    /// Captures the project name and expansion flag at construction time, together with the owning
    /// record.
    /// </summary>
    public NameExpansionCombo(TaskRecord record)
      : base(record.GetProjectName(), record.GetIsExpanded(), record)
    {
    }
  }
  
  public class EmptyPlaceholder
  {

    public EmptyPlaceholder()
    {
    }
  }

  #endregion
}
