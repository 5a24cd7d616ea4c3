/*
 * Links the toolbar check boxes to display flags of the Outline model, saves each choice in the
 * view settings and restores the choices when the view's data loads. Each flag change is followed
 * by Outline.Rebuild. Grid hooks are overridden here: cell appearance, help tips, print header,
 * grouping and link mode. Menu tools are enabled through CommandId handlers, and commands run
 * through Execute handlers that act on the selected record or on the Outline zoom. For the expand,
 * sort, pin and goal check boxes, the stored setting holds the inverse of the check state, while
 * the completed filter is stored as is.
 */
using System;
using System.Collections;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Achieve.Model;
using Commands = Dalriza.Achieve.Commands;


/// <summary>
/// Outline view of goals, projects and tasks
/// </summary>
public partial class TaskListView : ChildView
{
	public override long GetCommandContextId( )
	{
		return 13L;
	}

	#region Protected Methods and Events

	#region Event Handlers

	/// <summary>
	/// Restores the toolbar from the view settings, lines the Outline flags up with the check
	/// boxes, and calls Rebuild at most once before the base handler runs. A missing setting checks
	/// the box. Example: a stored expand value of true unchecks expandStateCheck, so
	/// ShowResultAreas must become false, and a rebuild is flagged if it was true. When
	/// GetViewSettings returns null, nothing is restored or rebuilt, but the base handler still
	/// runs.
	/// </summary>
	public override void OnViewContainerDataLoaded(bool loaded)
	{
		bool rebuild = false;
		DirtyTracker settings = this.GetViewSettings();
		if (settings != null)
		{
			if (settings.HasProperty(StringDecoder.DecodeString("")))
			{
				bool groupBy = settings.GetBool(StringDecoder.DecodeString(""));
				// Assigned only on a difference, because setting Checked raises
				// OnGroupByCheckedChanged, which stores the setting again and lays out the grid
				// again.
				if (groupBy != this.groupByCheck.Checked)
					this.groupByCheck.Checked = groupBy;
			}

			if (settings.HasProperty(StringDecoder.DecodeString("")))
			{
				bool expandState = settings.GetBool(StringDecoder.DecodeString(""));
				// Setting Checked raises OnExpandStateCheckedChanged, which calls SetExpandState
				// and may already update ShowResultAreas and rebuild. The test below then finds no
				// difference.
				if (expandState != !this.expandStateCheck.Checked)
					this.expandStateCheck.Checked = !expandState;
			}
			else
				this.expandStateCheck.Checked = true;

			// This catches the case where the box kept its state but the Outline flag differs, for
			// example a missing setting with the box already checked while ShowResultAreas is
			// false.
			if (this.Outline.ShowResultAreas != this.expandStateCheck.Checked)
			{
				rebuild = true;
				this.Outline.ShowResultAreas = this.expandStateCheck.Checked;
			}

			if (settings.HasProperty(StringDecoder.DecodeString("")))
			{
				bool sortState = settings.GetBool(StringDecoder.DecodeString(""));
				if (sortState != !this.sortStateCheck.Checked)
					this.sortStateCheck.Checked = !sortState;
			}
			else
				this.sortStateCheck.Checked = true;

			if (settings.HasProperty(StringDecoder.DecodeString("")))
			{
				bool pinState = settings.GetBool(StringDecoder.DecodeString(""));
				if (pinState != !this.pinStateCheck.Checked)
					this.pinStateCheck.Checked = !pinState;
			}
			else
				this.pinStateCheck.Checked = true;

			// The completed filter is not inverted. The stored value goes straight to IsFiltering,
			// and a true value always flags a rebuild, even when IsFiltering was already true.
			if (settings.HasProperty(StringDecoder.DecodeString("")))
			{
				bool filtering = settings.GetBool(StringDecoder.DecodeString(""));
				this.Outline.IsFiltering = filtering;
				// IsFiltering is set before the check box, so the CheckedChanged handler this
				// raises returns at the first test in SetCompletedFilter.
				if (filtering != this.completedFilterCheck.Checked)
					this.completedFilterCheck.Checked = filtering;
				if (filtering)
					rebuild = true;
			}

			if (this.Outline.ShowTasks != this.sortStateCheck.Checked)
			{
				rebuild = true;
				this.Outline.ShowTasks = this.sortStateCheck.Checked;
			}

			// Outline must be an OutlineModel here; otherwise the cast throws
			// InvalidCastException.
			if (((OutlineModel)this.Outline).ShowNodes != this.pinStateCheck.Checked)
			{
				rebuild = true;
				((OutlineModel)this.Outline).ShowNodes = this.pinStateCheck.Checked;
			}

			if (settings.HasProperty(StringDecoder.DecodeString("")))
			{
				bool filterState = settings.GetBool(StringDecoder.DecodeString(""));
				if (filterState != !this.filterStateCheck.Checked)
					this.filterStateCheck.Checked = !filterState;
			}
			else
				this.filterStateCheck.Checked = true;

			if (this.Outline.ShowGoals != this.filterStateCheck.Checked)
			{
				rebuild = true;
				this.Outline.ShowGoals = this.filterStateCheck.Checked;
			}
		}

		// One Rebuild covers every flag changed above.
		if (rebuild)
			this.Outline.Rebuild();

		base.OnViewContainerDataLoaded(loaded);
	}

