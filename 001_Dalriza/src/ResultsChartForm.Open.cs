using System;
using Dalriza.Achieve.PTA;

/// <summary>
/// The results chart opened on the data of a main window: it lists the goals (the open ones only
/// when asked) and charts the chosen ones.
/// </summary>
public partial class ResultsChartForm
{
	public ResultsChartForm(ViewContext wrapper)
	{
		this.wrapper = wrapper;
		InitializeComponent();
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		activated = true;
		RefreshProjectList();
	}

	/// <summary>Lists the goals anew, each item holding its goal, and charts them.</summary>
	protected void RefreshProjectList()
	{
		if (wrapper == null || IsDisposed)
			return;
		projectList.BeginUpdate();
		try
		{
			projectList.Items.Clear();
			foreach (Project3 project in wrapper.GetDatabase().MasterProjects.GetAllTableRecords())
			{
				if (project.ProjectType != ProjectGoalType.Goal)
					continue;
				if (activeProjectsOnlyCheck.Checked && project.IsCompleted)
					continue;
				projectList.Items.Add(project.ProjectId.ToString(), project.Name).Tag = project;
			}
		}
		finally
		{
			projectList.EndUpdate(true);
		}
		RefreshChart();
	}
}
