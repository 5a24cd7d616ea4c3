using System;
using System.Collections;
using Infragistics.Win.UltraWinTree;
using Dalriza.Achieve.PTA;
using PTA = Dalriza.Achieve.PTA;

/// <summary>
/// Chooser entry that wraps one task record; almost every member falls back to a fixed default when
/// the record is no longer valid.
/// </summary>
public class TaskEntry : TaskChooserEntry
{
    // The task of the entry; the deadline it inherits (as of the last score refresh) and the
    // record that deadline comes from.
    private TaskRecord jci;
    private DateTime jcj;
    private object jck;

    public TaskEntry(ScheduleModel model, TaskRecord task) : base(model)
    {
        this.jci = task;
    }

    public override bool HasRecordGridCellNotifications
    {
        get
        {
            return jci.IsValid && jci.HasRecordGridCellNotifications;
        }
    }

    public override short[] RecordGridCellNotifications
    {
        get
        {
            if (jci.IsValid)
            {
                return jci.RecordGridCellNotifications;
            }
            return base.RecordGridCellNotifications;
        }
    }
    /// <summary>
    /// Builds EntryScore from a multiplicative factor (result area times each task's priority, from
    /// root down) plus additive weighted terms; an invalid record gets -100000 so it sorts below
    /// every scored entry.
    /// </summary>
    public override void RefreshScore()
    {
        if (jci.IsValid)
        {
            // Resets the base state before it is recomputed below.
            SetAppearanceEnabled(false);
            double entryScore = 0;
            double resourceAssignmentFactor = 1;
            int taskDepth = 0;
            int heightToRoot = 0;
            bool focus = false;
            double resultAreaFactor = 1;
            ProjectRecord project = jci.Project;
            if (project != null)
            {
                // With a project, the factor comes from the project chain, and this call also
                // seeds heightToRoot, focus and taskDepth, which the task loop then continues
                // from.
                resultAreaFactor = OwningCollection.GetProjectFactor(jci.Project, ref heightToRoot, ref focus, ref taskDepth);
            }
            else
            {
                ResultArea resultArea = jci.DirectResultArea;
                // Without a project, only taskDepth is seeded, so heightToRoot starts at 0 for the
                // task chain.
                resultAreaFactor = OwningCollection.GetResultAreaFactor(resultArea, ref taskDepth);
            }
            resourceAssignmentFactor *= resultAreaFactor;

            ArrayList taskParents = new ArrayList(15);
            // Walks up from this task through its parents; the walk stops at the first invalid
            // record, so parents above it add no factor and no focus.
            for (TaskRecord currentTask = jci; currentTask != null; currentTask = currentTask.ParentTask)
            {
                if (!currentTask.IsValid)
                {
                    break;
                }
                // Focus on any task in the chain counts as focus for this entry.
                if (currentTask.Focus)
                {
                    focus = true;
                }
                taskParents.Add(currentTask);
            }
            // Reversed so the chain runs root first; heightToRoot then rises by one per level from
            // the root, and this task's own priority is applied last.
            taskParents.Reverse();

            foreach (TaskRecord currentTask in taskParents)
            {
                // Each level multiplies the factor, e.g. result area 0.8 and two task levels of
                // 0.5 and 0.9 give 0.8 × 0.5 × 0.9 = 0.36.
                resourceAssignmentFactor *= OwningCollection.GetPriorityFactor(currentTask.Priority, false, heightToRoot, ref taskDepth);
                heightToRoot++;
            }
            // These values are stored before the additive terms so the base entry exposes the same
            // factor, depth and focus used in the score.
            PriorityMultiplier = resourceAssignmentFactor;
            SetPriorityValue(taskDepth);
            SetAppearanceEnabled(focus);
            entryScore += resourceAssignmentFactor * OwningCollection.Options.GeneralActionLevel;
            // The result-area term uses the factor before task priorities were applied, so it does
            // not depend on the task chain.
            entryScore += resultAreaFactor * OwningCollection.Options.GeneralGoalPriority;
            entryScore += OwningCollection.Options.StatusScoreFactors.ComputeForTask(resourceAssignmentFactor, jci.Status);

            // Takes the deadline inherited from the root-first chain into jcj and its source
            // record into jck; GetInheritedDeadline, HasDeadline and HasValidAncestorDeadline read
            // these, so they stay as of the last score refresh.
            jcj = GetChainDeadline(taskParents, ref jck);
            // The deadline term also takes whether the task is overdue and whether it has left
            // NotStarted.
            entryScore += OwningCollection.Options.StartDateScoreFactors.ComputeForTask(resourceAssignmentFactor, jcj, jci.TargetStartDate, jci.TargetEndDate, jci.GetScheduleStatus() == TaskScheduleStatus.Overdue, jci.EffortLeft, jci.Status != PTA.TaskStatus.NotStarted);

            if (focus)
            {
                // The focus bonus is scaled by the full factor, so a low-priority chain gets a
                // smaller boost.
                entryScore += resourceAssignmentFactor * OwningCollection.Options.StatusScoreFactors.FocusScoreFactor;
            }

            EntryScore = entryScore;
        }
        else
        {
            EntryScore = -100000;
        }
    }

