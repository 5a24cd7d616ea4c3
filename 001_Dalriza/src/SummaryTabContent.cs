using System;
using System.Text;
using System.Windows.Forms;
using Dalriza.Record;

/// <summary>
/// The last page of the daily planning wizard: the tasks that are due in the days the wizard plans,
/// one line each, for a look over the plan before the wizard closes.
/// </summary>
public class SummaryTabContent : DateRangeForm.InformationFormHost
{
	private readonly TextBox summaryBox;

	public SummaryTabContent()
	{
		summaryBox = new TextBox();
		summaryBox.Multiline = true;
		summaryBox.ReadOnly = true;
		summaryBox.ScrollBars = ScrollBars.Vertical;
		summaryBox.Dock = DockStyle.Fill;
		Controls.Add(summaryBox);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		DateRangeForm wizard = GetRecordTypeCode();
		if (wizard == null || GetMainDatabase() == null)
			return;
		summaryBox.Text = Summarize(new TaskRecordList(GetMainDatabase(), CreateCriteria(wizard.StartDate, wizard.HasMasterForm)));
	}

	/// <summary>The tasks whose target end lies between the first day and the end of the last day.</summary>
	public static RecordSelectCriteria CreateCriteria(DateTime first, DateTime last)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter("TargetEndDate", RecordFilterOperator.GTE, first.Date);
		criteria.AddFilter("TargetEndDate", RecordFilterOperator.LT, last.Date.AddDays(1));
		return criteria;
	}

	public static string Summarize(System.Collections.IEnumerable tasks)
	{
		StringBuilder text = new StringBuilder();
		foreach (TaskRecord task in tasks)
			text.AppendLine(task.TargetEndDate.ToShortDateString() + "  " + task.Name);
		return text.ToString();
	}
}