	/// <summary>A new row of the outline opens its Name cell, also where the grid would keep another column.</summary>
	protected override void RecordInsertedHandler(object sender, BindingInfo e)
	{
		e.SetIgnoredColumn(FieldDefinition.ColumnType.Name.ToString());
		base.RecordInsertedHandler(sender, e);
	}

	#endregion

	#region Utility Methods

	/// <summary>
	/// Only information records open a form, using the form id they carry. Any other record returns
	/// null without opening anything.
	/// </summary>
	public override RecordInformationForm OpenRecordForm(RecordBase record, bool newMode)
	{
		InformationRecord info = record as InformationRecord;
		if (info != null)
		{
			return OpenRecordForm(record, info.InformationFormId, newMode);
		}

		return null;
	}

	/// <summary>
	/// Activates the grid row of a record and reports whether one was found. A record that is not
	/// an OutlineItem is first mapped to the record of the first outline node holding it, and the
	/// grid search then uses that id. Such a record's RecordId must be a Guid, or the cast throws.
	/// </summary>
	public bool SelectRecordRow(RecordBase record)
	{
		object recordId = record.RecordId;
		if (!(record is OutlineItem))
		{
			RecordNode node = this.Outline.FindFirstNodeForRecord((Guid)recordId);
			if (node != null && node.Record != null)
				recordId = node.Record.RecordId;
		}

		UltraGridRow row = this.Grid.FindRow(recordId, this.Grid.Rows, true);
		// If the row is hidden by a zoom, the zoom is cleared and the search is repeated once over
		// the whole outline.
		if (row == null && this.Outline.IsZoomed)
		{
			this.Outline.Zoom(null);
			row = this.Grid.FindRow(recordId, this.Grid.Rows, true);
		}

		if (row != null)
			this.Grid.ActivateRow(row);

		return row != null;
	}

	protected override void ApplyDefaultRecordViewFilter()
	{
		base.ApplyDefaultRecordViewFilter();
	}

	/// <summary>
	/// Only Structural, Model and Database changes refresh the outline. On every call, whether the
	/// tool tips are active is re-read from the form.
	/// </summary>
	protected override void ModelUpdated(DocumentChangeLevel level)
	{
		if (level == DocumentChangeLevel.Structural ||
			level == DocumentChangeLevel.Model ||
			level == DocumentChangeLevel.Database)
			this.Outline.Refresh(true, true, true);

		this.toolTip.Active = this.GetAchieveForm().GetToolTipsEnabled();
	}

	/// <summary>
	/// An InformationRecord passed here must also be an OutlineItem, or the cast throws. The id
	/// comes from the record behind the outline item, not from the item itself.
	/// </summary>
	protected override object GetIFRecordId(RecordBase record)
	{
		InformationRecord info = record as InformationRecord;
		if (info != null)
			return ((OutlineItem)info).GetRecord().RecordId;

		return base.GetIFRecordId(record);
	}

	/// <summary>
	/// Link mode and grouping are applied again after the base switches views, so they follow the
	/// columns of the new layout.
	/// </summary>
	protected override void ChangeGridView()
	{
		base.ChangeGridView();

		this.UpdateGroupFilterState();
		this.ApplyGroupByView();
	}
	