    public override void BeginEdit()
    {
        // The base edit begins first, then the record; cancel and end follow the same order.
        base.BeginEdit();
        if (jci.IsValid)
        {
            jci.BeginEdit();
        }
    }

    public override void CancelEdit()
    {
        base.CancelEdit();
        if (jci.IsValid)
        {
            jci.CancelEdit();
        }
    }

    public override void EndEdit(bool updateServer)
    {
        base.EndEdit(updateServer);
        if (jci.IsValid)
        {
            jci.EndEdit(updateServer);
        }
    }

    public override void SetExpansionState(bool expanded)
    {
        if (jci.IsValid)
        {
            jci.SetExpansionState(expanded);
        }
    }

    public override bool GetExpansionState()
    {
        if (!jci.IsValid)
        {
            // An invalid record reports expanded, so its node is not shown collapsed.
            return true;
        }
        return jci.GetExpansionState();
    }

    public override int GetPriority()
    {
        if (jci.IsValid)
        {
            return jci.GetPriority();
        }
        // 100000 is the priority used for an invalid record; TCPriority uses the same value.
        return 100000;
    }

    public override bool GetPriorityCompleted()
    {
        return jci.IsValid && jci.GetPriorityCompleted();
    }

    public override ArrayList GetChildRecords()
    {
        // Children come from the owning collection, not from the task record; with no collection
        // the list is empty, never null.
        if (OwningCollection != null)
        {
            return OwningCollection.GetChildrenInCollection(this);
        }
        return new ArrayList(0);
    }

    public override int GetOrdinal()
    {
        if (jci.IsValid)
        {
            return jci.GetOrdinal();
        }
        return 0;
    }

