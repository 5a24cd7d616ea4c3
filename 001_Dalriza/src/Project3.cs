using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using System.Drawing;

using System.Text;
using System.Windows.Forms;

using Dalriza;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.Sync;
using Dalriza.Record;

[ColumnName("Name")]
public partial class Project3 : Project2, IRecordGridNotifications, IKeywordsEditor, IInformationFormHost
{ // BEGIN public partial class Project3

  // Constructors
	public Project3(PlannerDatabase database) : base(database)
	{ // BEGIN public Project3
		isDirty = false;
		InitializeProject();
	} // END public Project3


	public Project3(Project3 source) : base(source)
	{ // BEGIN public Project3
		isDirty = false;
		InitializeProject();
	} // END public Project3


	public Project3(DataRow new_row) : base(new_row)
	{ // BEGIN public Project3
		isDirty = false;
		InitializeProject();
	} // END public Project3


  private void InitializeProject()
	{ // BEGIN private void InitializeProject
  } // END private void InitializeProject


  public bool TryReparent(Project3 new_parent)
  { // BEGIN public bool TryReparent
    if (new_parent != null)
	  { // BEGIN if
	    if (ProjectId == new_parent.ProjectId)
	      return false;
	    else if (this.IsDescendant(new_parent))
	      return false;
	  } // END if
	 
	if (new_parent != null)
	  ResultAreaId = new_parent.ResultAreaId;

	SetParent(new_parent);
	
    return true;
  } // END public bool TryReparent


	public virtual string GetKeywords()
	{ // BEGIN public virtual string GetKeywords
	  return Keywords;
	} // END public virtual string GetKeywords


	public virtual void SetKeywords(string kw)
	{ // BEGIN public virtual void SetKeywords
	  Keywords = kw;
	} // END public virtual void SetKeywords


	public bool CanDisplayInMainForm
	{ // BEGIN public bool CanDisplayInMainForm
		get 
		{ // BEGIN get
			return true;
		} // END get
	} // END public bool CanDisplayInMainForm


	public int FindDisplayViewContainerId
	{ // BEGIN public int FindDisplayViewContainerId
		get 
		{ // BEGIN get
			return 15;
		} // END get
	} // END public int FindDisplayViewContainerId


	public bool CanOpenInformationForm
	{ // BEGIN public bool CanOpenInformationForm
		get 
		{ // BEGIN get
			return true;
		} // END get
	} // END public bool CanOpenInformationForm


	public void GetInformationFormDetails(out object reference_value, out int information_form_sub_type,
											out Type information_form_type)
	{ // BEGIN public void GetInformationFormDetails
		reference_value = RecordId;

		if (IsGoalForm)
		{ // BEGIN if
			information_form_sub_type = 80;
			information_form_type = typeof(GoalDetailForm);
			return;
		} // END if

		information_form_sub_type = 20;
		information_form_type = typeof(RecordDetailForm4);
	} // END public void GetInformationFormDetails


	public static bool IsStatusActive(ProjectStatus status)
	{ // BEGIN public static bool IsStatusActive
	  switch (status)
	  { // BEGIN switch
	    case ProjectStatus.NotStarted: 
	    case ProjectStatus.Proposed:
	      return false;
	  } // END switch
	  
	  return status != ProjectStatus.Postponed;
	} // END public static bool IsStatusActive


  	public void CollectProjectHierarchy(ArrayList records_recursed)
  	{ // BEGIN public void CollectProjectHierarchy
    	Project3 parent = ParentProject;
    	if (parent != null)
      		parent.CollectProjectHierarchy(records_recursed);
    
    records_recursed.Add(this);
  	} // END public void CollectProjectHierarchy



	public int GetEffectivePriority(bool include_result_area, bool skip_reassess)
	{ // BEGIN public int GetEffectivePriority
		int priority = Priority;
	
	    if ((skip_reassess) && (ToPriorityRange(priority) == PriorityRange.Reassess) )
			priority = 1;

		for (Project3 ancestor = ParentProject; ancestor != null; ancestor = ancestor.ParentProject)
		{ // BEGIN for
			int ancestor_priority = ancestor.Priority;
			if ( (skip_reassess ) && (ToPriorityRange(ancestor_priority) == PriorityRange.Reassess) )
			  continue;
			  
			priority = Math.Max(priority, ancestor_priority);
		} // END for

		if (include_result_area)
		{ // BEGIN if
			for (ResultArea ancestor_result_area = ResultArea; ancestor_result_area != null; 
					ancestor_result_area = ancestor_result_area.ParentResultArea)
			{ // BEGIN for
				int ancestor_result_area_priority = ancestor_result_area.Priority;
				if ( (skip_reassess) && (ToPriorityRange(ancestor_result_area_priority) == PriorityRange.Reassess) )
				  continue;
				  
				priority = Math.Max(priority, ancestor_result_area_priority);
			} // END for
		} // END if
		
		return priority;
	} // END public int GetEffectivePriority


	public string GetHierarchyPath(bool include_name, bool include_result_area)
	{ // BEGIN public string GetHierarchyPath
	  return BuildPathName(include_name, include_result_area, false);
	} // END public string GetHierarchyPath
	
	
	public string BuildPathName(bool include_name, bool include_result_area, bool name_in_front)
	{ // BEGIN public string BuildPathName
		StringBuilder sb_path = new StringBuilder();
		
		bool is_first = true;
		
		Project3 ancestor_project = ParentProject;

		if ((include_name) && (!name_in_front))
		{ // BEGIN if
			is_first = false;
			
			sb_path.Append(Name);
		} // END if
		else if (ancestor_project != null)
		{ // BEGIN if
			is_first = false;
			sb_path.Append(ancestor_project.Name);
			
			ancestor_project = ancestor_project.ParentProject;
		} // END else

		while (ancestor_project != null)
		{ // BEGIN while
			sb_path.Insert(0, ancestor_project.Name + StringDecoder.DecodeString("\u0006"));
			
			ancestor_project = ancestor_project.ParentProject;
		} // END while
		
		if (include_result_area)
		{ // BEGIN if
			for (ResultArea ancestor_result_area = ResultArea; ancestor_result_area != null; 
					ancestor_result_area = ancestor_result_area.ParentResultArea)
			{ // BEGIN for
			  if (is_first)
			  { // BEGIN if
			    is_first = false;
			    
			    sb_path.Append(ancestor_result_area.Name);
			  } // END if
				else
					sb_path.Insert(0, ancestor_result_area.Name + StringDecoder.DecodeString("\u0006"));
			} // END for
		} // END if
		
		if (name_in_front)
		{ // BEGIN if
		  if (sb_path.Length > 0)
            return string.Format(StringUtil.GetString(3123), Name, sb_path.ToString());
          else
            return Name;
		} // END if
		else
  		return sb_path.ToString();
	} // END public string BuildPathName


	public static string GetStatusLabel(ProjectStatus status)
	{ // BEGIN public static string GetStatusLabel
		switch (status)
		{ // BEGIN switch
			case ProjectStatus.Cancelled:
				return StringDecoder.DecodeString("\u0019;49?66?>");
			case ProjectStatus.Completed:
				return StringDecoder.DecodeString("\u001957*6?.?>");
			case ProjectStatus.Delegated:
				return StringDecoder.DecodeString("\u001E?6?=;.?>");
			case ProjectStatus.InProgress:
				return StringDecoder.DecodeString("\u00134z\n(5=(?))");
			case ProjectStatus.NotStarted:
				return StringDecoder.DecodeString("\u00145.z\t.;(.?>");
			case ProjectStatus.Postponed:
				return StringDecoder.DecodeString("\n5).*54?>");
			case ProjectStatus.Proposed:
				return StringDecoder.DecodeString("\n(5*5)?>");
			case ProjectStatus.ShouldDelegate:
				return StringUtil.GetString(3025);
			case ProjectStatus.Waiting:
				return StringDecoder.DecodeString("\r;3.34=");
			default:
				return StringDecoder.DecodeString("\u000F4145-4");
		} // END switch
	} // END public static string GetStatusLabel


  public void RefreshRootSchedule()
  { // BEGIN public void RefreshRootSchedule
    if (HasParent)
      return;
      
    SaveRecordData(true, true, true);      
  } // END public void RefreshRootSchedule


	public Brush GetLabelBrush()
	{ // BEGIN public Brush GetLabelBrush
		if (HasLabel)
			return LabelDataRecord.CreateBrush();

		return new SolidBrush(Color.Transparent);
	} // END public Brush GetLabelBrush


	public bool AllScheduled(ArrayList parents_selected)
	{ // BEGIN public bool AllScheduled
    Project3 ancestor_project;
  
    if (parents_selected == null)
    { // BEGIN if
      ancestor_project = this;
      while (ancestor_project != null)
      { // BEGIN while
        if (!ancestor_project.IsScheduled)
					return false;

				ancestor_project = ancestor_project.ParentProject;
      } // END while
    } // END if
    else
    { // BEGIN else
      foreach (Project3 ancestor_project2 in parents_selected)
      { // BEGIN foreach
        if (!ancestor_project2.IsScheduled)
					return false;			
      } // END foreach
    } // END else
		
		return true;
	} // END public bool AllScheduled