	protected override void UpdateVisualStyles()
	{
		base.UpdateVisualStyles();

		this.GetAchieveForm().GetViewManager().SetWinControlStyle(this.toolbarPanel);
	}

    /// <summary>
    /// While zoomed, both help tool tips show one message built from the zoom root title. Otherwise
    /// the base tips are used.
    /// </summary>
    protected override void ShowGridHelpTips()
    {
        if (this.Outline.IsZoomed)
        {
            string message = TextFormatter.Format(
                StringDecoder.DecodeString("\u0008?95(>\u001D(3>\u000C3?-\u0005\0557\u000855.\u000E3.6?"),
                StringDecoder.DecodeString("\0557`z!j'"),
                new object[] { this.Outline.ZoomRootTitle });

            this.Grid.ShowGridHelpToolTip(message);
            this.Grid.ShowCaptionGridHelpToolTip(message);
        }
        else
            base.ShowGridHelpTips();
    }

	/// <summary>
	/// Applies the schedule colors and the notification images to the status cell of project and task rows.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	protected override void RowCellAppearanceHandler(object sender, NoteItemView.GridRowArgs e)
	{
		// The base appearance is applied first. Only rows that have the status column are changed
		// further: project rows get colours from their project record, and task rows get images
		// from their task. A row of any other type keeps the base result.
		base.RowCellAppearanceHandler(sender, e);

		string statusKey = StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".");

		ProjectNode project = e.GetListObject() as ProjectNode;
		if (project != null &&
			e.GetRow().Cells.Exists(statusKey))
			CellColorApplier.Apply(this.GetAchieveForm(), project.GetProjectRecord(), e.GetRow().Cells[statusKey], AllowColorInRowCellAppearance);

