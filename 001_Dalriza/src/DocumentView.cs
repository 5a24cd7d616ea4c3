using System;
using System.Text;
using System.Windows.Forms;
using Dalriza.Achieve.PTA;

/// <summary>
/// The life plan: every result area with its mission statement and ideal vision, and the dreams
/// and goals that belong to it, as one read-only document, written anew when the data changes.
/// </summary>
public class DocumentView : ChildView
{
	private readonly RichTextBox text;

	public DocumentView(ViewContext document) : base(document)
	{
		text = new RichTextBox();
		text.ReadOnly = true;
		text.Dock = DockStyle.Fill;
		Controls.Add(text);
		RefreshPlan();
	}

	/// <summary>Writes the plan anew from the data.</summary>
	public void RefreshPlan()
	{
		text.Text = BuildPlan();
	}

	protected override void ModelUpdated(Dalriza.Achieve.Model.DocumentChangeLevel level)
	{
		RefreshPlan();
	}

	/// <summary>The text of the plan.</summary>
	public string BuildPlan()
	{
		StringBuilder plan = new StringBuilder();
		PlannerDatabase database = GetViewContext() != null ? GetViewContext().GetDatabase() : null;
		if (database == null)
			return string.Empty;
		foreach (ResultArea area in database.MasterResultAreas.GetAllTableRecords())
		{
			plan.AppendLine(area.Name);
			AppendPart(plan, area.MissionStatement);
			AppendPart(plan, area.IdealVisionOuterExperience);
			AppendPart(plan, area.IdealVisionInnerExperience);
			foreach (Project3 project in database.MasterProjects.GetAllTableRecords())
			{
				if (project.ProjectType != ProjectGoalType.Project && Equals(project.ResultAreaId, area.RecordId))
					plan.AppendLine("  - " + project.Name);
			}
			plan.AppendLine();
		}
		return plan.ToString();
	}

	private static void AppendPart(StringBuilder plan, string part)
	{
		part = AssignmentCodes.StripRtfToText(part);
		if (!string.IsNullOrEmpty(part))
			plan.AppendLine("  " + part);
	}
}