	public bool AnyDelayedScheduled(ArrayList parents_selected)
	{ // BEGIN public bool AnyDelayedScheduled
    Project3 ancestor_project;
  
    if (parents_selected == null)
    { // BEGIN if
      ancestor_project = this;
      while (ancestor_project != null)
      { // BEGIN while
        if (ancestor_project.IsDelayedScheduled)
					return true;

				ancestor_project = ancestor_project.ParentProject;
      } // END while
    } // END if
    else
    { // BEGIN else
      foreach (Project3 ancestor_project2 in parents_selected)
      { // BEGIN foreach
        if (ancestor_project2.IsDelayedScheduled)
					return true;			
      } // END foreach
    } // END else
		
		return false;
	} // END public bool AnyDelayedScheduled


	public bool IsCompletedInChain(bool include_self)
	{ // BEGIN public bool IsCompletedInChain
    Project3 ancestor_project = this;
  
    if (!include_self)
		  ancestor_project = ParentProject;
		  
    while (ancestor_project != null)
    { // BEGIN while
      if (ancestor_project.IsFinished)
				return true;

			ancestor_project = ancestor_project.ParentProject;
    } // END while

		return false;
	} // END public bool IsCompletedInChain


	public static Color GetScheduleColor(ProjectScheduleStatus schedule_status, ViewContext view_context)
	{ // BEGIN public static Color GetScheduleColor
		switch (schedule_status)
		{ // BEGIN switch
			case ProjectScheduleStatus.OnSchedule:
				return Color.Green;
			case ProjectScheduleStatus.BehindSchedule:
			case ProjectScheduleStatus.DueToday:
			case ProjectScheduleStatus.Overdue:
				return Color.Red;
			case ProjectScheduleStatus.CloseToDeadline:
			case ProjectScheduleStatus.DueTomorrow:
			case ProjectScheduleStatus.NoSlack:
			case ProjectScheduleStatus.Waiting:
				return Color.DarkOrange;
			case ProjectScheduleStatus.DueSoon:
			case ProjectScheduleStatus.NeedToStart:
			case ProjectScheduleStatus.Ongoing:
			case ProjectScheduleStatus.Postponed:
				return Color.Navy;
			case ProjectScheduleStatus.Completed:
				return Color.Black;
			case ProjectScheduleStatus.NotScheduled:
				return Color.Gray;
			default:
				return Color.Black;
		} // END switch
	} // END public static Color GetScheduleColor


	public void SetStartedStatus()
	{ // BEGIN public void SetStartedStatus
		if (Status == ProjectStatus.NotStarted)
		{ // BEGIN if
			Status = ProjectStatus.InProgress;
			
			if (!HasActualStartDate)
				ActualStartDate = DateTime.Today;
		} // END if
	} // END public void SetStartedStatus


	public void AddActualCost(decimal cost)
	{ // BEGIN public void AddActualCost
		if (!IsStarted)
			SetStartedStatus();
		
		ActualCost = ActualCost + cost;

		PerformConsistencyCheck();
	} // END public void AddActualCost


	public void ImportMailItem(MailSyncItem sync_mail, int choice_len,
			bool includes_subj_data, bool includes_body_note, ref bool ignore_other_fields)
	{ // BEGIN public void ImportMailItem
		string add_name_text = string.Empty;
		
		if (sync_mail.HasForm)
		{ // BEGIN if
			add_name_text = string.Format(StringUtil.GetString(3110), sync_mail.FormName);

			if (sync_mail.HasDeadline)
				Deadline = sync_mail.Deadline;
		} // END if
		
		Name = string.Format(StringUtil.GetString(3127), 
					   sync_mail.Name, add_name_text);
		
		StringBuilder desc_which = new StringBuilder();	
		
		if (includes_subj_data)
		  if (ignore_other_fields)
		    try
		    { // BEGIN try
			    string his_name = sync_mail.From;		
					if (sync_mail.Type == SyncMailItemType.WaitingFor)
			    	his_name = sync_mail.For;

					desc_which.AppendFormat(StringUtil.GetString(3120), his_name);
		    } // END try
		    catch
		    { // BEGIN catch
					ignore_other_fields = false;
		    } // END catch
		
		if (includes_body_note)
		  if (ignore_other_fields)
		    try
		    { // BEGIN try
				  string message =  sync_mail.Message;
				  if (message.Length > choice_len)
				  { // BEGIN if
				    desc_which.Append(message.Substring (0, choice_len));
				    desc_which.Append(StringDecoder.DecodeString("ttt"));
				  } // END if
				  else
				  { // BEGIN else
				    desc_which.Append(message);
				  } // END else
			    } // END try
		    catch
		    { // BEGIN catch
					ignore_other_fields = false;
		    } // END catch
		
		Description = desc_which.ToString();
		
		if (sync_mail.Type == SyncMailItemType.WaitingFor)
		  Status = ProjectStatus.Waiting;
		else if (sync_mail.Type == SyncMailItemType.Postponed)
		  Status = ProjectStatus.Postponed;
	} // END public void ImportMailItem


	public void CopyFromTask(TaskRecord task)
	{ // BEGIN public void CopyFromTask
    BeginEdit();
    BeginRecordDataUpdate();
    try
    { // BEGIN try
			ActualCost = task.ActualCost;
			ActualEffort = task.ActualEffort;
			ActualEffortUnits = task.ActualEffortUnits;
			ActualStartDate = task.ActualStartDate;
			Assigned = task.Assigned;
			BillingInformation = task.BillingInformation;
			Keywords = task.Keywords;
			Company = task.Company;
			CompletedDate = task.CompletedDate;
			Deadline = task.Deadline;
			DateCreated = task.DateCreated;
			Description = task.Description;
			Duration = task.Duration;
			DurationUnits = task.DurationUnits;
			EffortDriven = task.EffortDriven;
			EffortLeft = task.EffortLeft;
			EffortLeftUnits = task.EffortLeftUnits;
			ExpectedCostHigh = task.ExpectedCostHigh;
			ExpectedCostLow = task.ExpectedCostLow;
			ExpectedEffortText = task.ExpectedEffortText;
			Focus = task.Focus;
			Mileage = task.Mileage;
			Name = task.Name;
			Notes = task.Notes;
			PercentCompleted = task.PercentCompleted;
			Priority = task.Priority;
			TargetEndDate= task.TargetEndDate;
			BinRecurrenceData = task.BinRecurrenceData;
			IsRecurring = task.IsRecurring;
			RecurrenceInstance = task.RecurrenceInstance;
			ReminderDateTime = task.ReminderDateTime;
			ReminderSet = task.ReminderSet;
			ReminderSetUO = task.ReminderSetUO;
			ReminderSnooze = task.ReminderSnooze;
			ScheduledStartDate = task.TargetStartDate;
			switch (task.Status)
			{ // BEGIN switch
				case TaskStatus.Cancelled:
					Status = ProjectStatus.Cancelled;
				break;
				case TaskStatus.Completed:
					Status = ProjectStatus.Completed;
				break;
				case TaskStatus.Delegated:
					Status = ProjectStatus.Delegated;
				break;
				case TaskStatus.InProgress:
					Status = ProjectStatus.InProgress;
				break;
				case TaskStatus.NotStarted:
					Status = ProjectStatus.NotStarted;
				break;
				case TaskStatus.Postponed:
					Status = ProjectStatus.Postponed;
				break;
	  		    case TaskStatus.Proposed:
					Status = ProjectStatus.Proposed;
				break;
	  		    case TaskStatus.Waiting:
					Status = ProjectStatus.Waiting;
				break;
	  		    case TaskStatus.ShouldDelegate:
					Status = ProjectStatus.ShouldDelegate;
				break;
			}  // END switch
			UserBool1 = task.UserBool1;
			UserNum1 = task.UserNum1;
			UserNum2 = task.UserNum2;
			UserText1 = task.UserText1;
			UserText2 = task.UserText2;
			UserText3 = task.UserText3;
			
			PlannerDatabase database = Database;
			if (database != null)
			{ // BEGIN if
				foreach (WebLink attachment in task.Attachments)
				{ // BEGIN foreach
					Attachment2 att = new Attachment2(database);
					att.ProjectId = ProjectId;
					att.UpdateFromAttachment(attachment);
				} // END foreach

				foreach (ProjectContact2 task_contact in task.TaskContacts)
				{ // BEGIN for
					if (!task_contact.HasPotentialParentInCollection())					
					{ // BEGIN if
						ProjectContact tcrec = new ProjectContact(database);
						tcrec.ProjectId = ProjectId;
						tcrec.UpdateFromTaskContact(task_contact);
					} // END if
				} // END for
			} // END if
		} // END try
		finally
		{ // BEGIN finally
			EndRecordDataUpdate(true);
			base.EndEdit();
		} // END finally
	} // END public void CopyFromTask


