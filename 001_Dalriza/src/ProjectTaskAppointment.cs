/*
 * A calendar appointment tied to one project and one task, built as a copy of another appointment.
 * The Project and Task getters return null unless the stored record exists and is valid, and the
 * display text, background brush and IsCritical all work from those getters. Several overrides
 * return fixed values: not MVP, shown as busy, block drop mode, and not completed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Dalriza.Record;
using Dalriza.WeekView;
using Dalriza.Achieve.PTA;

public class ProjectTaskAppointment : CalendarAppointment
{
	private Project3 m_project;
	private TaskRecord m_task;

	/// <summary>
	/// The new appointment refers to the same project and task objects as Source.
	/// </summary>
	public ProjectTaskAppointment(ProjectTaskAppointment Source) : base(Source)
	{
		m_project = Source.m_project;
		m_task = Source.m_task;
	}

	public override void Update()
	{
		base.Update();
		// Project or Task may be null here when its record is missing or invalid.
		this.SetText(Appointment.FormatDisplayText(null, this.Project, this.Task, null));
	}

	public override System.Drawing.Brush CreateBackgroundBrush()
	{
		if (this.Project != null)
		{
			return this.Project.GetLabelBrush();
		}
		else
		{
			Brush b = Brushes.White;
			// The shared white brush is cloned so the caller owns the result and can dispose it,
			// just as it would a label brush.
			return b.Clone() as Brush;
		}
	}

	public override bool IsForProject(System.Guid ProjectId)
	{
		// An empty ProjectId never matches, even if the stored project's id is also empty.
		return ProjectId != Guid.Empty && m_project != null && m_project.IsValid && ProjectId.Equals(m_project.ProjectId);
	}

	public override bool IsForTask(System.Guid TaskId)
	{
        return TaskId != Guid.Empty && m_task != null && m_task.IsValid && TaskId.Equals(m_task.TaskId);
	}

	public override bool IsMVP
	{
		get
		{
			return false;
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

	public Project3 Project { get { return (m_project != null && m_project.IsValid) ? m_project : null; } set { m_project = value; } }

	public TaskRecord Task { get { return (m_task != null && m_task.IsValid) ? m_task : null; } set { m_task = value; } }

	public override Dalriza.WeekView.CompletionState CompletionState
	{
		get
		{
			return Dalriza.WeekView.CompletionState.NotCompleted;
		}
		set
		{
			// The setter ignores the value, so the state always reads NotCompleted.
			return;
		}
	}

	public bool IsCritical
	{
		get
		{
			// A valid task decides on its own. For example, a Normal task under a non-Normal
			// project gives false, because the project is only checked when there is no valid
			// task.
			if (this.Task != null)
				return this.Task.Sensitivity != (int)TaskSensitivity.Normal;
			else if (this.Project != null)
				return this.Project.Sensitivity != ProjectSensitivity.Normal;
			else
				return false;
		}
	}
}
