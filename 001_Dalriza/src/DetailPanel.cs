using System.Windows.Forms;

/// <summary>
/// The detail pane under the metrics grid (window 13): the chosen metric, the value it has
/// reached and its tracked entries (kind, value, target).
/// </summary>
public class DetailPanel : UserControl
{
	private Label summaryLabel = new Label();
	private ListView entryList = new ListView();
	private MetricTask metric;

	public DetailPanel()
	{
		summaryLabel.Dock = DockStyle.Top;
		summaryLabel.Height = 20;
		entryList.Dock = DockStyle.Fill;
		entryList.View = View.Details;
		entryList.FullRowSelect = true;
		entryList.Columns.Add("Type", 120);
		entryList.Columns.Add("Value", 100);
		entryList.Columns.Add("Target", 100);
		Controls.Add(entryList);
		Controls.Add(summaryLabel);
	}

	/// <summary>Shows the metric (null: none).</summary>
	public void a(MetricTask metric)
	{
		this.metric = metric;
		a();
	}

	/// <summary>Shows the metric's values again (after the model changed).</summary>
	public void a()
	{
		entryList.BeginUpdate();
		try
		{
			entryList.Items.Clear();
			if (metric == null || !metric.IsValid)
			{
				summaryLabel.Text = string.Empty;
				return;
			}
			summaryLabel.Text = metric.Title + ": " + MetricTask.GetDefaultProgressString(metric.Type, metric, metric.RecordId);
			foreach (MetricTrackingEntry entry in metric.GetMetricHistory())
			{
				ListViewItem item = new ListViewItem(entry.Type.ToString());
				item.SubItems.Add(MetricTask.FormatValue(entry.Value));
				item.SubItems.Add(MetricTask.FormatValue(entry.Target));
				entryList.Items.Add(item);
			}
		}
		finally
		{
			entryList.EndUpdate();
		}
	}
}