	public void CopyFromDreamGoal(ProjectGoal goal)
	{ // BEGIN public void CopyFromDreamGoal
		bool cur_lock = goal.UseBaseValues;
		goal.SetUseBaseValues(true);
		try
		{ // BEGIN try
			Name = goal.Title;
			Description = goal.Definition;

			Deadline = goal.Deadline;
			PlannedStartDate = goal.TargetStartDate;
			ActualStartDate = goal.ActualStartDate;
		
			Priority = goal.Priority;

			IsCompleted = goal.IsCompleted;
			CompletedDate = goal.DateCompleted;
			ResultAreaId = goal.ResultAreaId;
			ProjectType = ProjectGoalType.Goal;

			Strategy = goal.Strategy;
			Purpose = goal.Purpose;
			IdealVision = goal.Vision;

			switch (goal.Status)
			{ // BEGIN switch
				case DreamGoalStatus.Active:
					Status = ProjectStatus.InProgress;
				break;
				case DreamGoalStatus.Cancelled:
					Status = ProjectStatus.Cancelled;
				break;
				case DreamGoalStatus.Completed:
					IsCompleted = true;
					Status = ProjectStatus.Completed;
				break;
				case DreamGoalStatus.New:
					Status = ProjectStatus.NotStarted;
				break;
				case DreamGoalStatus.Pending:
					Status = ProjectStatus.Proposed;
				break;
				case DreamGoalStatus.Postponed:
					Status = ProjectStatus.Postponed;
				break;
			} // END switch
		} // END try
		finally
		{ // BEGIN finally
			goal.SetUseBaseValues(cur_lock);
		} // END finally
			
		goal.ProjectId = ProjectId;
	} // END public void CopyFromDreamGoal


	public Guid GetEffectiveResourceId()
	{ // BEGIN public Guid GetEffectiveResourceId
	  ResultArea result_area;
	
		if (!IsValidId(DefaultResourceId) && !IsDelegated)
		{ // BEGIN if
		  result_area = ResultArea;
			if (result_area != null)
		    return result_area.GetDefaultResourceGuid();
		} // END if
		
		return DefaultResourceId;
	} // END public Guid GetEffectiveResourceId 


	public void InvalidateCaches()
	{ // BEGIN public void InvalidateCaches
		SetSharedSchedule(false);
		AdvanceScheduleVersion();
	} // END public void InvalidateCaches


	public void RefreshWithUpdate(bool originated_from_detail, bool commit_updates, bool notify_parents)
	{ // BEGIN public void RefreshWithUpdate
	BeginRecordDataUpdate();
		try
		{ // BEGIN try
			SaveRecordData(true, false, false);
		} // END try
		finally
		{ // BEGIN finally
			EndRecordDataUpdate(commit_updates);
		} // END finally
		
		if (notify_parents)
      NotifyParentsChanged(); 
	} // END public void RefreshWithUpdate


	public override object CreateSharedRecordData()
	{ // BEGIN public override object CreateSharedRecordData
		SharedRecordData shared_data = new SharedRecordData();

		shared_data.TouchModifiedDate(DateModified);
	
		return shared_data;
	} // END public override object CreateSharedRecordData


	public override void PrepareForSave()
	{ // BEGIN public override void PrepareForSave
		base.PrepareForSave();

    DateTime new_date_modified = GetModifiedDate();
    
    if (new_date_modified != DateModified)
    { // BEGIN if
      BeginEdit();
      DateModified = new_date_modified;
      
      base.EndEdit();
      
      SetModifiedDate(new_date_modified);
    } // END if
	} // END public override void PrepareForSave


	public void EnsureNamePrefix()
	{ // BEGIN public void EnsureNamePrefix
	  string name_prefix = TextFormatter.Format(StringDecoder.DecodeString("\n(50?9.\u0015/.6551\u001954<639.\u0017;(1\t.(34="), 
	                                       StringDecoder.DecodeString("!\u0015\t#49\u001954<639.'"));
	  
	  String name_str = Name;
		if (!name_str.StartsWith(name_prefix))
			Name = string.Format(StringUtil.GetString(9991), 
			       name_prefix, name_str);
	} // END public void EnsureNamePrefix


	public void CollectWithTasks(ArrayList projects_flattened)
	{ // BEGIN public void CollectWithTasks
	  projects_flattened.Add(this);
		foreach (TaskRecord task in Tasks)
			projects_flattened.Add(task);

		foreach (Project3 child_proj in ChildProjects)
			child_proj.CollectWithTasks(projects_flattened);
	} // END public void CollectWithTasks


	public override void CheckScheduleDataUpdates(bool add_date_modified, 
	         Hashtable projects_to_modify)
  { // BEGIN public override void CheckScheduleDataUpdates
		bool data_updates_were_performed = false;
	
		PropagateScheduleUpdates(ref data_updates_were_performed, add_date_modified, projects_to_modify);
  } // END public override void CheckScheduleDataUpdates


	public override void GetScheduleDataUpdateRoot(ArrayList roots_to_update, Hashtable projects_processed, bool only_if_updated)
	{ // BEGIN public override void GetScheduleDataUpdateRoot
		if (only_if_updated && !IsSharedUpdated())
      return;
      
    Guid project_id = ProjectId;
    
    if (projects_processed.ContainsKey(project_id))
      return;
      
    projects_processed[project_id] = true;
      
    Project3 parent_project = ParentProject;
    if (parent_project == null)
      roots_to_update.Add(this);
    else
      parent_project.GetScheduleDataUpdateRoot(roots_to_update, projects_processed, false);
	} // END public override void GetScheduleDataUpdateRoot
	

	public void ApplyPriorityText(ViewContext scoreboard)
	{ // BEGIN public void ApplyPriorityText
	  if (scoreboard == null)
	    scoreboard = Scoreboard;
	    
	  if (scoreboard == null)
	  { // BEGIN if
	    PriorityText = StringDecoder.DecodeString("\u001Bk");
	    return;
	  } // END if
	    
	  PriorityText = scoreboard.Value.DefaultPriority;
	} // END public void ApplyPriorityText


	public ProjectGoal GetGoalRecord(bool create_new_if_not_found)
	{ // BEGIN public ProjectGoal GetGoalRecord
	  SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();
	  Project2.GoalsCollection goal_records = Goals;
	  
		if (shared_data != null)
		{ // BEGIN if
		  if (!shared_data.GetCompletedFlag())
		  { // BEGIN if
				if (goal_records.Count > 0)
					shared_data.SetGoalValue(goal_records[0] as ProjectGoal);
				else
				  shared_data.SetGoalValue(null);
				
				shared_data.SetCompletedFlag(true);
			} // END if
			
			if (shared_data.GetGoalValue() == null)
			{ // BEGIN if
				if (create_new_if_not_found)
					shared_data.SetGoalValue(ProjectGoal.FromProject(this));
			} // END if
			
			return shared_data.GetGoalValue();
		} // END if
		else
		{ // BEGIN else
		  ProjectGoal goal = null;
		  if (goal_records.Count > 0)
				goal = goal_records[0] as ProjectGoal;
	
			if (goal == null)
			{ // BEGIN if
				if (create_new_if_not_found)
					goal = ProjectGoal.FromProject(this);
			} // END if
						
			return goal;
		} // END else
	} // END public ProjectGoal GetGoalRecord


	public override bool GetPriorityCompleted()
	{ // BEGIN public override bool GetPriorityCompleted
	  return IsFinished;
	} // END public override bool GetPriorityCompleted


	public bool ConfirmDeleteAttachments()
	{ // BEGIN public bool ConfirmDeleteAttachments
		int num_attachments = Attachments.Count;
		
		if (num_attachments > 0)
		{ // BEGIN if
			string message_key = StringDecoder.DecodeString("\n(50?9.\u0005\u0016;/492\u001B..;927?4.");
			string message_text = Localizer.GetString(message_key);

			object[] message_args = new object[3];
			message_args[0] = Name;
			message_args[1] = num_attachments;
			message_args[2] = SyncItemRecord.ApplicationName;
		
			DialogResult the_result = SyncItemRecord.ShowMessageBox(				
				TextFormatter.Format(message_key, message_text, message_args),
				TextFormatter.Format(StringDecoder.DecodeString("\n(50?9.\u0005\u0016;/492\u001B..;927?4.\u000E3.6?"), string.Empty),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);
				
			if (the_result == DialogResult.Yes)
			{ // BEGIN if
				foreach (Attachment2 att in Attachments)
				  att.DeleteRecord(false, false);
				  
				return true;
			} // END if
		} // END if

		return false;
	} // END public bool ConfirmDeleteAttachments


	public int CountIncompleteItems(bool include_tasks)
	{ // BEGIN public int CountIncompleteItems
	  int num = 0;
	
		foreach (Project3 child in ChildProjects)
		{ // BEGIN foreach
			if (!child.IsFinished)
				num++;
		} // END foreach

		if (include_tasks)
		{ // BEGIN if
			foreach (TaskRecord task in Tasks)
			{ // BEGIN foreach
				if (task.IsScheduled && (!task.IsCompletedOrCancelled))
					num++;
			} // END foreach
		} // END if
		
		return num;
	} // END public int CountIncompleteItems