    public override void AdjustParentTreeAppearance(UltraTreeNode node)
    {
        // Only checked for null, not IsValid, unlike most members.
        if (jci != null)
        {
            var status = jci.GetScheduleStatus();
            switch (status)
            {
                case TaskScheduleStatus.BehindSchedule:
                case TaskScheduleStatus.CloseToDeadline:
                case TaskScheduleStatus.NoSlack:
                case TaskScheduleStatus.Overdue:
                case TaskScheduleStatus.DueSoon:
                    {
                        // Only the five warning statuses recolour the node; other statuses leave
                        // the current colour as it is.
                        node.Override.NodeAppearance.ForeColor = TaskRecord.GetScheduleColor(status, jci.Database.ViewContext);
                        break;
                    }

                case TaskScheduleStatus.NotScheduled:
                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Passes only a valid record that meets the record filter, and then only if the context's g()
    /// flag is set, the priority range is not Later, or the task is overdue, so an overdue task is
    /// never hidden by the range check alone.
    /// </summary>
    public override bool IsSelectable(FilterSettings filterOptions, ViewContext chooserSet)
    {
        return jci != null &&
            jci.IsValid &&
            filterOptions.ShowsStatus(jci.Status) &&
            (filterOptions.Critical || RecordBase.GetPriorityRange(jci.GetHighestPriorityOfChildren(true, true, true)) != Dalriza.Record.PriorityRange.Later || jci.GetScheduleStatus() == Dalriza.Achieve.PTA.TaskScheduleStatus.Overdue);
    }

    /// <summary>
    /// Same as IsSelectable but skips the record filter filterOptions.ShowsStatus(jci.Status).
    /// </summary>
    public override bool IsSelectableAsChildEntry(FilterSettings filterOptions, ViewContext chooserSet)
    {
        return jci != null &&
            jci.IsValid &&
            (filterOptions.Critical || (RecordBase.GetPriorityRange(jci.GetHighestPriorityOfChildren(true, true, true)) != Dalriza.Record.PriorityRange.Later) || jci.GetScheduleStatus() == PTA.TaskScheduleStatus.Overdue);
    }

    /// <summary>
    /// Matches when the block id is this entry's TaskId or the id of any parent task; parents are
    /// not checked for IsValid while walking.
    /// </summary>
    public override bool MatchesTaskBlock(Guid taskBlockId)
    {
        if (taskBlockId.Equals(Id))
        {
            return true;
        }

        if (jci == null || !jci.IsValid)
        {
            return false;
        }

        for (TaskRecord parentTask = jci.ParentTask; parentTask != null; parentTask = parentTask.ParentTask)
        {
            if (taskBlockId.Equals(parentTask.TaskId))
            {
                return true;
            }
        }

        return false;
    }

    public override bool ShouldReplaceSameProjectEntry(TaskChooserEntry other)
    {
        TaskEntry task = other as TaskEntry;
        // Replaces the other entry only when this inherited deadline is strictly earlier; equal
        // deadlines keep the other entry, and any entry that is not a TaskEntry is never replaced.
        return task != null && GetInheritedDeadline() < task.GetInheritedDeadline();
    }

    public override bool AllProviderTaskDependenciesCompletedOrCancelled()
    {
        // An invalid or missing record counts as having all dependencies done, so it never blocks.
        return jci == null || !jci.IsValid || jci.ldl();
    }

    public override bool HasValidAncestorDeadline(Hashtable alreadyTraversed)
    {
        // True whenever jcj passes the RecordBase.IsSet check; the hashtable only stops a revisit of
        // the same source jck.
        if (RecordBase.IsSet(jcj))
        {
            if (RecordBase.IsSet(jck))
            {
                // A source already in the table gives false, which stops loops when entries point
                // back at each other.
                if (alreadyTraversed.ContainsKey(jck))
                {
                    return false;
                }

                // Add runs only after the ContainsKey check, so it cannot throw on a duplicate
                // key.
                alreadyTraversed.Add(jck, true);
            }

            return true;
        }

        return false;
    }

    public override bool IsInBranch(ArrayList acceptableParentIds, Hashtable alreadyTraversed)
    {
        return jci.IsValid && TaskChooserEntry.MatchesBranch(jci, acceptableParentIds, alreadyTraversed);
    }

    public override RecordBase EntryRecord
    {
        get
        {
            if (!jci.IsValid)
            {
                return null;
            }
            return jci;
        }
    }

    public override Guid Id
    {
        get
        {
            if (!jci.IsValid)
            {
                return base.Id;
            }

            return jci.TaskId;
        }
    }

    public override bool IsValid
    {
        get
        {
            return jci.IsValid;
        }
    }

    public override bool IsOverdue
    {
        get
        {
            if (!jci.IsValid)
            {
                return false;
            }
            return jci.GetScheduleStatus() == TaskScheduleStatus.Overdue;
        }
    }

    public override bool IsBehindSchedule
    {
        get
        {
            if (!jci.IsValid)
            {
                return false;
            }
            return jci.GetScheduleStatus() == TaskScheduleStatus.BehindSchedule;
        }
    }

    /// <summary>
    /// Effort left counts for every status except the five below; an invalid record also counts as
    /// true.
    /// </summary>
    public override bool ValidEffortLeft
    {
        get
        {
            if (jci.IsValid)
            {
                var status = jci.Status;
                switch (status)
                {
                    case PTA.TaskStatus.Proposed:
                    case PTA.TaskStatus.Waiting:
                    case PTA.TaskStatus.Postponed:
                    case PTA.TaskStatus.Delegated:
                    case PTA.TaskStatus.Cancelled:
                        return false;
                }
            }

            return true;
        }
    }

    public override string ProjectName
    {
        get
        {
            if (jci.IsValid)
            {
                return jci.ProjectName;
            }
            return base.ProjectName;
        }
    }

    public override object ParentId
    {
        set
        {
            SetParentRecordId(value);
        }
    }

    public override string Name
    {
        get
        {
            if (!jci.IsValid)
            {
                return string.Empty;
            }
            return jci.Name;
        }
        set
        {
            if (jci.IsValid)
            {
                jci.Name = value;
            }
        }
    }

    /// <summary>
    /// An invalid record or a status with no case reads as NotStarted.
    /// </summary>
    public override PTA.TaskChooser.AbbreviatedStateEnum AbbreviatedState
    {
        get
        {
            if (jci != null && jci.IsValid)
            {
                var status = jci.Status;
                switch (status)
                {
                    case PTA.TaskStatus.Cancelled:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.Cancelled;
                        }
                    case PTA.TaskStatus.Completed:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.Completed;
                        }
                    case PTA.TaskStatus.Delegated:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.Delegated;
                        }
                    case PTA.TaskStatus.InProgress:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.InProgress;
                        }
                    case PTA.TaskStatus.NotStarted:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.NotStarted;
                        }
                    case PTA.TaskStatus.Postponed:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.Postponed;
                        }
                    case PTA.TaskStatus.Proposed:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.Proposed;
                        }
                    case PTA.TaskStatus.ShouldDelegate:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.ShouldDelegate;
                        }
                    case PTA.TaskStatus.Waiting:
                        {
                            return PTA.TaskChooser.AbbreviatedStateEnum.Waiting;
                        }
                }
            }

            return PTA.TaskChooser.AbbreviatedStateEnum.NotStarted;
        }
        set
        {
            // Only the display text is set here, not the Status; an unknown value changes nothing.
            if (jci != null && jci.IsValid)
            {
                switch (value)
                {
                    case PTA.TaskChooser.AbbreviatedStateEnum.Completed:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\u0019");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Cancelled:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\u00194");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Delegated:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\u001E");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.InProgress:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\u0013\n");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.NotStarted:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\u0014\t");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Postponed:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\n");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Proposed:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\n\u0008");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.ShouldDelegate:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\t\u001E");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Waiting:
                        {
                            jci.AbbreviatedStatusText = StringDecoder.DecodeString("\r");
                            return;
                        }
                }
            }
        }
    }

    public override string PriorityText
    {
        get
        {
            if (!jci.IsValid)
            {
                return string.Empty;
            }
            return jci.PriorityText;
        }
        set
        {
            if (jci.IsValid)
            {
                jci.PriorityText = value;
            }
        }
    }

    public override string TCPriorityText
    {
        get
        {
            if (!jci.IsValid)
            {
                return string.Empty;
            }
            return jci.TCPriorityText;
        }
        set
        {
            if (jci.IsValid)
            {
                jci.TCPriorityText = value;
            }
        }
    }

    public override int TCPriority
    {
        get
        {
            if (!jci.IsValid)
            {
                return 100000;
            }
            return jci.TCPriority;
        }
    }

    public override bool Focus
    {
        get
        {
            if (!jci.IsValid)
            {
                return false;
            }
            return jci.Focus;
        }
        set
        {
            if (jci.IsValid)
            {
                jci.Focus = value;
            }
        }
    }

    public override string EffortLeftText
    {
        get
        {
            if (!jci.IsValid)
            {
                return string.Empty;
            }
            return jci.EffortLeftText;
        }
        set
        {
            if (jci.IsValid)
            {
                jci.EffortLeftText = value;
            }
        }
    }

    public override DateTime Deadline
    {
        set
        {
            if (jci.IsValid)
            {
                jci.Deadline = value;
            }
        }
    }

    public override string ScheduleStatusText
    {
        get
        {
            if (!jci.IsValid)
            {
                return string.Empty;
            }
            return jci.ScheduleStatusText;
        }
    }

    /// <summary>
    /// The project's result area is used when the project is valid, else the task's direct one;
    /// with no valid area, the entry falls into AllResultAreas.
    /// </summary>
    public override PTA.TaskChooser.TaskChooserResultAreaCategoryFilter ResultAreaCategory
    {
        get
        {
            if (jci.IsValid)
            {
                ResultArea p = null;
                ProjectRecord project = jci.Project;
                if (project != null && project.IsValid)
                {
                    p = project.ResultArea;
                }
                else
                {
                    p = jci.DirectResultArea;
                }
                if ((p != null) && (p.IsValid))
                {
                    if (ViewContext.IsWorkResultArea(p))
                    {
                        return PTA.TaskChooser.TaskChooserResultAreaCategoryFilter.WorkResultAreas;
                    }
                    return PTA.TaskChooser.TaskChooserResultAreaCategoryFilter.PersonalResultAreas;
                }
            }

            return PTA.TaskChooser.TaskChooserResultAreaCategoryFilter.AllResultAreas;
        }
    }

    public override string Keywords
    {
        get
        {
            if (!jci.IsValid)
            {
                return string.Empty;
            }
            return jci.Keywords;
        }
        set
        {
            if (jci.IsValid)
            {
                jci.Keywords = value;
            }
        }
    }

    public override DateTime TargetStartDate
    {
        set
        {
            if (jci.IsValid)
            {
                jci.TargetStartDate = value;
            }
        }
    }

    public override DateTime TargetEndDate
    {
        set
        {
            if (jci.IsValid)
            {
                jci.TargetEndDate = value;
            }
        }
    }

    public override string FullProjectName
    {
        get
        {
            if (!jci.IsValid)
            {
                return base.FullProjectName;
            }
            return jci.FullProjectName;
        }
    }

    public override string FullProjectNameWithResultAreas
    {
        get
        {
            if (jci.IsValid)
            {
                var project = jci.Project;
                if (project != null)
                {
                    // Only for a task with a project; tasks without one use the base text.
                    return project.BuildPathName(true, true, true);
                }
            }
            return base.FullProjectNameWithResultAreas;
        }
    }

    public override string AssigneeText
    {
        get
        {
            // Checks for null as well as IsValid, while the setter only checks IsValid.
            if (jci == null || !jci.IsValid)
            {
                return string.Empty;
            }
            return jci.TaskResourceAssignmentText;
        }
        set
        {
            if (jci.IsValid)
            {
                jci.TaskResourceAssignmentText = value;
            }
        }
    }

    /// <summary>The earliest deadline set on the chain, and the record it comes from (null for none).</summary>
    private static DateTime GetChainDeadline(ArrayList chain, ref object source)
    {
        DateTime earliest = DateTime.MinValue;
        source = null;
        foreach (TaskRecord task in chain)
        {
            if (task.HasDeadline && (source == null || task.Deadline < earliest))
            {
                earliest = task.Deadline;
                source = task;
            }
        }
        return earliest;
    }

    public DateTime GetInheritedDeadline()
    {
        // Value cached by the last RefreshScore, not read again from the record.
        return jcj;
    }

    public override bool HasDeadline
    {
        get
        {
            return RecordBase.IsSet(jcj);
        }
    }
}