		TaskOutlineRecord task = e.GetListObject() as TaskOutlineRecord;
		if (task != null &&
			e.GetRow().Cells.Exists(statusKey))
			CellImageApplier.Apply(this.GetAchieveForm(), task.GetTask(), e.GetRow().Cells[statusKey], AllowColorInRowCellAppearance);
	}

	/// <summary>
	/// Stores the group-by choice and switches the grid between the grouped and the plain layout.
	/// </summary>
	protected void ApplyGroupByView()
	{
		// The choice is stored before the null checks below, so it is saved even when the grid has
		// no usable layout yet.
		DirtyTracker settings = this.GetViewSettings();
		if (settings != null)
			settings.SetProperty(StringDecoder.DecodeString(""), this.groupByCheck.Checked, true);

		if (this.groupByCheck == null || this.Grid == null || this.Grid.DisplayLayout == null || this.Grid.DisplayLayout.Bands[0] == null)
			return;

		UltraGridLayout layout = this.Grid.DisplayLayout;
		UltraGridBand band = layout.Bands[0];
		string groupColumnKey = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0019;.?=5(#");

		// Grouping happens only when the group column exists. Otherwise a checked box leaves the
		// layout unchanged.
		if (this.groupByCheck.Checked)
		{
			if (band.Columns.Exists(groupColumnKey))
			{
				if (band.Columns[groupColumnKey] != null)
					band.Columns[groupColumnKey].Header.Caption = StringDecoder.DecodeString("\u0019;.?=5(#");

				layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
				layout.GroupByBox.Hidden = true;

				// The column is added as an ascending group-by sort only when it is not already
				// sorted, so repeated calls do not stack it.
				if (!band.SortedColumns.Exists(groupColumnKey))
					band.SortedColumns.Add(groupColumnKey, false, true);

				this.Grid.SetGroupByRowsExpanded(true);
			}
		}
		else
		{
			// When leaving a group-by layout, grouping is cleared and the grid is repainted, with
			// pending messages handled, before the band style becomes Vertical.
			if (layout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
			{
				this.Grid.ClearGroupBy();
				this.Grid.Update();
				System.Windows.Forms.Application.DoEvents();
			}

			layout.ViewStyleBand = ViewStyleBand.Vertical;

			if (band.SortedColumns.Exists(groupColumnKey))
				band.SortedColumns.Remove(groupColumnKey);
		}
	}

	/// <summary>
	/// Retrieves priority information for an information form.
	/// </summary>
	/// <param name="isWin">Indicates whether appearance is for a Windows client.</param>
	/// <param name="record">The record for which priority is being retrieved.</param>
	/// <param name="scheduledPriorityId"></param>
	/// <param name="appearancePriority">The priority to use for the record display.</param>
	/// <param name="isCompleted">Indicates whether the record is completed.</param>
	/// <param name="isScheduled"></param>
	/// <param name="isDayItem"></param>
	/// <param name="isCancelled">Indicates whether the record is cancelled.</param>
	protected override void GetRecordCellAppearancePriorityInfo(
		bool isWin,
		RecordBase record,
		long scheduledPriorityId,
		ref int appearancePriority,
		ref bool isCompleted,
		ref bool isScheduled,
		ref bool isDayItem,
		ref bool isCancelled)
	{
		// isCompleted first comes from the record's priority and is then replaced by the
		// InformationRecord's own value. isCancelled changes only for information records.
		// isScheduled and isDayItem are never set here, so they keep the caller's values.
		appearancePriority = record.GetDisplayAppearancePriority(isWin, true);

		isCompleted = record.GetPriorityCompleted();
		InformationRecord ifr = record as InformationRecord;

		if (ifr != null)
		{
			isCompleted = ifr.IsCompleted;
            isCancelled = ifr.IsCancelled;
		}
	}

	/// <summary>
	/// The argument is the inverse of the Outline flag: the Outline gets !on and the settings get
	/// on. Example: checking the box makes the handler pass false, so ShowResultAreas becomes true
	/// and false is stored. When the flag already equals !on, nothing is rebuilt or stored.
	/// </summary>
	protected void SetExpandState(bool on)
	{
		if (this.Outline.ShowResultAreas != !on)
		{
			this.Outline.ShowResultAreas = !on;
			this.Outline.Rebuild();

			DirtyTracker settings = this.GetViewSettings();
			if (settings != null)
				settings.SetProperty(StringDecoder.DecodeString(""), on, true);
		}
	}

	/// <summary>
	/// Uses the same inverse rule as SetExpandState, for ShowTasks.
	/// </summary>
	protected void SetSortState(bool on)
	{
		if (this.Outline.ShowTasks != !on)
		{
			this.Outline.ShowTasks = !on;
			this.Outline.Rebuild();

			DirtyTracker settings = this.GetViewSettings();
			if (settings != null)
				settings.SetProperty(StringDecoder.DecodeString(""), on, true);
		}
	}

	/// <summary>
	/// Uses the same inverse rule for ShowNodes. Outline must be an OutlineModel, or the cast
	/// throws.
	/// </summary>
	protected void SetPinState(bool on)
	{
		if (((OutlineModel)this.Outline).ShowNodes != !on)
		{
			((OutlineModel)this.Outline).ShowNodes = !on;
			this.Outline.Rebuild();

			DirtyTracker settings = this.GetViewSettings();
			if (settings != null)
				settings.SetProperty(StringDecoder.DecodeString(""), on, true);
		}
	}

	/// <summary>
	/// Uses the same inverse rule for ShowGoals.
	/// </summary>
	protected void SetFilterState(bool on)
	{
		if (this.Outline.ShowGoals != !on)
		{
			this.Outline.ShowGoals = !on;
			this.Outline.Rebuild();

			DirtyTracker settings = this.GetViewSettings();
			if (settings != null)
				settings.SetProperty(StringDecoder.DecodeString(""), on, true);
		}
	}

	/// <summary>
	/// The value is not inverted: on goes to both IsFiltering and the setting. The early return
	/// means the check box sync and the icon filter below run only on a real change. Re-entry
	/// through the check box's CheckedChanged handler stops at this test.
	/// </summary>
	protected void SetCompletedFilter(bool on)
	{
		if (this.Outline.IsFiltering == on)
			return;

		this.Outline.IsFiltering = on;
		this.Outline.Rebuild();

		DirtyTracker settings = this.GetViewSettings();
		if (settings != null)
			settings.SetProperty(StringDecoder.DecodeString(""), on, true);

		if (on != this.completedFilterCheck.Checked)
			this.completedFilterCheck.Checked = on;

		// Only when the option to filter completed items by icon is on does the icon column's
		// filter change. Its conditions are always cleared, and a single DoesNotStartWith
		// condition is added when filtering is on. So turning filtering off leaves that column
		// unfiltered.
		if (this.GetAchieveForm().GetViewManager().GetOptions().GetFilterCompletedByIcon())
		{
			UltraGridBand band = this.Grid.DisplayLayout.Bands[0];
			string iconKey = StringDecoder.DecodeString("\u0013954");
			if (band != null && band.Columns.Exists(iconKey))
			{
				UltraGridColumn iconColumn = band.Columns[iconKey];
				if (iconColumn != null)
				{
					ColumnFilter filter = band.ColumnFilters[iconColumn];
					filter.ClearFilterConditions();
					if (on)
						filter.FilterConditions.Add(FilterComparisionOperator.DoesNotStartWith, StringDecoder.DecodeString(""));
				}
			}
		}
	}

	/// <summary>
	/// Like ChangeGridView, this applies link mode and grouping again after the base handles the
	/// customised view.
	/// </summary>
	protected override void OnCurrentViewCustomized()
	{
		base.OnCurrentViewCustomized();

		this.UpdateGroupFilterState();
		this.ApplyGroupByView();
	}

	/// <summary>
	/// Link mode follows the visibility of the predecessors column known to the grid's drop target.
	/// Without a drop target, or when it has no such column, link mode is off.
	/// </summary>
	protected void UpdateGroupFilterState()
	{
		if (this.Grid == null)
			return;

		string predecessorsKey = StringDecoder.DecodeString("\n(?>?9?))5()");
		if (this.Grid.GetDropTarget() != null && this.Grid.GetDropTarget().GetColumnInfo(predecessorsKey) != null)
		{
			ColumnInfo columnInfo = this.Grid.GetDropTarget().GetColumnInfo(predecessorsKey);
			this.Grid.SetLinkMode(columnInfo != null && columnInfo.IsVisible());
		}
		else
			this.Grid.SetLinkMode(false);
	}

	/// <summary>
	/// Does nothing if either record is null. Exceptions from AddPredecessor reach the caller;
	/// OnGridClickCellButton shows a UserMessageException as an error message box.
	/// </summary>
	protected void LinkPredecessor(InformationRecord successor, InformationRecord predecessor)
	{
		if (successor == null || predecessor == null)
			return;

		successor.AddPredecessor(predecessor);
	}

	/// <summary>
	/// After the base values are set, every column whose ColumnInfo key matches gets the resource
	/// names as its value list. The names are fetched again for each matching column.
	/// </summary>
	protected override void InitializeCustomAutoCompleteValues()
	{
		base.InitializeCustomAutoCompleteValues();

		foreach (UltraGridColumn column in this.Grid.DisplayLayout.Bands[0].Columns)
		{
			ColumnInfo columnInfo = NoteItemView.GetColumnTag(column);
			if (columnInfo != null && columnInfo.GetKey() == StringDecoder.DecodeString("\u001B))3=4??)"))
			{
				ArrayList resourceNames = Resource2.GetResourceNames(this.GetAchieveForm());
				this.Grid.SetValueListItems(column, resourceNames);
			}
		}
	}

	#endregion

	/// <summary>
	/// Only InformationRecord builds a form, and recordId must then be a Guid or the cast throws.
	/// Other records return null.
	/// </summary>
	protected override RecordInformationForm CreateInformationForm(object recordId, RecordBase record, bool newMode)
	{
		InformationRecord ifr = record as InformationRecord;
		if (ifr != null)
		{
			return ifr.CreateInformationForm(this.GetAchieveForm(), (Guid)recordId, newMode);
		}

		return null;
	}

	/// <summary>
	/// While zoomed, the zoom root title is put at the front of the header. A different format is
	/// used when the base has already written text than when the header is empty.
	/// </summary>
	protected override void GetPrintPageHeader(StringBuilder header)
	{
		base.GetPrintPageHeader(header);

		if (this.Outline.IsZoomed)
		{
			if (header.Length > 0)
				header.Insert(0, string.Format(StringDecoder.DecodeString("\0557`z!j'S"), this.Outline.ZoomRootTitle));
			else
				header.Insert(0, string.Format(StringDecoder.DecodeString("\0557`z!j'"), this.Outline.ZoomRootTitle));
		}
	}

	#endregion

	#region Command Handlers

	#region Menu

	/// <summary>
	/// Each update handler acts only when a tool exists and no earlier handler has marked the
	/// command handled. It then claims the command, so later handlers skip it.
	/// </summary>
	[CommandId(1031L)]
	protected void UpdateSelectionCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Grid.GetSelectedRecord(false) != null;
		}
	}

	[CommandId(1032L)]
	protected void UpdateZoomOutCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Outline.IsZoomed;
		}
	}

	[CommandId(1033L)]
	protected void UpdateZoomInCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Outline.IsZoomed;
		}
	}

	[CommandId(4525L)]
	protected void UpdateCopyCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Grid.HasSelection();
		}
	}

	[CommandId(4528L)]
	protected void UpdateConvertToTaskCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
			command.GetTool().Enabled = item != null && item.CanConvertToTask;
		}
	}

	[CommandId(4527L)]
	protected void UpdateConvertToProjectCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
			command.GetTool().Enabled = item != null && item.CanConvertToProject;
		}
	}

	[CommandId(4532L)]
	protected void UpdateConvertToGoalCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
			command.GetTool().Enabled = item != null && item.CanConvertToGoal;
		}
	}

	[CommandId(4531L)]
	protected void UpdateRecordExpensesCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			InformationRecord record = this.Grid.GetSelectedRecord(false) as InformationRecord;
			command.SetHandled(true);
			command.GetTool().Enabled = record != null && record.CanRecordWorkExpenses;
		}
	}

	[CommandId(4530L)]
	protected void UpdateMoveCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Grid.HasSelection();
		}
	}

	/// <summary>
	/// The tool starts disabled and is enabled at the first selected item that can be assigned, so
	/// an empty selection leaves it disabled. The foreach casts every element to OutlineItem, and a
	/// selected record of another type throws InvalidCastException.
	/// </summary>
	[CommandId(4529L)]
	protected void UpdateAssignCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			ArrayList records = this.Grid.GetSelectedRecords(false);
			command.GetTool().Enabled = false;
			foreach (OutlineItem item in records)
			{
				if (this.GetAchieveForm().CanAssignRecord(item.GetRecord()))
				{
					command.GetTool().Enabled = true;
					break;
				}
			}
		}
	}

	[CommandId(4533L)]
	protected void UpdateIndentCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Grid.HasSelection();
		}
	}

	[CommandId(4526L)]
	protected void UpdateOutdentCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Grid.HasSelection();
		}
	}

	[CommandId(4004L)]
	protected void UpdateScheduleBlockCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			InformationRecord record = this.Grid.GetSelectedRecord(false) as InformationRecord;
			command.SetHandled(true);
			command.GetTool().Enabled = record != null && record.CanScheduleBlock;
		}
	}

	[CommandId(4002L)]
	protected void UpdateRecurrenceCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
			command.GetTool().Enabled = item != null && item.CanSetRecurrence;
		}
	}

	[CommandId(4003L)]
	protected void UpdateRecurringCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
			command.GetTool().Enabled = item != null && item.IsRecurring;
		}
	}

	/// <summary>
	/// Always enabled. Its checked state mirrors IsFiltering.
	/// </summary>
	[CommandId(1035L)]
	protected void UpdateGroupByCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = true;
			command.GetTool().Checked = this.Outline.IsFiltering;
		}
	}

	[CommandId(4008L)]
	protected void UpdateDeleteCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Grid.HasSelection();
		}
	}

	[CommandId(4541L)]
	protected void UpdatePasteCommand(CommandEventArgs command)
	{
		if (command.GetTool() != null && !command.IsHandled())
		{
			command.SetHandled(true);
			command.GetTool().Enabled = this.Grid.HasSelection();
		}
	}

	#endregion

	#region Execute

	[Execute((long) Commands.ActionsIndent)]
	protected void ExecuteIndentCommand(CommandArgs args)
	{
		this.Grid.Indent(null);
	}

	[Execute((long) Commands.ActionsOutdent)]
	protected void ExecuteOutdentCommand(CommandArgs args)
	{
		this.Grid.Outdent(null);
	}

	[Execute((long) Commands.ActionsMoveUp)]
	protected void ExecuteMoveUpCommand(CommandArgs args)
	{
		this.Grid.MoveRowUp(null);
	}

	[Execute((long) Commands.ActionsMoveDown)]
	protected void ExecuteMoveDownCommand(CommandArgs args)
	{
		this.Grid.MoveRowDown(null);
	}

	/// <summary>
	/// Command ids map to levels: ActionsExpandToLevel1 gives level 1 and each later id gives one
	/// more, so ActionsExpandToLevel1 + 2 gives level 3. This needs the ids from level 1 to level 9
	/// to be consecutive.
	/// </summary>
	[ExecuteRange((long) Commands.ActionsExpandToLevel1, (long) Commands.ActionsExpandToLevel9)]
	protected void ExecuteExpandToLevelCommand(CommandArgs args)
	{
		this.Grid.ExpandToLevel((int) (args.Id - (long) Commands.ActionsExpandToLevel1) + 1, false);
		this.Grid.ApplyDocumentExpandedMode(false);
	}

	/// <summary>
	/// Zooms to the node of the selected outline item. With no selection, or a selection that is
	/// not an OutlineItem, nothing happens.
	/// </summary>
	[Execute((long) Commands.ViewZoomIn)]
	protected void ExecuteZoomInCommand(CommandArgs args)
	{
		OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
		if (item != null)
			this.Outline.Zoom(item.Node);
	}

	[Execute((long) Commands.ViewZoomOut)]
	protected void ExecuteZoomOutCommand(CommandArgs args)
	{
		this.Outline.ZoomOut();
	}

	[Execute((long) Commands.ViewClearZoom)]
	protected void ExecuteClearZoomCommand(CommandArgs args)
	{
		// Zoom(null) removes the zoom completely, whereas ZoomOut leaves the step back to the
		// Outline.
		this.Outline.Zoom(null);
	}

	[Execute((long) Commands.OutlineActionsViewItem)]
	protected void ExecuteViewItemCommand(CommandArgs args)
	{
		InformationRecord record = this.Grid.GetSelectedRecord(false) as InformationRecord;
		// The main form is passed as MainForm2, which is null if the main form is of another type.
		if (record != null)
			record.ViewDetailItem(this.GetMainForm() as MainForm2);
	}

	[Execute((long) Commands.OutlineViewCommandsPane)]
	protected void ExecuteViewCommandsPaneCommand(CommandArgs args)
	{
		// Does nothing unless the hosting form is an ObjectFinderContainer.
		ObjectFinderContainer outline = this.FindForm() as ObjectFinderContainer;
		if (outline != null)
			outline.ShowDockedPane();
	}

	[Execute((long) Commands.OutlineActionsViewTasks)]
	protected void ExecuteViewTasksCommand(CommandArgs args)
	{
		InformationRecord record = this.Grid.GetSelectedRecord(false) as InformationRecord;
		if (record != null)
			record.ViewTasks(this.GetMainForm() as MainForm2);
	}

	[Execute((long) Commands.OutlineActionsViewAttachments)]
	protected void ExecuteViewAttachmentsCommand(CommandArgs args)
	{
		OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
		if (item != null)
			item.ViewAttachments();
	}

	/// <summary>
	/// Both command ids run this one handler.
	/// </summary>
	[Execute((long) Commands.ActionsScheduleBlock)]
	[Execute((long) Commands.OutlineScheduleBlock)]
	protected void ExecuteScheduleBlockCommand(CommandArgs args)
	{
		InformationRecord record = this.Grid.GetSelectedRecord(false) as InformationRecord;
		if (record != null)
			record.ScheduleBlock(this.GetMainForm() as MainForm2);
	}

	[Execute((long) Commands.ActionsSetRecurrence)]
	protected void ExecuteRecurrenceCommand(CommandArgs args)
	{
		OutlineItem item = this.Grid.GetSelectedRecord(false) as OutlineItem;
		if (item != null)
			item.SetRecurrence(this.GetAchieveForm());
	}

	#endregion

	#endregion
}