	public override RecordBase CopyShallow()
	{ // BEGIN public override RecordBase CopyShallow
	  RecordBase new_item = base.CopyShallow();
	  
	  Project3 new_project = new_item as Project3;
	  
	  if (new_project != null)
	    new_project.DateCreated = DateTime.Now;
	    
	  return new_item;
	} // END public override RecordBase CopyShallow


	public bool IsMarkedForUpdate(ArrayList projects_selected, Hashtable checked_hash)
	{ // BEGIN public bool IsMarkedForUpdate
  	Guid project_id = ProjectId;
  	
  	object cached = (checked_hash != null) ? checked_hash[project_id] : null;
		if (cached != null)
			return (bool) cached;

		if (projects_selected.Contains(project_id))
		{ // BEGIN if
			if (checked_hash != null)
		  	checked_hash[project_id] = true;
		  	
			return true;
		} // END if

		bool result = false;
		Project3 ancestor_project = ParentProject;
		if (ancestor_project != null)
			result = ancestor_project.IsMarkedForUpdate (projects_selected, checked_hash);
		else
		{ // BEGIN else
			ResultArea result_area = ResultArea;
			if (result_area != null)
				result = result_area.IsRelatedTo (projects_selected, checked_hash);
		} // END else
		
		if (checked_hash != null)
			checked_hash[project_id] = result;
			
		return result;
	} // END public bool IsMarkedForUpdate


	public void SetTaskDates(DateTime the_date)
	{ // BEGIN public void SetTaskDates
		foreach (TaskRecord task in Tasks.CachedRecords)
			if (task.IsScheduled)
				task.SetBusyForDate(the_date, the_date);
	} // END public void SetTaskDates


	public bool IsDeferredNow(ViewContext scoreboard)
	{ // BEGIN public bool IsDeferredNow
		return IsDeferred(scoreboard, true, TargetStartDate);
	} // END public bool IsDeferredNow


	public virtual bool IsDeferred(ViewContext scoreboard, bool check_startdate, DateTime start_date)
	{ // BEGIN public virtual bool IsDeferred
		if (scoreboard == null) 
			return false;

	    OptionsSettings.LimitSettings rating = scoreboard.Value.Defer;
		bool found_reason = false;

		DateTime today = System.DateTime.Today;
		
		DateTime deadline = Deadline;
		if (IsValidDate(deadline))
	  	{ // BEGIN if
			TimeSpan delta = deadline - today;
			int days_to_deadline = (int) Math.Round(delta.TotalDays);
			if (days_to_deadline <= rating.CloseToDeadlineDays || days_to_deadline <= 0)
			  return false;
	 	} // END if

		ProjectScheduleStatus schedule_status = ScheduleStatus;

     	switch (schedule_status)
    	{ // BEGIN switch
	     	case ProjectScheduleStatus.Overdue:
	     	case ProjectScheduleStatus.DueToday:
	     	case ProjectScheduleStatus.DueTomorrow:
						return false;			
			
			case ProjectScheduleStatus.CloseToDeadline: 
				if (rating.CloseToDeadlinePriority >= scoreboard.Ranking)
					return false;

			break;
			
			case ProjectScheduleStatus.DueSoon: 
				if (HasDeadline)
				{ // BEGIN if
					if (rating.DueSoonPriority >= scoreboard.DueSoonRanking)
						return false;
				} // END if
			break;
		} // END switch
		
		int priority = Priority;
		if ((ToPriorityRange(priority) != PriorityRange.Reassess )
		  && (priority >= rating.UrgentPriority))
		{ // BEGIN if
			found_reason = true;
		} // END if
		
		if (!found_reason)
		{ // BEGIN if
			ProjectStatus status = Status;
			
			switch (status)
			{ // BEGIN switch
				case ProjectStatus.Completed:
				case ProjectStatus.Cancelled:
						found_reason = true;
				break;
				
				case ProjectStatus.Delegated:
					if (rating.AskedDelegated)
					    found_reason = true;

				break;
				
				case ProjectStatus.Postponed:
					if (rating.AskedPostponed)
					    found_reason = true;
				break;
		
				case ProjectStatus.Proposed:
					if (rating.AskedProposed)
						found_reason = true;
				break;
		
				case ProjectStatus.Waiting:
					if (rating.AskedWaiting)
						found_reason = true;
				break;
			} // END switch
		} // END if
		

    	if (!found_reason)
    	{ // BEGIN if
      		if (check_startdate)
			{ // BEGIN if
		  		int advance_start_days = rating.AdvanceStartDays;
		  		if (advance_start_days > 0)
		  		{ // BEGIN if
		    		if (IsValidDate(start_date))
		    		{ // BEGIN if
		      			TimeSpan delta2 = start_date - today;
		       			int days_to_start = (int) Math.Round(delta2.TotalDays);
		       			if (days_to_start >= advance_start_days)
							found_reason = true;
	                 } // END if
		   		} // END if
	   		} // END if
	 	} // END if
		
		if (!found_reason)
		  return false;
		  
		return true;
	} // END public virtual bool IsDeferred
	
	
	public bool IsDeferredInHierarchy(ViewContext scoreboard, bool check_startdate)
	{ // BEGIN public bool IsDeferredInHierarchy 
  	bool result = IsDeferred(scoreboard, check_startdate, TargetStartDate);

		Project3 ancestor_project = ParentProject;
		while (!result && ancestor_project != null)
		{ // BEGIN while
			result = ancestor_project.IsDeferred(scoreboard, check_startdate, ancestor_project.TargetStartDate) || result;
			ancestor_project = ancestor_project.ParentProject;
		} // END while		
		
		return result;
	} // END public bool IsDeferredInHierarchy


	public override void ClearVisibilityCache()
	{ // BEGIN public override void ClearVisibilityCache
	  SetSharedSchedule(false);
	} // END public override void ClearVisibilityCache

  
	protected override void OnRecordChanged()
	{ // BEGIN protected override void OnRecordChanged
	  SetModifiedDate(DateTime.Now);
	  AdvanceScheduleVersion();	
	} // END protected override void OnRecordChanged


  	protected override object GetSharedRecordData()
  	{ // BEGIN protected override object GetSharedRecordData
    	if (sharedRecordCache == null)
      		sharedRecordCache = (SharedRecordData) Database.Strategy.GetObjectStorageClass(this);
  
    	return sharedRecordCache;
  	} // END protected override object GetSharedRecordData

	
	protected bool ExistsChildTask(TaskRecord task)
	{ // BEGIN protected bool ExistsChildTask
		if (task.ProjectId.Equals(ProjectId))
		  return true;
		
		foreach (Project3 child_proj in ChildProjects)
		{ // BEGIN foreach
			if (child_proj.ExistsChildTask(task))
				return true;
		} // END foreach

		return false;
	} // END protected bool ExistsChildTask


	protected void MarkParentIncomplete(Project3 project)
	{ // BEGIN protected void MarkParentIncomplete
	  if (IsCompleted)
	  { // BEGIN if
	    IsCompleted = false;
	  } // END if
	  Project3 parent_project = ParentProject;
	  
	  if (parent_project != null)
	    parent_project.MarkParentIncomplete(project);
	} // END protected void MarkParentIncomplete


	protected override void ParentChanged()
	{ // BEGIN protected override void ParentChanged
	  base.ParentChanged();
	
	  Project3 parent_project = ParentProject;
	  
	  if (parent_project != null)
	  { // BEGIN if
	    if (!IsCompleted && !IsCancelled)
	      parent_project.MarkParentIncomplete(this);
	  } // END if
	} // END protected override void ParentChanged


  	protected void SetCompletedNow()
	{ // BEGIN protected void SetCompletedNow
		CompletedDate = System.DateTime.Now;
	} // END protected void SetCompletedNow


	protected bool IsScheduleDataFlagged()
	{ // BEGIN protected bool IsScheduleDataFlagged
	  return HasSharedSchedule();
	} // END protected bool IsScheduleDataFlagged


	protected TaskScheduleStatus GetStoredTaskSchedule()
	{ // BEGIN protected TaskScheduleStatus GetStoredTaskSchedule
	  return GetSharedTaskSchedule();
	} // END protected TaskScheduleStatus GetStoredTaskSchedule


  	protected void SetTaskSchedule(TaskScheduleStatus status)
  	{ // BEGIN protected void SetTaskSchedule
    	SetSharedTaskSchedule(status);
    	SetSharedSchedule(true);
  	} // END protected void SetTaskSchedule
  	

