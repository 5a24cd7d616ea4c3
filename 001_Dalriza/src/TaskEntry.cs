/*
 * Wraps one TaskRecord as an entry in a task chooser collection. While the record is valid, the
 * entry forwards edits, display text and state to it; once it is not, the entry falls back to base
 * or neutral values. RefreshScore does the main work: it asks OwningCollection for a project or
 * result area factor, then walks the task's valid ancestor chain root-first to multiply in
 * priority factors. It then sums weighted score parts from OwningCollection.Options into
 * EntryScore. The same pass caches the earliest deadline on that chain and its source record,
 * which the deadline checks and same-project replacement later read, so those answers hold only as
 * of the last RefreshScore.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinTree;
using Dalriza.Achieve.PTA;
using PTA = Dalriza.Achieve.PTA;

public class TaskEntry : TaskChooserEntry
{
    // The task of the entry; the deadline it inherits (as of the last score refresh) and the
    // record that deadline comes from.
    private TaskRecord task;
    private DateTime inheritedDeadline;
    /// <summary>
    /// Null when no task on the chain had a deadline, or before the first RefreshScore.
    /// </summary>
    private object inheritedDeadlineSource;

    /// <summary>
    /// Most members read task.IsValid without first testing for null, so the entry expects a
    /// non-null record; only a few members also test for null.
    /// </summary>
    public TaskEntry(ScheduleModel model, TaskRecord task) : base(model)
    {
        this.task = task;
    }

    public override bool HasRecordGridCellNotifications
    {
        get
        {
            return task.IsValid && task.HasRecordGridCellNotifications;
        }
    }

    public override short[] RecordGridCellNotifications
    {
        get
        {
            if (task.IsValid)
            {
                return task.RecordGridCellNotifications;
            }
            return base.RecordGridCellNotifications;
        }
    }
    public override void RefreshScore()
    {
        if (task.IsValid)
        {
            // Appearance is switched off first and only switched back on, with the final focus
            // result, at the end of a refresh of a valid record.
            SetAppearanceEnabled(false);
            double entryScore = 0;
            double resourceAssignmentFactor = 1;
            int taskDepth = 0;
            int heightToRoot = 0;
            bool focus = false;
            double resultAreaFactor = 1;
            ProjectRecord project = task.Project;
            if (project != null)
            {
                // GetProjectFactor also sets heightToRoot, focus and taskDepth through ref. The
                // priority loop below carries on from that heightToRoot and taskDepth, so this
                // call must come before it.
                resultAreaFactor = OwningCollection.GetProjectFactor(task.Project, ref heightToRoot, ref focus, ref taskDepth);
            }
            else
            {
                // Without a project only taskDepth is updated; heightToRoot stays 0 and focus
                // stays false until the ancestor walk.
                ResultArea resultArea = task.DirectResultArea;
                resultAreaFactor = OwningCollection.GetResultAreaFactor(resultArea, ref taskDepth);
            }
            resourceAssignmentFactor *= resultAreaFactor;

            ArrayList taskParents = new ArrayList(15);
            // Walks from the task up through ParentTask and stops at the first invalid record, so
            // ancestors above that record count neither for focus nor for priority. A Focus flag
            // anywhere on the kept chain marks the entry as focused.
            for (TaskRecord currentTask = task; currentTask != null; currentTask = currentTask.ParentTask)
            {
                if (!currentTask.IsValid)
                {
                    break;
                }
                if (currentTask.Focus)
                {
                    focus = true;
                }
                taskParents.Add(currentTask);
            }
            // Reversed so the list runs root-first: the priority loop numbers levels from the top
            // down, and GetChainDeadline keeps the root-most record on a tie.
            taskParents.Reverse();

            foreach (TaskRecord currentTask in taskParents)
            {
                // Each level multiplies in its priority factor, with heightToRoot rising by one
                // per level and taskDepth updated by ref. Example: resultAreaFactor 2 and a
                // two-task chain with factors 0.5 then 3 gives 2 × 0.5 × 3 = 3.
                resourceAssignmentFactor *= OwningCollection.GetPriorityFactor(currentTask.Priority, false, heightToRoot, ref taskDepth);
                heightToRoot++;
            }
            // PriorityMultiplier and the priority value are set before the score sum;
            // SetPriorityValue receives the taskDepth accumulated by all the factor calls above.
            PriorityMultiplier = resourceAssignmentFactor;
            SetPriorityValue(taskDepth);
            SetAppearanceEnabled(focus);
            // In the example, the sum starts as 3 × GeneralActionLevel + 2 × GeneralGoalPriority.
            // It then adds the status part, the deadline and start-date part, and the focus bonus,
            // each scaled by or computed from resourceAssignmentFactor.
            entryScore += resourceAssignmentFactor * OwningCollection.Options.GeneralActionLevel;
            entryScore += resultAreaFactor * OwningCollection.Options.GeneralGoalPriority;
            entryScore += OwningCollection.Options.StatusScoreFactors.ComputeForTask(resourceAssignmentFactor, task.Status);

            // Takes the deadline inherited from the root-first chain and its source record;
            // GetInheritedDeadline, HasDeadline and HasValidAncestorDeadline read these, so they
            // stay as of the last score refresh.
            inheritedDeadline = GetChainDeadline(taskParents, ref inheritedDeadlineSource);
            // Needs inheritedDeadline from the line above. The overdue flag, the effort left and
            // whether the task has left NotStarted also feed the start-date part.
            entryScore += OwningCollection.Options.StartDateScoreFactors.ComputeForTask(resourceAssignmentFactor, inheritedDeadline, task.TargetStartDate, task.TargetEndDate, task.GetScheduleStatus() == TaskScheduleStatus.Overdue, task.EffortLeft, task.Status != PTA.TaskStatus.NotStarted);

            if (focus)
            {
                // The focus bonus is scaled by the same chain factor, so a focused task with a low
                // factor gains less.
                entryScore += resourceAssignmentFactor * OwningCollection.Options.StatusScoreFactors.FocusScoreFactor;
            }

            EntryScore = entryScore;
        }
        else
        {
            // An invalid record gets a fixed -100000 and leaves PriorityMultiplier, appearance and
            // the cached deadline as they were.
            EntryScore = -100000;
        }
    }

    public override void BeginEdit()
    {
        // Base state changes first, then the record's; an invalid record only touches the base.
        // CancelEdit and EndEdit follow the same order.
        base.BeginEdit();
        if (task.IsValid)
        {
            task.BeginEdit();
        }
    }

    public override void CancelEdit()
    {
        base.CancelEdit();
        if (task.IsValid)
        {
            task.CancelEdit();
        }
    }

    public override void EndEdit(bool updateServer)
    {
        // updateServer is passed unchanged to both levels.
        base.EndEdit(updateServer);
        if (task.IsValid)
        {
            task.EndEdit(updateServer);
        }
    }

    public override void SetExpansionState(bool expanded)
    {
        if (task.IsValid)
        {
            task.SetExpansionState(expanded);
        }
    }

    public override bool GetExpansionState()
    {
        if (!task.IsValid)
        {
            // An invalid record reports itself as expanded.
            return true;
        }
        return task.GetExpansionState();
    }

    public override int GetPriority()
    {
        if (task.IsValid)
        {
            return task.GetPriority();
        }
        // UnprioritizedValue is the priority used for an invalid record; TCPriority uses the same value.
        return RecordBase.UnprioritizedValue;
    }

    public override bool GetPriorityCompleted()
    {
        return task.IsValid && task.GetPriorityCompleted();
    }

    public override ArrayList GetChildRecords()
    {
        if (OwningCollection != null)
        {
            // Children come from the owning collection's view of this entry, not from the record;
            // with no collection the result is an empty list.
            return OwningCollection.GetChildrenInCollection(this);
        }
        return new ArrayList(0);
    }

    public override int GetOrdinal()
    {
        if (task.IsValid)
        {
            return task.GetOrdinal();
        }
        // An invalid record reports ordinal 0.
        return 0;
    }

    public override void AdjustParentTreeAppearance(UltraTreeNode node)
    {
        // Only tests for null, not IsValid. The five late or near-deadline statuses recolor the
        // node with the record's schedule color for its view context; every other status leaves
        // the node's fore color as it was.
        if (task != null)
        {
            var status = task.GetScheduleStatus();
            switch (status)
            {
                case TaskScheduleStatus.BehindSchedule:
                case TaskScheduleStatus.CloseToDeadline:
                case TaskScheduleStatus.NoSlack:
                case TaskScheduleStatus.Overdue:
                case TaskScheduleStatus.DueSoon:
                    {
                        node.Override.NodeAppearance.ForeColor = TaskRecord.GetScheduleColor(status, task.Database.ViewContext);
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
        // The status filter is tested before the priority test. The range comes from
        // GetHighestPriorityOfChildren(true, true, true), and filterOptions.Critical on its own
        // lets any range through.
        return task != null &&
            task.IsValid &&
            filterOptions.ShowsStatus(task.Status) &&
            (filterOptions.Critical || RecordBase.GetPriorityRange(task.GetHighestPriorityOfChildren(true, true, true)) != Dalriza.Record.PriorityRange.Later || task.GetScheduleStatus() == Dalriza.Achieve.PTA.TaskScheduleStatus.Overdue);
    }

    /// <summary>
    /// Same as IsSelectable but skips the record filter filterOptions.ShowsStatus(task.Status).
    /// </summary>
    public override bool IsSelectableAsChildEntry(FilterSettings filterOptions, ViewContext chooserSet)
    {
        return task != null &&
            task.IsValid &&
            (filterOptions.Critical || (RecordBase.GetPriorityRange(task.GetHighestPriorityOfChildren(true, true, true)) != Dalriza.Record.PriorityRange.Later) || task.GetScheduleStatus() == PTA.TaskScheduleStatus.Overdue);
    }

    public override bool MatchesTaskBlock(Guid taskBlockId)
    {
        // Id is the TaskId for a valid record and the base id otherwise, so an invalid entry can
        // still match its own block.
        if (taskBlockId.Equals(Id))
        {
            return true;
        }

        if (task == null || !task.IsValid)
        {
            return false;
        }

        // Each ancestor's TaskId is then checked up to the root; this loop does not test ancestor
        // validity.
        for (TaskRecord parentTask = task.ParentTask; parentTask != null; parentTask = parentTask.ParentTask)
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
        // Both dates are cached at each entry's last RefreshScore. An entry whose chain had no
        // deadline holds DateTime.MinValue, which is earlier than any set deadline, so it replaces
        // one that has a deadline. A non-TaskEntry other is never replaced.
        return task != null && GetInheritedDeadline() < task.GetInheritedDeadline();
    }

    public override bool AllProviderTaskDependenciesCompletedOrCancelled()
    {
        // An absent or invalid record counts as having all provider dependencies done.
        return task == null || !task.IsValid || task.AllProviderTaskDependenciesCompletedOrCancelled();
    }

    public override bool HasValidAncestorDeadline(Hashtable alreadyTraversed)
    {
        // True whenever inheritedDeadline passes the RecordBase.IsSet check; the hashtable only
        // stops a revisit of the same source.
        if (RecordBase.IsSet(inheritedDeadline))
        {
            if (RecordBase.IsSet(inheritedDeadlineSource))
            {
                // Hashtable.Add throws on a duplicate key, so this check comes first. The first
                // entry seen for a source returns true and later entries sharing that source
                // return false.
                if (alreadyTraversed.ContainsKey(inheritedDeadlineSource))
                {
                    return false;
                }

                alreadyTraversed.Add(inheritedDeadlineSource, true);
            }

            return true;
        }

        return false;
    }

    public override bool IsInBranch(ArrayList acceptableParentIds, Hashtable alreadyTraversed)
    {
        // An invalid record is never in a branch, and MatchesBranch is not called for it.
        return task.IsValid && TaskChooserEntry.MatchesBranch(task, acceptableParentIds, alreadyTraversed);
    }

    public override RecordBase EntryRecord
    {
        get
        {
            if (!task.IsValid)
            {
                // An invalid record exposes no record at all.
                return null;
            }
            return task;
        }
    }

    public override Guid Id
    {
        get
        {
            if (!task.IsValid)
            {
                return base.Id;
            }

            return task.TaskId;
        }
    }

    public override bool IsValid
    {
        get
        {
            return task.IsValid;
        }
    }

    public override bool IsOverdue
    {
        get
        {
            if (!task.IsValid)
            {
                return false;
            }
            return task.GetScheduleStatus() == TaskScheduleStatus.Overdue;
        }
    }

    public override bool IsBehindSchedule
    {
        get
        {
            if (!task.IsValid)
            {
                return false;
            }
            return task.GetScheduleStatus() == TaskScheduleStatus.BehindSchedule;
        }
    }

    public override bool ValidEffortLeft
    {
        get
        {
            if (task.IsValid)
            {
                var status = task.Status;
                // These five statuses report effort left as not valid; every other status, and an
                // invalid record, report it as valid.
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
            if (task.IsValid)
            {
                return task.ProjectName;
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
            if (!task.IsValid)
            {
                return string.Empty;
            }
            return task.Name;
        }
        set
        {
            if (task.IsValid)
            {
                task.Name = value;
            }
        }
    }

    public override PTA.TaskChooser.AbbreviatedStateEnum AbbreviatedState
    {
        get
        {
            // Each TaskStatus maps to the same-named state; an invalid record or a status not
            // listed here falls back to NotStarted.
            if (task != null && task.IsValid)
            {
                var status = task.Status;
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
            if (task != null && task.IsValid)
            {
                // Each state writes the StringDecoder result of its own fixed encoded text to
                // AbbreviatedStatusText. An invalid record or an unlisted value writes nothing.
                switch (value)
                {
                    case PTA.TaskChooser.AbbreviatedStateEnum.Completed:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\u0019");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Cancelled:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\u00194");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Delegated:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\u001E");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.InProgress:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\u0013\n");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.NotStarted:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\u0014\t");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Postponed:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\n");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Proposed:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\n\u0008");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.ShouldDelegate:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\t\u001E");
                            return;
                        }
                    case PTA.TaskChooser.AbbreviatedStateEnum.Waiting:
                        {
                            task.AbbreviatedStatusText = StringDecoder.DecodeString("\r");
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
            if (!task.IsValid)
            {
                return string.Empty;
            }
            return task.PriorityText;
        }
        set
        {
            if (task.IsValid)
            {
                task.PriorityText = value;
            }
        }
    }

    public override string TCPriorityText
    {
        get
        {
            if (!task.IsValid)
            {
                return string.Empty;
            }
            return task.TCPriorityText;
        }
        set
        {
            if (task.IsValid)
            {
                task.TCPriorityText = value;
            }
        }
    }

    public override int TCPriority
    {
        get
        {
            if (!task.IsValid)
            {
                return RecordBase.UnprioritizedValue;
            }
            return task.TCPriority;
        }
    }

    public override bool Focus
    {
        get
        {
            if (!task.IsValid)
            {
                return false;
            }
            return task.Focus;
        }
        set
        {
            if (task.IsValid)
            {
                task.Focus = value;
            }
        }
    }

    public override string EffortLeftText
    {
        get
        {
            if (!task.IsValid)
            {
                return string.Empty;
            }
            return task.EffortLeftText;
        }
        set
        {
            if (task.IsValid)
            {
                task.EffortLeftText = value;
            }
        }
    }

    public override DateTime Deadline
    {
        set
        {
            if (task.IsValid)
            {
                // Writes only the record's own deadline; inheritedDeadline and HasDeadline stay
                // unchanged until the next RefreshScore.
                task.Deadline = value;
            }
        }
    }

    public override string ScheduleStatusText
    {
        get
        {
            if (!task.IsValid)
            {
                return string.Empty;
            }
            return task.ScheduleStatusText;
        }
    }

    public override PTA.TaskChooser.TaskChooserResultAreaCategoryFilter ResultAreaCategory
    {
        get
        {
            if (task.IsValid)
            {
                // The project's result area is used when the project is valid; otherwise the
                // task's direct result area is used. A missing or invalid area yields
                // AllResultAreas.
                ResultArea p = null;
                ProjectRecord project = task.Project;
                if (project != null && project.IsValid)
                {
                    p = project.ResultArea;
                }
                else
                {
                    p = task.DirectResultArea;
                }
                if ((p != null) && (p.IsValid))
                {
                    // The view context decides work versus personal; any valid area that is not a
                    // work area counts as personal.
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
            if (!task.IsValid)
            {
                return string.Empty;
            }
            return task.Keywords;
        }
        set
        {
            if (task.IsValid)
            {
                task.Keywords = value;
            }
        }
    }

    public override DateTime TargetStartDate
    {
        set
        {
            if (task.IsValid)
            {
                task.TargetStartDate = value;
            }
        }
    }

    public override DateTime TargetEndDate
    {
        set
        {
            if (task.IsValid)
            {
                task.TargetEndDate = value;
            }
        }
    }

    public override string FullProjectName
    {
        get
        {
            if (!task.IsValid)
            {
                return base.FullProjectName;
            }
            return task.FullProjectName;
        }
    }

    public override string FullProjectNameWithResultAreas
    {
        get
        {
            if (task.IsValid)
            {
                var project = task.Project;
                // Only tests the project for null, not for validity. The path comes from
                // BuildPathName(true, true, true); without a project the base text is returned.
                if (project != null)
                {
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
            // The getter guards against a null record, while the setter only tests IsValid.
            if (task == null || !task.IsValid)
            {
                return string.Empty;
            }
            return task.TaskResourceAssignmentText;
        }
        set
        {
            if (task.IsValid)
            {
                task.TaskResourceAssignmentText = value;
            }
        }
    }

    /// <summary>The earliest deadline set on the chain, and the record it comes from (null for none).</summary>
    private static DateTime GetChainDeadline(ArrayList chain, ref object source)
    {
        // MinValue is returned when no record on the chain has a deadline.
        DateTime earliest = DateTime.MinValue;
        source = null;
        foreach (TaskRecord task in chain)
        {
            // source == null lets the first deadline be taken even though earliest still holds
            // MinValue, which no deadline is below. Strict < keeps the root-most record on a tie.
            // Example: a root deadline on the 10th and the task's on the 5th gives the 5th, with
            // the task as source.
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
        // MinValue before the first refresh, or when the chain had no deadline.
        return inheritedDeadline;
    }

    public override bool HasDeadline
    {
        get
        {
            // Tests the cached chain deadline, not the record's own Deadline, so a deadline set
            // only on an ancestor counts as well.
            return RecordBase.IsSet(inheritedDeadline);
        }
    }
}
