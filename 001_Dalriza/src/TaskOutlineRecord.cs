/*
 * Presents one task record as a row of a task outline and keeps the two in step. Reads and edits
 * of grid cells go through a switch on the field id, and each case maps to one property of the
 * underlying TaskRecord. FindNodeMatchingParentRecord and the drop and outdent checks decide where
 * the row may sit: under a parent task, or else under a project or a result area. Predecessors are
 * shown as text built from the task's dependency records. SetPredecessors turns edited text back
 * into those records, using ParsePredecessorReference and GetTaskIndex, so displayed task numbers
 * depend on the row's ParentCollection.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;

using Dalriza.Achieve.PTA.TaskScheduling;

/// <summary>
/// Every member reaches the task through GetTask(), which casts the outline item's Record, so the
/// row must wrap a TaskRecord or each call throws InvalidCastException.
/// </summary>
public class TaskOutlineRecord : InformationRecord, IKeywordsEditor {
	public TaskOutlineRecord(RecordNode node, TaskRecord task) : base(node, task) {
	}

	public virtual string GetKeywords() {
		return GetTask().GetKeywords();
	}

	public virtual void SetKeywords(string value) {
		GetTask().SetKeywords(value);
	}

	/// <summary>
	/// When the record reports a potential parent in the collection, only the parent task id is
	/// looked up; otherwise the project is tried and then the result area. hadPotentialParent ends
	/// up true whenever a valid id was searched and no node was found, even if a later lookup
	/// succeeds. For example, a valid project with no node and a result area that is found returns
	/// the result area node with the flag still true.
	/// </summary>
	public override RecordNode FindNodeMatchingParentRecord(OutlineModel taskTree, out bool hadPotentialParent) {
	    hadPotentialParent = false;

        // Try to find a node that matches the parent record id. If the
        // task has no parent task in the collection, look for its
        // project and result area instead.
        RecordNode parentNode = null;

        // In this branch the project and result area are never consulted, even when no node for
        // the parent task exists.
        if (((OutlineItem)this).Record.HasPotentialParentInCollection()) {
            parentNode = taskTree.FindFirstNodeForRecord(GetTask().ParentTaskId);
            if (parentNode == null) {
                hadPotentialParent = true;
            }
        } else {

            // Check for a project...
            System.Guid projectId = GetTask().ProjectId;
            if (RecordBase.IsValidId(projectId)) {
                parentNode = taskTree.FindFirstNodeForRecord(projectId);
                if (parentNode == null) {
                    hadPotentialParent = true;
                }
            }

            // otherwise check for a result area
            System.Guid resultAreaId = GetTask().ResultAreaId;
            // The result area is only a fallback, used when the project produced no node.
            if (parentNode == null && RecordBase.IsValidId(resultAreaId)) {
                parentNode = taskTree.FindFirstNodeForRecord(resultAreaId);
                if (parentNode == null) {
                    hadPotentialParent = true;
                }
            }
        }

        return parentNode;
	}
	
	public override void SetParentRecordId(object value) {
	}

	/// <summary>
	/// Each known field id returns the matching task property, and any other id returns
	/// DBNull.Value.
	/// </summary>
	public override object GetOutlineFieldValue(FieldDefinition field) {
	    TaskRecord task;

		switch (field.Id) {
			case 1000:
				return GetTask().PriorityText;

			case 1010:
				return GetTask().Priority;
				
			case 1020: {
				task = GetTask();
				// The name column returns a new OutlineNode that bundles the expanded state with
				// the name, and SetOutlineFieldValueImp unpacks the same pair.
				return new OutlineNode(task.Expanded, task.Name, this);
			}

			case 1030:
				return 2;

			case 1040:
				return GetTask().CompletionBox;

			case 1045:
				return GetTask().IsCompletedOrCancelled;

			case 1050:
				return GetTask().AbbreviatedStatusText;

			case 1060:
				return GetTask().Deadline;

			case 1070:
				return GetTask().ScheduleStatusText;

			case 1080:
				return GetTask().Keywords;

			case 1090:
				return GetTask().ExpectedEffortText;

			case 1100:
				return GetTask().EffortLeftText;

			case 1110:
				return GetTask().TaskResourceAssignmentText;

			case 1120:
				return GetTask().TargetStartDate;

			case 1130:
				return GetTask().TargetEndDate;

			case 1150:
				return GetTask().Description;

			case 1160:
				return ResultAreaCategory;

			case 1170: {
				// Shows the project's effective priority through ToDisplayValue, or an empty
				// string when the task has no project.
				Project3 project = GetTask().Project;
				return project != null ? RecordBase.ToDisplayValue(project.GetEffectivePriority(false, false)) : string.Empty;
			}

			case 1180:
				return GetTask().EffortDriven;

			case 1190:
				return GetTask().LeadTimeText;

			case 1200:
				return GetTask().CompletedDate;

			case 1210:
				return GetTask().Focus;

			case 1220:
				return GetTask().ActualEffortText;

			case 1230:
				return GetTask().DateCreated;

			case 1240:
				return GetPredecessorText(false);

			case 1250:
				return GetTask().DeferredDate;

			case 1260:
				return GetTask().UserText1;

			case 1270:
				return GetTask().UserText2;

			case 1280:
				return GetTask().UserText3;

			case 1290:
				return GetTask().UserNum1;

			case 1300:
				return GetTask().UserNum2;

			case 1310:
				return GetTask().UserBool1;

			case 1320:
				return GetTask().UserDate1;

			case 1330:
				// GetTaskNumber gives -1 when the row is not found in its collection, and that -1
				// is passed on to ToDisplayValue.
				return RecordBase.ToDisplayValue(GetTaskNumber());
		}
		return DBNull.Value;
	}

	public override int[] GetAvailableChildTypes(OutlineItem taskTree, bool isSpatial) {
		// Offers a single child type, the same constant that field 1030 returns.
		return new int[]{2};
	}

	public override void InitializeDefaultsForNewRecord(ViewContext nodeContext) {
		CellImageApplier.SetDefaultPriority(nodeContext, GetTask(), true);
	}
	
	public override void ViewDetailItem(MainForm2 context) {
		context.ShowTaskItemById(GetTask().TaskId);
	}

	public override void ViewTasks(MainForm2 context) {
        context.ShowTaskItemById(GetTask().TaskId);
	}

	public override void ScheduleBlock(MainForm2 context) {
		context.ShowWeekScheduleTask(GetTask());
	}

	public override RecordInformationForm CreateInformationForm(ViewContext nodeContext, Guid recordId, bool editMode) {
		return new RecordDetailForm3(nodeContext, recordId, editMode);
	}

	public override void SetRecurrence(ViewContext nodeContext) {
		GetTask().SetTaskRecurrence(nodeContext);
	}

	/// <summary>
	/// With useChildPriority the highest priority among the children is used, and
	/// includeCancelledChildren is passed through; otherwise the task's own priority is used.
	/// </summary>
	public override int GetDisplayAppearancePriority(bool useChildPriority, bool includeCancelledChildren){
	    if (useChildPriority) {
	        return GetTask().GetHighestPriorityOfChildren(true, true, includeCancelledChildren);
	    }

		return GetTask().Priority;	    
	}

	public override void SetDefaultChildPriority(ViewContext nodeContext) {
	    GetTask().SetChildPriorityDefault(nodeContext);
	}

	public override bool ViewAttachments() {
		return GetTask().ViewBackgroundMaterialAttachments();
	}

	public bool HasLockedChildren() {
		return GetTask().HasLockedChildren();
	}

	public override int GetNonCompletedChildCount() {
		return GetTask().GetNonCompletedChildTaskCount();
	}

	public override void AddPredecessor(InformationRecord predecessor) {
		// Only task rows can become predecessors; any other record type raises a
		// UserMessageException.
		TaskOutlineRecord pred = predecessor as TaskOutlineRecord;
		if (pred == null) {
			throw new UserMessageException("");
		}
	
		// A new link is finish-to-start with zero lead time, the same shape a typed entry gets
		// before its own values are parsed.
		TaskDependencyLink newDep = new TaskDependencyLink();
		newDep.SetProvider(pred.GetTask().TaskId);
		newDep.SetLeadTime(new Duration(0));
		newDep.DependencyType = TaskDependencyType.FinishToStart;
			
		ArrayList newList = new ArrayList();
		newList.Add(newDep);
			
		// The single link is passed through the same AddTaskDependencies call that SetPredecessors
		// uses.
		GetTask().AddTaskDependencies(newList, true);

		// SetPredecessor is called only when IsWiredTaskWithId is false for the predecessor's id.
		if (!GetTask().IsWiredTaskWithId(pred.GetTask().TaskId)) {
			GetTask().SetPredecessor(newDep);
		}
	}

	public override bool IsDeferred(ViewContext nodeContext){
	    return GetTask().IsDeferred(nodeContext);
	}

	/// <summary>
	/// Writes the editable fields back to the task. Ids that the getter only reads (1030, 1045,
	/// 1070, 1160, 1170, 1200, 1330) match no case and are ignored. Values are cast directly, so a
	/// value of the wrong type throws InvalidCastException, and a null cast to a value type throws
	/// NullReferenceException. Only 1010 and 1020 handle null.
	/// </summary>
	protected override void SetOutlineFieldValueImp(FieldDefinition field, Object value){
	    TaskRecord task;
	    OutlineNode nameBox;
	    
		switch (field.Id) {
			case 1000: {
				GetTask().PriorityText = (string)value;
				} break;

			case 1010: {
				// A cleared priority cell is stored as the fixed value 100000 instead of being
				// unboxed.
				if (value == null) {
					GetTask().Priority = 100000;
				} else {
					GetTask().Priority = (int)value;
				}
				} break;

			case 1020: {
				task = GetTask();
				nameBox = value as OutlineNode;
				// A value that is not an OutlineNode clears the name and leaves the row expanded.
				if (nameBox == null) {
					task.Name = "";
					task.Expanded = true;
				} else {
					task.Name = ((OutlineNode)value).Name;
					task.Expanded = ((OutlineNode)value).IsExpanded;
				}
				} break;

			case 1040: {
				GetTask().CompletionBox = (bool)value;
 			} break;

			case 1050: {
				GetTask().AbbreviatedStatusText = (string)value;
				}  break;

			case 1060: {
				GetTask().Deadline = (DateTime)value;
				} break;

			case 1080: {
				GetTask().Keywords = (string)value;
				}  break;

			case 1090: {
				GetTask().ExpectedEffortText = (string)value;
				}  break;

			case 1100: {
				GetTask().EffortLeftText = (string)value;
				}  break;

			case 1110: {
				GetTask().TaskResourceAssignmentText = (string)value;
				}  break;

			case 1120: {
				GetTask().TargetStartDate = (DateTime)value;
				} break;

			case 1130: {
				GetTask().TargetEndDate = (DateTime)value;
				} break;
			
			case 1150: {
				GetTask().Description = (string)value;
				}  break;
			
			case 1180: {
				GetTask().EffortDriven = (bool)value;
				} break;

			case 1190: {
				GetTask().LeadTimeText = (string)value;
				} break;

			case 1210: {
				GetTask().Focus = (bool)value;
				} break;

			case 1220: {
				GetTask().ActualEffortText = (string)value;
				}  break;

			case 1230: {
				GetTask().DateCreated = (DateTime)value;
				}  break;

			case 1240: {
				// Predecessor text is parsed with deleted-task checking on, so references to rows
				// outside the list survive the edit.
				SetPredecessors((string)value, true);
				}  break;

			case 1250: {
				GetTask().DeferredDate = (DateTime)value;
				}  break;

			case 1260: {
				GetTask().UserText1 = (string)value;
				}  break;

			case 1270: {
				GetTask().UserText2 = (string)value;
				}  break;

			case 1280: {
				GetTask().UserText3 = (string)value;
				}  break;

			case 1290: {
				GetTask().UserNum1 = (int)value;
				}  break;

			case 1300: {
				GetTask().UserNum2 = (double)value;
				}  break;

			case 1310: {
				GetTask().UserBool1 = (bool)value;
				}  break;

			case 1320: {
				GetTask().UserDate1 = (DateTime)value;
				}  break;
		}
	}

	/// <summary>
	/// The parent must be a task, project or result-area row. When promoting with an item, only
	/// project or task items are accepted; a ResultAreaNode item, for example, gives false. Without
	/// promotion any allowed parent gives true.
	/// </summary>
	protected override bool CanMakeParentForDrop(RecordBase parent, RecordBase item, bool promote)	{
	    // can project, area or another job be a parent
	    if (!(parent is TaskOutlineRecord || parent is ResultAreaNode || parent is ProjectNode)) {
	        return false;
	    }

		if (promote && item != null) {
		    if (item is ProjectNode || item is TaskOutlineRecord) {
    			return true;
		    }

           return false;		    
		}
		
		return true;
	}

	protected override bool CanMakeParentForOutdent(RecordBase parent) {
	    // Outdenting accepts the same three parent kinds as dropping, with no check on the item.
	    return parent is TaskOutlineRecord|| parent is ProjectNode || parent is ResultAreaNode;
	}

	protected override bool RequiresPromotion(RecordBase parent, RecordBase item, bool promote) {
		// Promotion is needed only when a project item is dropped with promote set.
		return promote && item is ProjectNode;
	}

	protected override bool CheckPerformPromotionForDrop(RecordBase parent, RecordBase item, bool promote) {
		// Returns true only if the user answers Yes; the first button is the default. The texts
		// come from StringDecoder and are formatted through TextFormatter, with a plain fallback
		// string for each.
		DialogResult dr = MessageBox.Show(TextFormatter.Format(StringDecoder.DecodeString("\u000E;)1\n(5\"#\u0005\n(575.?"), "You are about to suspend the association between this task and its Result Area."), TextFormatter.Format(StringDecoder.DecodeString("\u000E;)1\n(5\"#\u0005\n(575.?\u000E3.6?"), "You are about to suspend the association between this task and its Result Area. Is that okay?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
   
		return (dr == DialogResult.Yes);	
	}


	//---------------------------------------------------------------------
    //Used to get dependent task ids text specific to a specific task.
    //---------------------------------------------------------------------
    protected string GetPredecessorText(bool forXml)
    {
        //Get the task dependencies for the current task id.
        if (GetTask().DependentTaskDependencies.Count == 0)
        {
            // A task with no dependencies gives an empty string, so the cell is blank.
            return "";
        }

        StringBuilder dependentTasks = new StringBuilder();
        ArrayList deps = ((RecordCollectionBase)GetTask().DependentTaskDependencies).ToArrayList();
        int depIndex;

        //Iterate through the connection collection.
        foreach (TaskDependency outLink in deps)
        {			
			// The provider's position in the parent collection decides how the entry is written;
			// -1 means it is not in this list.
			depIndex = GetTaskIndex(outLink.ProviderTask);
			// With forXml, rows outside the list are still formatted with index -1; for display
			// they get the placeholder string, which SetPredecessors then skips.
			if (depIndex >= 0 || forXml) {
	            dependentTasks.Append(outLink.FormatDependencyText(depIndex));
			} else {
				dependentTasks.Append(StringDecoder.DecodeString("\u0015\u0015\u000C"));
			}
			// A separator follows every entry, including the last one.
			dependentTasks.Append(StringDecoder.DecodeString("vz"));
        }

        //Remove the last trailing separator from the task string.
        if (dependentTasks.Length > 2) {
            // Removes the two characters left after the final entry.
            dependentTasks.Remove(dependentTasks.Length - 2, 2);
        }

        //Return the string.
        return dependentTasks.ToString();
    }

    // The number the outline shows for this row's task (-1 when it is not in the list).
    protected int GetTaskNumber() {
        // Converts the collection position through TaskRecord.ToDisplayNumber and keeps -1 for
        // rows that are not found.
        int index = GetTaskIndex(GetTask());
        return index >= 0 ? TaskRecord.ToDisplayNumber(index) : -1;
    }

    // This will return the index in the parent collection if the record is present.
    protected int GetTaskIndex(TaskRecord task) {
       // Without a node, a model or a task there is nothing to look up, so the result is -1.
       if (((OutlineItem)this).Node == null || ((OutlineItem)this).Node.Model == null || task == null) {
            return -1;
        }
        
        // Find its node in the run time hierarchy
        RecordNode taskNode = ((OutlineItem)this).Node.Model.FindFirstNodeForRecord(task.TaskId);
        if (taskNode != null && taskNode.Record != null) {
            OutlineItem taskRecord = taskNode.Record;
            if (ParentCollection != null) {
                return ((IList)ParentCollection).IndexOf((RecordBase)taskRecord);
            }
        }  
          
        // Either the task was null, it was not a member of the node collection or there was no parent collection
        return -1;
        
    }

	/// <summary>
	/// Parses comma-separated entries, resolves each provider, and then reconciles the result with
	/// the existing dependency records. With checkForDeletedTasks set, existing links to providers
	/// outside the list are never removed. Those are the same links GetPredecessorText shows as
	/// placeholders.
	/// </summary>
	protected void SetPredecessors(string taskIds, bool checkForDeletedTasks)
    {
        taskIds = taskIds.Trim();
        ArrayList newTasks = new ArrayList();
		
        //Make sure the string is not empty.
        if (taskIds.Length > 0)
        {
            //Splits the string into an string array, removing the comma from between the task ids.
            string[] taskArray = taskIds.Split(',');
			TaskDependencyLink taskKx;
			Guid taskId;
			object provider;
			
            //Loop through the array.
			foreach(string taskText in taskArray) {
				// Entries that contain the placeholder cannot be resolved, so they are skipped
				// instead of being parsed.
				if (taskText.IndexOf(StringDecoder.DecodeString("\u0015\u0015\u000C")) < 0) {
					// ParsePredecessorReference accepts either a braced GUID or a displayed task
					// number.
					taskKx = TaskDependency.ParseSerializedData(taskText);
				
					// resolve the provider, if an index
					provider = ParsePredecessorReference(taskKx.GetProviderId());
					
					// set provider to the resolved task id (in case user entered a task number).
					taskKx.SetProvider(provider);
				
					// the provider must reference an existing task
					if (!RecordBase.IsValidId(taskKx.ProviderTaskId)) {
						// Validation throws before anything is stored, because dependencies are
						// added only after the loop, so one bad entry rejects the whole edit.
						throw new UserMessageException(string.Format("\"{0}\" does not reference an existing task.", taskKx.ProviderTaskId));
					}

					// no self references (currently)!
					taskId = GetTask().TaskId;
					if (taskId.Equals(taskKx.ProviderTaskId)) {
						throw new UserMessageException("You can't add a dependency to yourself.");
					}
				
					// Add provider to our list of dependencies
					newTasks.Add(taskKx);
				}
			}
			// use in place to preserve id
			GetTask().AddTaskDependencies(newTasks, true);
		}
		// examine existing predecessors...
	   	System.Collections.IList possDeleted = ((RecordCollectionBase)GetTask().DependentTaskDependencies).ToArrayList();
	   	
	   	// preparation
	   	Hashtable positions = new Hashtable();
	   	Hashtable existing = new Hashtable();
	   	int pos, nonDeleted = 0;
	   	object obj;
	   	// Records each existing link's position and the link itself by provider id. A later link
	   	// with the same provider id overwrites an earlier one. nonDeleted counts the links whose
	   	// provider is still listed, or every link when checking is off.
	   	foreach (TaskDependency item in possDeleted) {
	   		pos = GetTaskIndex(item.ProviderTask);
	   		if (pos >= 0 || !checkForDeletedTasks) {
			   nonDeleted++;
			}
	   		positions[item.ProviderTaskId] = pos;
	   		existing[item.ProviderTaskId] = item;
	   	}
		
		// check new dependencies ...
    	Hashtable isNew = new Hashtable();
    	ArrayList remove = new ArrayList();
    	bool bMustRemoveSome = false;
    	// An entry whose key matches the existing link for that provider is left alone. A
    	// mismatched existing link is queued for removal, and the entry is added again through
    	// AddTaskDependency.
    	foreach (TaskDependencyLink item in newTasks) {
    		if (item.ProviderTaskId != null) {
	    		isNew[item.ProviderTaskId] = item;

                bool isNewDependency = true;

	    		if (existing.ContainsKey(item.ProviderTaskId)) {
	    			TaskDependency exItem = (TaskDependency)existing[item.ProviderTaskId];
	    			if (exItem.MatchesKey(item)) {
	    				isNewDependency = false;
	    			} else {
	    				remove.Add(exItem);
	    			}
	    		}
	    		
	    		if (isNewDependency) {
                    // Add the dependency
	    			bMustRemoveSome = true;
	    			GetTask().AddTaskDependency(item);
	    		}

	    	}
	    }
    	// The sweep runs when something was added or the number of entries differs from
    	// nonDeleted. For example, with three visible predecessors and two typed entries that both
    	// match, 3 ≠ 2, so the link that was not typed is removed, provided its position is 0 or
    	// more.
    	if (bMustRemoveSome || nonDeleted != newTasks.Count) {
	    	foreach(TaskDependency item in possDeleted) {
	    		obj = item.ProviderTaskId;
	    		if (!isNew.ContainsKey(obj)) {
		    		if (!checkForDeletedTasks) {
			    		remove.Add(item);
		    		} else if ((int)positions[obj] >= 0) {
		    			remove.Add(item);
		    		}
	    		}
	    	}
	    }
	    // now remove predecessors
	    foreach (TaskDependency item in remove) {
	    	// Links are deleted only after every lookup, so the snapshot lists are not changed
	    	// while they are being iterated.
	    	item.DeleteRecord(false, false);
	    }
    }
    
    /// <summary>
    /// Text starting with '{' is parsed as a Guid outside the try block, so its FormatException
    /// reaches the caller unwrapped. Other text is read as a tree number, converted by
    /// TreeIndexToTaskIndex and range-checked against ParentCollection. Empty or non-numeric text
    /// raises FormatException, which is rewrapped as "not a valid task". A UserMessageException
    /// thrown inside the try is not caught and passes through unchanged.
    /// </summary>
    protected object ParsePredecessorReference(string dependentId) {
		dependentId = dependentId.Trim();
		
		if (dependentId.Length > 0 && dependentId[0] == '{') {
			return new Guid(dependentId);     // throws FormatException etc...
		}
        
        try {
            int pos = int.Parse(dependentId);
            pos = TaskRecord.TreeIndexToTaskIndex(pos);
            
			if (ParentCollection == null || pos < 0 || pos >= ((IList)ParentCollection).Count) {
				throw new UserMessageException(string.Format("\"{0}\" is not a valid task.", dependentId));
			}

            OutlineItem item = ((IList)ParentCollection)[pos] as OutlineItem;
            
			if (item is TaskOutlineRecord) {     
				return ((TaskOutlineRecord)item).GetTask().TaskId;
			}

			// A null slot and a non-task row get different messages.
			if (item == null) {  // task not yet resolved?
				throw new UserMessageException("Task specified not yet available.");
			}

			throw new UserMessageException(string.Format("Task {0} is not a task.", dependentId));
        }
        catch (FormatException) {
			throw new UserMessageException(string.Format("\"{0}\" is not a valid task.", dependentId));
        }
    }

	public TaskRecord GetTask() {
		// The cast throws when the outline item's record is not a TaskRecord.
		return (TaskRecord)((OutlineItem)this).Record;
	}

	public override int OutlineRecordTypeSortValue {
		get {return 20;}
    }

	public override bool IsTask { 
	   get {
	       return true;
	   }
	}

    public override bool HasRecordGridCellNotifications {
        // Both notification properties read straight from the task, so they reflect its current
        // state.
        get { return GetTask().HasRecordGridCellNotifications; }
    }

    public override short[] RecordGridCellNotifications {
        get { return GetTask().RecordGridCellNotifications; }
    }

	public override string ZoomRootTitle {
		// The zoom title is formatted with the task's name; the fallback text gives its form.
		get {return TextFormatter.Format(StringDecoder.DecodeString("\u000E;)1\n(5\"#\u0005\0557\u000855.\u000E3.6?"), "{0}'s Tasks", new object[] { GetTask().Name });}
	}

	public override string Title {
		get {return GetTask().Name;}
	}

    public override bool CanConvertToGoal {
        get { return true; }
    }

    public override bool CanConvertToProject {
        get { return true; }
    }

    public override bool CanConvertToTask {
        // A task row can become a goal or a project but not a task.
        get { return false; }
    }

    public override bool CanRecordWorkExpenses {
        get { return true; }
    }

	public override bool CanScheduleBlock {
		get {return true;}
	}

	public override int InformationFormId {
		get {return 120;}
	}

	public override bool CanSetRecurrence {
	    get {return true;} 
	}

	public override bool IsRecurring { 
	   get {
	       // The recurrence and completion flags below are read from the task on each access and
	       // are not cached.
	       return GetTask().IsRecurring;
	   }
	}

	public override bool IsCompleted {
        get {
            return GetTask().IsCompleted;
        }
    }

    public override bool IsCancelled {
        get {
            return GetTask().IsCancelled;
        }
    }

}