  	protected TaskScheduleStatus ComputeTaskSchedule()
  	{ // BEGIN protected TaskScheduleStatus ComputeTaskSchedule
    	if (HasSharedSchedule())
      		return GetStoredTaskSchedule();
      
  		TaskScheduleStatus more_important_status = TaskScheduleStatus.OnSchedule;
  		TaskScheduleStatus next_status;
	    	
	    foreach (TaskRecord child_task in Tasks)
		{ // BEGIN foreach
			if (!child_task.IsScheduled)
				continue;

			next_status = child_task.GetScheduleStatus();

			if (next_status == TaskScheduleStatus.Overdue)
			{ // BEGIN if
				more_important_status = TaskScheduleStatus.Overdue;
				break;
			} // END if
			
			switch (next_status)
			{ // BEGIN switch
				case TaskScheduleStatus.DueToday:
					more_important_status = TaskScheduleStatus.DueToday;
				break;
				case TaskScheduleStatus.DueTomorrow:
					if (more_important_status != TaskScheduleStatus.DueToday)
						more_important_status = TaskScheduleStatus.DueTomorrow;
				break;
				case TaskScheduleStatus.BehindSchedule:
					if ((more_important_status != TaskScheduleStatus.DueToday) 
						&& (more_important_status != TaskScheduleStatus.DueTomorrow))
						more_important_status = TaskScheduleStatus.BehindSchedule;
				break;
				case TaskScheduleStatus.DueSoon:					
					if (more_important_status == TaskScheduleStatus.OnSchedule)
						more_important_status = TaskScheduleStatus.DueSoon;
				break;
				case TaskScheduleStatus.NoSlack: 
					if (more_important_status == TaskScheduleStatus.OnSchedule)
						more_important_status = TaskScheduleStatus.NoSlack;
				break;
				case TaskScheduleStatus.CloseToDeadline:
					if ((more_important_status != TaskScheduleStatus.BehindSchedule) 
						&& (more_important_status != TaskScheduleStatus.DueTomorrow)
						&& (more_important_status != TaskScheduleStatus.DueToday))
						more_important_status = TaskScheduleStatus.CloseToDeadline;
				break;
			} // END switch
		} // END foreach
    
    	SetTaskSchedule(more_important_status);
    	return more_important_status;
    } // END protected TaskScheduleStatus ComputeTaskSchedule 

	protected ProjectScheduleStatus ComputeChildProjectSchedule()
  	{ // BEGIN protected ProjectScheduleStatus ComputeChildProjectSchedule
  		ProjectScheduleStatus more_important_status = ProjectScheduleStatus.OnSchedule;
  		ProjectScheduleStatus next_status;
    	
    	foreach (Project3 child_project in ChildProjects)
		{ // BEGIN foreach
			next_status = child_project.ScheduleStatus;

			if (next_status == ProjectScheduleStatus.Overdue)
			{ // BEGIN if
				more_important_status = ProjectScheduleStatus.Overdue;
				break;
			} // END if
			
			switch (next_status)
			{ // BEGIN switch
				case ProjectScheduleStatus.DueToday:
					more_important_status = ProjectScheduleStatus.DueToday;
				break;
				case ProjectScheduleStatus.DueTomorrow:
					if (more_important_status != ProjectScheduleStatus.DueToday)
						more_important_status = ProjectScheduleStatus.DueTomorrow;
				break;
				case ProjectScheduleStatus.BehindSchedule:
					if ((more_important_status != ProjectScheduleStatus.DueToday) 
						&& (more_important_status != ProjectScheduleStatus.DueTomorrow))
						more_important_status = ProjectScheduleStatus.BehindSchedule;
				break;
				case ProjectScheduleStatus.DueSoon:					
					if (more_important_status == ProjectScheduleStatus.OnSchedule)
						more_important_status = ProjectScheduleStatus.DueSoon;
				break;
				case ProjectScheduleStatus.NoSlack:
					if (more_important_status == ProjectScheduleStatus.OnSchedule)
						more_important_status = ProjectScheduleStatus.NoSlack;
				break;
				case ProjectScheduleStatus.CloseToDeadline:
					if ((more_important_status != ProjectScheduleStatus.BehindSchedule) 
						&& (more_important_status != ProjectScheduleStatus.DueTomorrow)
						&& (more_important_status != ProjectScheduleStatus.DueToday))
						more_important_status = ProjectScheduleStatus.CloseToDeadline;
				break;
			} // END switch
		} // END foreach
    
    	return more_important_status;
    } // END protected ProjectScheduleStatus ComputeChildProjectSchedule


	protected void RefreshFromCache(Project2.TasksCollection pl)
	{ // BEGIN protected void RefreshFromCache
		pl.CheckCache();

		if (pl.TableRevision != GetSharedLong())
		{ // BEGIN if
			SetSharedLong(pl.TableRevision);
			SetSharedInt(-1);
		} // END if
  	} // END protected void RefreshFromCache


  	protected void NotifyParentsChanged()
  	{  // BEGIN protected void NotifyParentsChanged
   		if (!base.IsInRecordDataUpdate())
   		{  // BEGIN 
	   		if (!IsEdit)
	   		{  // BEGIN
	    		Project3 parent = ParentProject;

	    		while (parent != null)
	    		{  // BEGIN
		      		parent.RefreshWithUpdate(true, true, false);

		      		parent = parent.ParentProject;
	    		} // END
	   		} // END
	   		else
	     		SetSharedFlag(true);
	 	} // END
  	} // END protected void NotifyParentsChanged


	protected void PropagateScheduleUpdates(ref bool data_updates_were_performed, bool add_date_modified, Hashtable projects_to_modify)
	{ // BEGIN protected void PropagateScheduleUpdates
		bool do_subsequent_tasks = false;
    if (add_date_modified && IsFinished)
      return;
  
		foreach (Project3 child_project in ChildProjects)
		{ // BEGIN foreach
		  if (projects_to_modify == null || projects_to_modify.ContainsKey(child_project.ProjectId))
			  child_project.PropagateScheduleUpdates(ref do_subsequent_tasks, add_date_modified, projects_to_modify);
		} // END foreach

		foreach (TaskRecord child_task in Tasks)
		{ // BEGIN foreach
			if (child_task.IsScheduled)
			{ // BEGIN if
				if (projects_to_modify == null || projects_to_modify.ContainsKey(child_task.TaskId))
				  child_task.UpdateTaskSchedule(ref do_subsequent_tasks, add_date_modified, projects_to_modify);
			} // END if
		} // END foreach

		if (IsSharedUpdated())
		{ // BEGIN if
			do_subsequent_tasks = true;
			SetSharedUpdate(false);
		} // END if
		
		if (do_subsequent_tasks)
		{ // BEGIN if
			data_updates_were_performed = true;
			
      SaveRecordData(true, false, false);
		} // END if
	} // END protected void PropagateScheduleUpdates

	#region MainClassRegion

  #region Public Get/Set Methods

	public bool IsGoalForm
	{ // BEGIN public bool IsGoalForm
		get
		{ // BEGIN get
			ProjectGoalType apt = ProjectType;
			return apt == ProjectGoalType.Goal || apt == ProjectGoalType.Dream;
		} // END get
	} // END public bool IsGoalForm


	public override RecordBase ImmediateAncestorRecord
	{ // BEGIN 
		get
		{ // BEGIN get
			RecordBase ancestor = ParentProject;
			if (ancestor == null)
				ancestor = ResultArea;

			return ancestor;
		} // END get
	} // END 


	public override Project3 ParentProject
	{ // BEGIN 
		get
		{ // BEGIN get
			return MasterParentProject;
		} // END get
		set
		{ // BEGIN set
			SetParent(value);
		} // END set
	} // END 


	public override Guid ParentProjectId
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.ParentProjectId;
		} // END get
		set
		{ // BEGIN set
			Project3 old_parent = ParentProject;

			base.ParentProjectId = value;

			if (IsValid)
			{ // BEGIN if
				if (old_parent != null && old_parent.IsValid)
					old_parent.SetSharedUpdate(true);

				SetSharedUpdate(true);
			} // END if
		} // END set
	} // END 


	[RecurringCalendarEvent("LAPPriorityText")]
	public virtual string LAPPriorityText
	{ // BEGIN 
		get
		{ // BEGIN get
      int priority = GetEffectivePriority(false, true);

      return GetPriorityRangeString(priority);
		} // END get
	} // END 


	[RecurringCalendarEvent("ResultAreaCategoryName")]
	public virtual string ResultAreaCategoryName
	{ // BEGIN 
		get
		{ // BEGIN get
      ResultArea result_area = ResultArea;

			if (result_area != null)
			  return result_area.CategoryName;
			else
			  return StringDecoder.DecodeString("f\u001454?d");
		} // END get
	} // END 


	public override int PercentCompleted
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.PercentCompleted;
		} // END get
		set
		{ // BEGIN set
      value = Math.Max(0, value);
      value = Math.Min(10000, value);

			base.PercentCompleted = value;
		} // END set
	} // END 


	public ProjectScheduleStatus ScheduleStatus
	{ // BEGIN 
		get
		{ // BEGIN get
			if (HasStoredSchedule)
				return GetStoredScheduleStatus();
			else
			{ // BEGIN if
				ProjectScheduleStatus new_status = ComputeScheduleStatus();

				SetStoredScheduleStatus(new_status);
				
				return new_status; 
			} // END if
		} // END get
	} // END 


	public override ProjectStatus Status
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.Status;
		} // END get
		set
		{ // BEGIN set
		  base.Status = value;

			PerformConsistencyCheck();
		} // END set
	} // END 


	[RecurringCalendarEvent("GoalDefinition")]
	public virtual string GoalDefinition
	{ // BEGIN 
		get
		{ // BEGIN get
			if (ProjectType != ProjectGoalType.Project)
			{ // BEGIN if
				try
				{ // BEGIN try
					ProjectGoal goal = GetGoalRecord (true);
					if (goal != null)
						return goal.Definition;
				} // END try
				catch
				{ // BEGIN catch
				} // END catch
			} // END if

			return string.Empty;
		} // END get
		set
		{ // BEGIN set
			if (ProjectType != ProjectGoalType.Project)
			{ // BEGIN if
				try
				{ // BEGIN try
					ProjectGoal goal = GetGoalRecord (true);
					if (goal != null)
						goal.Definition = value;
				} // END try
				catch
				{ // BEGIN catch
				} // END catch
			} // END if
		} // END set
	} // END 


	public bool IsCancelled
	{ // BEGIN 
		get
		{ // BEGIN get
			return Status == ProjectStatus.Cancelled;
		} // END get
	} // END 


	public bool IsFinished
	{ // BEGIN 
		get
		{ // BEGIN get
		  if (IsCompleted)
		    return true;
		
		  switch (Status)
		  { // BEGIN switch
		    case ProjectStatus.Completed:
		    case ProjectStatus.Cancelled:
		      return true;
		  } // END switch
		  
		  return false;
		} // END get
	} // END 

  
	public override bool IsCompleted
	{ // BEGIN 
		get
		{ // BEGIN get
			if (!base.IsInRecordDataUpdate() && IsCompletedFlagged())
				return true;

			return base.IsCompleted;
		} // END get
	} // END 


	public virtual bool ReadyToComplete
	{ // BEGIN 
		get
		{ // BEGIN get
			bool all_complete = true;

			foreach (TaskRecord task in Tasks)
			{ // BEGIN foreach
				if (!task.IsCompletedOrCancelled)
				{ // BEGIN if
					all_complete = false;
				} // END if
			} // END foreach

			foreach (Project3 project in ChildProjects)
			{ // BEGIN foreach
				if (!project.IsFinished)
				{ // BEGIN if
					all_complete = false;
				} // END if
			} // END foreach

			return all_complete ;
		} // END get
	} // END 


	public virtual bool IsSummary 
	{ // BEGIN 
		get
		{ // BEGIN get
			return Tasks.Count > 0 || ChildProjects.Count > 0;
		} // END get
	} // END 


	public virtual bool IsScheduled 
	{ // BEGIN 
		get
		{ // BEGIN get
		  if (ToPriorityRange(Priority) == PriorityRange.Cancelled)
		    return false;

			if (!EffortDriven)
        return false;
          
      switch (Status)
      { // BEGIN switch
        case ProjectStatus.Postponed:
        case ProjectStatus.Completed:
        case ProjectStatus.Cancelled: 
        case ProjectStatus.Proposed:
          return false;
      } // END switch
      
			return true;
		} // END get
	} // END 


	public virtual bool IsDelayedScheduled
	{ // BEGIN 
		get
		{ // BEGIN get
		  PriorityRange project_range = ToPriorityRange(Priority);
		  
		  return project_range == PriorityRange.Later || project_range == PriorityRange.Reassess;
		} // END get
	} // END 


	public override string Keywords
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.Keywords;
		} // END get
		set
		{ // BEGIN set
      base.Keywords = KeywordFilter.Normalize(value);
		} // END set
	} // END 


	public virtual bool HasLabel
	{ // BEGIN 
		get
		{ // BEGIN get
			return IsValidId(LabelDataId);
		} // END get
	} // END 

	
	public override ColorStyle LabelDataRecord
	{ // BEGIN 
		get
		{ // BEGIN get
			if (base.LabelDataRecord == null)
			{ // BEGIN if
				ColorStyle new_rec = new ColorStyle(Database);
				new_rec.ForeColor = Color.White;
				new_rec.BackColor = Color.Blue;
				new_rec.IsHatch = false;
				
				base.LabelDataRecord = new_rec;

				return new_rec;
			} // END if

			return base.LabelDataRecord;
		} // END get
		set
		{ // BEGIN set
			base.LabelDataRecord = value;
		} // END set
	} // END 


	public virtual bool IsStarted
	{ // BEGIN 
		get
		{ // BEGIN get
		  return Status != ProjectStatus.NotStarted;
		} // END get
	} // END 


	[RecurringCalendarEvent("TaskCount")]
	public virtual int TaskCount
	{ // BEGIN 
		get
		{ // BEGIN get
      return Tasks.Count;
		} // END get
	} // END 


	public int CachedTaskCount
	{ // BEGIN 
		get
		{ // BEGIN get
		  Project2.TasksCollection tasks = Tasks;
      RefreshFromCache(tasks);
      
			int tc = GetSharedInt();
			if (tc == -1)
			{ // BEGIN if
	   		 	tc = 0;

			   	foreach (TaskRecord task in tasks.CachedRecords)
			   	{ // BEGIN foreach
			    	if (!task.IsCompletedOrCancelled)
			       		if (!task.IsSummary)
			         		tc++;
			   	} // END foreach

				SetSharedInt(tc);
			} // END if
		
			return tc;
		} // END get
	} // END 


	public override Duration EffortLeft
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.EffortLeft;
		} // END get
		set
		{ // BEGIN set
      if (value.AbsoluteMinutes != base.EffortLeft.AbsoluteMinutes)
      { // BEGIN if
        base.EffortLeft = value;
        
			  if ((!base.IsInRecordDataUpdate()) && (!IsSummary))
			  { // BEGIN if
				  if (Status == ProjectStatus.NotStarted)
				     SetStartedStatus();
				  
          AddActualCost(value);
			  } // END if

			  NotifyParentsChanged();
      } // END if
		} // END set
	} // END 

	public override Duration ActualEffort
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.ActualEffort;
		} // END get
		set
		{ // BEGIN set
      if (value.AbsoluteMinutes != base.ActualEffort.AbsoluteMinutes)
      { // BEGIN if
        base.ActualEffort = value;
      
			  if ((!base.IsInRecordDataUpdate()) && (!IsSummary))
			  { // BEGIN if
				  if (value.HasValue && (Status == ProjectStatus.NotStarted))
				     SetStartedStatus();

          AddActualCost(EffortLeft);
			  } // END if

			  NotifyParentsChanged();
      } // END if
		} // END set
	} // END 

	public override Duration ExpectedEffort
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.ExpectedEffort;
		} // END get
		set
		{ // BEGIN set
      base.ExpectedEffort = value;
      
			PerformConsistencyCheck();
			
			NotifyParentsChanged();
		} // END set
	} // END 

	public override string StatusText
	{ // BEGIN 
		get
		{ // BEGIN get
			if (IsCompletedFlagged())
				return Project2.StatusToText(ProjectStatus.Completed);

			return base.StatusText;
		} // END get
	} // END 



	public override DateTime CompletedDate
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.CompletedDate;
		} // END get
		set
		{ // BEGIN set
      DateTime old_val = base.CompletedDate;

			base.CompletedDate = value;

			if ((!IsCompleted) && (Status != ProjectStatus.Completed) 
				&& (!IsValidDate(old_val)) && (IsValidDate(value)))
			{ // BEGIN if
				SetCompletedFlag(true);
			} // END if
			else if (IsCompleted && !IsValidDate(value))
			{ // BEGIN if
        SetCompletedFlag(false);
      } // END if
		} // END set
	} // END 


	[RecurringCalendarEvent("CompletionBox")]
	public virtual bool CompletionBox
	{ // BEGIN 
		get
		{ // BEGIN get
      if (IsCompletedFlagged())
				return true;
			else
				return IsCompleted;
		} // END get
   set
		{ // BEGIN set
      if (value)
        SetCompletedFlag(value);
			else
			{ // BEGIN if
			  SetCompletedFlag(false);
			  
				if (IsCompleted) IsCompleted = false;
			} // END if
		} // END set
	} // END 



	public int GetBlockLength()
	{ // BEGIN public int GetBlockLength
		return  Math.Min(Math.Max(1, ProjectBlockSize), 16) * 15;
	} // END public int GetBlockLength


	public void SetBlockLength(int proj_block_mins)
	{ // BEGIN public void SetBlockLength
		int val = Math.Max(1, proj_block_mins / 15);

		ProjectBlockSize = val;
	} // END public void SetBlockLength


	public override int ProjectBlockSize
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.ProjectBlockSize;
		} // END get
		set
		{ // BEGIN set
      base.ProjectBlockSize = Math.Max(1, Math.Min(value, 16));
		} // END set
	} // END 


	public override bool IsRecurring
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.IsRecurring;
		} // END get
		set
		{ // BEGIN set
      base.IsRecurring = value;

			if (!base.IsInRecordDataUpdate())
				PerformConsistencyCheck();
		} // END set
	} // END 

	public RecurrenceRule Recurrence
	{ // BEGIN 
		get
		{ // BEGIN get
			byte[] bindata = BinRecurrenceData;

			return RecurrenceRule.CreateInstance(bindata);
		} // END get
	} // END 

	
  public bool HasLeadTime
  { // BEGIN public bool HasLeadTime
    get
    { // BEGIN get
      return LeadTime > -1;
    } // END get
  } // END public bool HasLeadTime
	
	
	public bool IsPriorityExcluded
	{ // BEGIN public bool IsPriorityExcluded
	  get
	  { // BEGIN get
	    return ToPriorityRange(Priority) == PriorityRange.Cancelled;
	  } // END get
	} // END public bool IsPriorityExcluded
	
	
	public string ShortPath
	{ // BEGIN public string ShortPath
	  get
	  { // BEGIN get
	    return GetHierarchyPath(true, false);
	  } // END get
	} // END public string ShortPath
	
	
	public string ShortPath2
	{ // BEGIN public string ShortPath2
	  get
	  { // BEGIN get
	    return BuildPathName(true, false, true);
	  } // END get
	} // END public string ShortPath2


	public override DateTime Deadline
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.Deadline;
		} // END get
		set
		{ // BEGIN set
			DateTime old_deadline = base.Deadline;

			if (IsValidDate(value))
			{ // BEGIN if
				if (IsRecurring && (value != old_deadline))
					UpdateRIAndGo (value);

				ViewContext sb = Scoreboard;					

				bool reminder_set = ReminderSet;
				bool default_reminder;
				if (!reminder_set)
				{ // BEGIN if
					if ((value != old_deadline) && (sb != null))
					{ // BEGIN if
						default_reminder = sb.AutoSetProjectTaskReminders;
	
						if (default_reminder && !ReminderSetUO)
						{ // BEGIN if
							ReminderSet = true;
							reminder_set = true;
						} // END if
					} // END if
				} // END if
					
				DateTime cur_reminder = ReminderDateTime;
				if (reminder_set || IsValidDate (cur_reminder))
				  ReminderDateTime = TaskRecord.CalcNewReminderDT(value, old_deadline, cur_reminder, sb);
			} // END if
			
			base.Deadline = value;
			
			if (RecomputeChildDeadlines && (value != old_deadline))
				SetTaskDates(value);

		} // END set
	} // END 


	public override bool ReminderSet
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.ReminderSet;
		} // END get
		set
		{ // BEGIN set
			base.ReminderSet = value;
		} // END set
	} // END 


	public override DateTime ReminderDateTime
	{ // BEGIN 
		get
		{ // BEGIN get
			return base.ReminderDateTime;
		} // END get
		set
		{ // BEGIN set
      if (value != base.ReminderDateTime)
  			ReminderSnooze = 0;

      base.ReminderDateTime = value;
		} // END set
	} // END 


	public bool HasRecordGridCellNotifications
	{ // BEGIN 
		get
		{ // BEGIN get
			ProjectGoalType apt = ProjectType;
			if ((Attachments.Count > 0) || IsRecurring
					|| HasNotes || (apt == ProjectGoalType.Dream) || (apt == ProjectGoalType.Goal)
					|| HasNotificationFlag)
				return true;

			return false;
		} // END get
	} // END 
	

	public short[] RecordGridCellNotifications
	{ // BEGIN 
		get
		{ // BEGIN get
			bool has_att = Attachments.Count > 0;

			bool is_rec = IsRecurring;

			bool has_notes = HasNotes;

			bool has_goal = false;
			bool has_dreamgoal = false;
			bool has_flag = HasNotificationFlag;

			ProjectGoalType apt = ProjectType;
			if (apt == ProjectGoalType.Goal)
			{ // BEGIN if
				has_goal = true;
			} // END if
			else if (apt == ProjectGoalType.Dream)
			{ // BEGIN if
				has_dreamgoal = true;
			} // END if

			if (has_att || is_rec || has_notes || has_goal || has_dreamgoal || has_flag)
			{ // BEGIN if
				int array_len = 0;
				int state = 0;
						
				if (has_notes)
				{ // BEGIN if
					array_len++;
					state |= 1;
				} // END if
				if (has_att)
				{ // BEGIN if
					array_len++;
					state |= 2;
				} // END if
				if (is_rec)
				{ // BEGIN if
					array_len++;
					state |= 4;
				} // END if
				if (has_goal)
				{ // BEGIN if
					array_len++;
					state |= 8;
				} // END if
				if (has_dreamgoal)
				{ // BEGIN if
					array_len++;
					state |= 16;
				} // END if
				
				if (has_flag)
				{ // BEGIN if
					array_len++;
					state |= 32;
				} // END if
				
				if (state == GetSharedCount())
					return GetSharedShorts();

				SetSharedShorts(new short[array_len]);
				
				int cursor = 0;
				if (has_notes)
				{ // BEGIN if
					GetSharedShorts()[cursor] = notesIconId;
					cursor++;
				} // END if

				if (has_att)
				{ // BEGIN if
					GetSharedShorts()[cursor] = attachmentIconId;
					cursor++;
				} // END if

				if (is_rec)
				{ // BEGIN if
					GetSharedShorts()[cursor] = recurrenceIconId;
					cursor++;
				} // END if
				
				if (has_goal)
				{ // BEGIN if
					GetSharedShorts()[cursor] = goalIconId;
					cursor++;
				} // END if
				if (has_dreamgoal)
				{ // BEGIN if
					GetSharedShorts()[cursor] = dreamIconId;
					cursor++;
				} // END if
				
				if (has_flag)
				{ // BEGIN if
					GetSharedShorts()[cursor] = deferredIconId;
					cursor++;
				} // END if

				SetSharedCount(state);
				return GetSharedShorts();
			} // END if	
		
			return null;
		} // END get
	} // END 

	
	public bool HasNotificationFlag
	{ // BEGIN 
		get
		{ // BEGIN get
			SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

			if (shared_data != null)
			{ // BEGIN if
				if (shared_data.GetDefaultableValue() == DefaultableBoolean.Default)
				{ // BEGIN if
					PlannerDatabase db = Database;
					if (db != null && db.NotificationIndex != null)
					{ // BEGIN if
						if (db.NotificationIndex.HasNotification(this))
							shared_data.SetDefaultableValue(DefaultableBoolean.True);
						else
							shared_data.SetDefaultableValue(DefaultableBoolean.False);
					} // END if
				} // END if
				
				if (shared_data.GetDefaultableValue() == DefaultableBoolean.True)
					return true;
				else
					return false;
			} // END if
			else
				return false;
		} // END get
	} // END 


	public DateTime GetModifiedDate()
	{ // BEGIN public DateTime GetModifiedDate
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			return shared_data.GetModifiedDate();
		else
			return DateModified;
	} // END public DateTime GetModifiedDate


	public void SetModifiedDate(DateTime date_modified)
	{ // BEGIN public void SetModifiedDate
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
		{ // BEGIN if
      if (shared_data.TouchModifiedDate(date_modified))
      { // BEGIN if
			  DateModified = date_modified; 
			  shared_data.TouchModifiedDate(date_modified);
			} // END if
		} // END if
		else
		{ // BEGIN if
			DateModified = date_modified; 
		} // END if
	} // END public void SetModifiedDate

  
	protected bool IsCompletedFlagged()
	{ // BEGIN protected bool IsCompletedFlagged
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		return shared_data != null && shared_data.GetFlagValue();
	} // END protected bool IsCompletedFlagged


	protected void SetCompletedFlag(bool value)
	{ // BEGIN protected void SetCompletedFlag
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetFlagValue(value);
	} // END protected void SetCompletedFlag


	public bool IsSharedUpdated()
	{ // BEGIN public bool IsSharedUpdated
		if (sharedRecordCache == null)
			return false;

		return sharedRecordCache.GetUpdatedFlag();
	} // END public bool IsSharedUpdated


	public void SetSharedUpdate(bool value)
	{ // BEGIN public void SetSharedUpdate
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
		{ // BEGIN if
			bool was_updated = shared_data.GetUpdatedFlag();

			shared_data.SetUpdatedFlag(value);

			if (value && !was_updated)
			{ // BEGIN if
				PlannerDatabase database = Database;
				if (database != null && IsValid)
					database.UpdatedRecords.Add(MainInstance);
			} // END if
		} // END if
	} // END public void SetSharedUpdate


	public bool IsSharedFlagged()
	{ // BEGIN public bool IsSharedFlagged
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		return shared_data != null && shared_data.GetDeletedFlag();
	} // END public bool IsSharedFlagged


	public void SetSharedFlag(bool value)
	{ // BEGIN public void SetSharedFlag
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetDeletedFlag(value);
	} // END public void SetSharedFlag


	protected long GetSharedLong()
	{ // BEGIN protected long GetSharedLong
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			return shared_data.GetLongValue();
		else
			return 0;
	} // END protected long GetSharedLong


	protected void SetSharedLong(long value)
	{ // BEGIN protected void SetSharedLong
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetLongValue(value);
	} // END protected void SetSharedLong


	protected int GetSharedInt()
	{ // BEGIN protected int GetSharedInt
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			return shared_data.GetIntValue();
		else
			return 0;
	} // END protected int GetSharedInt


	protected void SetSharedInt(int value)
	{ // BEGIN protected void SetSharedInt
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetIntValue(value);
	} // END protected void SetSharedInt


	protected short[] GetSharedShorts()
	{ // BEGIN protected short[] GetSharedShorts
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			return shared_data.GetShortsValue();
		else
			return null;
	} // END protected short[] GetSharedShorts


	protected void SetSharedShorts(short[] value)
	{ // BEGIN protected void SetSharedShorts
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetShortsValue(value);
	} // END protected void SetSharedShorts


	protected int GetSharedCount()
	{ // BEGIN protected int GetSharedCount
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			return shared_data.GetCountValue();
		else
			return 0;
	} // END protected int GetSharedCount


	protected void SetSharedCount(int value)
	{ // BEGIN protected void SetSharedCount
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetCountValue(value);
	} // END protected void SetSharedCount


	protected TaskScheduleStatus GetSharedTaskSchedule()
	{ // BEGIN protected TaskScheduleStatus GetSharedTaskSchedule
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			return shared_data.GetTaskScheduleValue();
		else
			return TaskScheduleStatus.OnSchedule;
	} // END protected TaskScheduleStatus GetSharedTaskSchedule


	protected void SetSharedTaskSchedule(TaskScheduleStatus value)
	{ // BEGIN protected void SetSharedTaskSchedule
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetTaskScheduleValue(value);
	} // END protected void SetSharedTaskSchedule


	public bool HasSharedSchedule()
	{ // BEGIN public bool HasSharedSchedule
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		return shared_data != null && shared_data.GetSharedScheduleFlag();
	} // END public bool HasSharedSchedule


	public void SetSharedSchedule(bool value)
	{ // BEGIN public void SetSharedSchedule
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			shared_data.SetSharedScheduleFlag(value);
	} // END public void SetSharedSchedule


	protected bool HasStoredSchedule
	{ // BEGIN 
		get
		{ // BEGIN get
			if (HasSharedSchedule())
			{ // BEGIN if
				SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

				if (shared_data != null)
					return shared_data.GetVersionValue() == scheduleVersion;
			} // END if

			return false;
		} // END get
	} // END 


	protected ProjectScheduleStatus GetStoredScheduleStatus()
	{ // BEGIN protected ProjectScheduleStatus GetStoredScheduleStatus
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
			return shared_data.GetScheduleValue();
		else
			return ProjectScheduleStatus.OnSchedule;
	} // END protected ProjectScheduleStatus GetStoredScheduleStatus


	protected void SetStoredScheduleStatus(ProjectScheduleStatus value)
	{ // BEGIN protected void SetStoredScheduleStatus
		SharedRecordData shared_data = (SharedRecordData) GetSharedRecordData();

		if (shared_data != null)
		{ // BEGIN if
			shared_data.SetScheduleValue(value);
			shared_data.SetVersionValue(scheduleVersion);
		} // END if
	} // END protected void SetStoredScheduleStatus

	#endregion

  #endregion

	protected static void AdvanceScheduleVersion()
	{ // BEGIN protected static void AdvanceScheduleVersion
		scheduleVersion++;
	} // END protected static void AdvanceScheduleVersion


	static Project3()
	{ // BEGIN static Project3
		attachmentIconId = 1300;
		recurrenceIconId = 1301;
		notesIconId = 1302;
		deferredIconId = 1303;
		goalIconId = 1304;
		dreamIconId = 1305;

		scheduleVersion = 0;

    ancestorCache = new Hashtable();
	} // END static Project3


	public class ProjectCustomRecord : Project2.PlaceholderState
	{ // BEGIN ProjectCustomRecord
		public ProjectCustomRecord()
		{ // BEGIN ProjectCustomRecord
		} // END ProjectCustomRecord
	}  // END ProjectCustomRecord
  

	protected partial class SharedRecordData
	{	// BEGIN class SharedRecordData

    public SharedRecordData()
    { // BEGIN SharedRecordData
		flagValue = false;
		longValue = -1L;
		intValue = -1;
		updatedFlag = false;
		deletedFlag = false;
		completedFlag = false;
		versionValue = -1;
		defaultableValue = DefaultableBoolean.Default;
    } // END SharedRecordData


    public bool TouchModifiedDate(DateTime the_date_modified)
    { // BEGIN TouchModifiedDate
	    modifiedDate = the_date_modified;
	    
	    modifiedCounter++;
			if (modifiedCounter > 200)
      { // BEGIN if
        modifiedCounter = 0;
        return true;
      } // END if
      
      return false;
    } // END TouchModifiedDate


	public DateTime GetModifiedDate()
	{ // BEGIN GetModifiedDate
		return modifiedDate;
	} // END GetModifiedDate


	public bool GetFlagValue()
	{ // BEGIN GetFlagValue
		return flagValue;
	} // END GetFlagValue


	public void SetFlagValue(bool value)
	{ // BEGIN SetFlagValue
		flagValue = value;
	} // END SetFlagValue


	public long GetLongValue()
	{ // BEGIN GetLongValue
		return longValue;
	} // END GetLongValue


	public void SetLongValue(long value)
	{ // BEGIN SetLongValue
		longValue = value;
	} // END SetLongValue


	public int GetIntValue()
	{ // BEGIN GetIntValue
		return intValue;
	} // END GetIntValue


	public void SetIntValue(int value)
	{ // BEGIN SetIntValue
		intValue = value;
	} // END SetIntValue


	public short[] GetShortsValue()
	{ // BEGIN GetShortsValue
		return shortValues;
	} // END GetShortsValue


	public void SetShortsValue(short[] value)
	{ // BEGIN SetShortsValue
		shortValues = value;
	} // END SetShortsValue


	public int GetCountValue()
	{ // BEGIN GetCountValue
		return countValue;
	} // END GetCountValue


	public void SetCountValue(int value)
	{ // BEGIN SetCountValue
		countValue = value;
	} // END SetCountValue


	public TaskScheduleStatus GetTaskScheduleValue()
	{ // BEGIN GetTaskScheduleValue
		return taskScheduleValue;
	} // END GetTaskScheduleValue


	public void SetTaskScheduleValue(TaskScheduleStatus value)
	{ // BEGIN SetTaskScheduleValue
		taskScheduleValue = value;
	} // END SetTaskScheduleValue


	public bool GetSharedScheduleFlag()
	{ // BEGIN GetSharedScheduleFlag
		return sharedScheduleFlag;
	} // END GetSharedScheduleFlag


	public void SetSharedScheduleFlag(bool value)
	{ // BEGIN SetSharedScheduleFlag
		sharedScheduleFlag = value;
	} // END SetSharedScheduleFlag


	public bool GetUpdatedFlag()
	{ // BEGIN GetUpdatedFlag
		return updatedFlag;
	} // END GetUpdatedFlag


	public void SetUpdatedFlag(bool value)
	{ // BEGIN SetUpdatedFlag
		updatedFlag = value;
	} // END SetUpdatedFlag


	public bool GetDeletedFlag()
	{ // BEGIN GetDeletedFlag
		return deletedFlag;
	} // END GetDeletedFlag


	public void SetDeletedFlag(bool value)
	{ // BEGIN SetDeletedFlag
		deletedFlag = value;
	} // END SetDeletedFlag


	public ProjectGoal GetGoalValue()
	{ // BEGIN GetGoalValue
		return goalValue;
	} // END GetGoalValue


	public void SetGoalValue(ProjectGoal value)
	{ // BEGIN SetGoalValue
		goalValue = value;
	} // END SetGoalValue


	public bool GetCompletedFlag()
	{ // BEGIN GetCompletedFlag
		return completedFlag;
	} // END GetCompletedFlag


	public void SetCompletedFlag(bool value)
	{ // BEGIN SetCompletedFlag
		completedFlag = value;
	} // END SetCompletedFlag


	public ProjectScheduleStatus GetScheduleValue()
	{ // BEGIN GetScheduleValue
		return scheduleValue;
	} // END GetScheduleValue


	public void SetScheduleValue(ProjectScheduleStatus value)
	{ // BEGIN SetScheduleValue
		scheduleValue = value;
	} // END SetScheduleValue


	public int GetVersionValue()
	{ // BEGIN GetVersionValue
		return versionValue;
	} // END GetVersionValue


	public void SetVersionValue(int value)
	{ // BEGIN SetVersionValue
		versionValue = value;
	} // END SetVersionValue


	public DefaultableBoolean GetDefaultableValue()
	{ // BEGIN GetDefaultableValue
		return defaultableValue;
	} // END GetDefaultableValue


	public void SetDefaultableValue(DefaultableBoolean value)
	{ // BEGIN SetDefaultableValue
		defaultableValue = value;
	} // END SetDefaultableValue

	} // END class SharedRecordData

} // END public partial class Project3
