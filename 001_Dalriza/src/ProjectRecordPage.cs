using Dalriza.Record;
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Lists the project's metrics and opens a metric in its own editor. LoadData builds one criteria
/// object, filtered on the project id. That object selects which rows are copied into the page's
/// data set and is also passed to the metric list, which is further owner-filtered by the same id.
/// OnRecordChanged reacts only to Metric records whose OwnerId matches the page's key and refreshes
/// the grid.
/// </summary>
public class ProjectRecordPage : ProjectForm.RecordPageBase
{
	private IContainer components;
	private NoteItemView metricsGrid;
	private MetricCollection metrics;

	public ProjectRecordPage()
	{
		this.components = null;
		this.InitializeComponent();
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		if (on)
		{
			ProjectRecord project = base.b();
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0015-4?(\u0013>"), RecordFilterOperator.Equal, project.ProjectId);
			((DataSetBase)base.g()).a().a().a(((DataSetBase)base.h().a()).a().a(), criteria);
			this.RegisterRecordTable(((DataSetBase)base.g()).a().a());
			// Registers the copied table also as detail record type 64.
			this.RegisterDetailRecordType(64, ((DataSetBase)base.g()).a().a());
			this.metrics = new MetricCollection(base.g(), criteria);
			this.metrics.ApplyOwnerFilter(project.ProjectId);
			this.metricsGrid.a(this.metrics);
			FormattedTextPanel panel = base.h().a(10030L);
			this.metricsGrid.a(panel);
		}
	}

	protected override void SaveData()
	{
		base.SaveData();
		this.metricsGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		return  (!base.ValidateData())? false : true;
	}

	protected override void OnGridRowOpen(NoteItemView grid, Infragistics.Win.UltraWinGrid.UltraGridRow row)
	{
		if (grid == this.metricsGrid)
		{
			RecordBase record = grid.a(row);
			if (record != null)
			{
				Metric metric = record as Metric;
				if (metric != null)
				{
					// The page's pending changes are committed first; the editor dialog opens only
					// if that commit returns true.
					bool on = base.ForceCommit(true);
					if (on)
					{
						DialogLauncher.a(base.h(), 250, metric.RecordId, typeof(RecordEditorForm), false);
					}
				}
			}
		}
	}

	private void InitializeComponent()
	{
		this.metricsGrid = new NoteItemView();
		((ISupportInitialize)this.metricsGrid).BeginInit();
		base.SuspendLayout();
		this.metricsGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.metricsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.metricsGrid.e(StringDecoder.DecodeString(""));
		this.metricsGrid.Location = new System.Drawing.Point(8, 8);
		this.metricsGrid.Name = StringDecoder.DecodeString("7\u0017?.(39)\u001D(3>");
		this.metricsGrid.f(StringDecoder.DecodeString("\u0017?.(39)"));
		this.metricsGrid.u(true);
		this.metricsGrid.t(true);
		this.metricsGrid.Size = new System.Drawing.Size(552, 256);
		StatusBarHelper.SetStatusBarText(this.metricsGrid, StringDecoder.DecodeString(""));
		this.metricsGrid.TabIndex = 0;
		this.metricsGrid.Text = StringDecoder.DecodeString("\u0017?.(39)");
		base.Controls.Add(this.metricsGrid);
		base.Name = StringDecoder.DecodeString("\u001D\u0013\u0017?.(39)\n;=?");
		base.Size = new System.Drawing.Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((ISupportInitialize)this.metricsGrid).EndInit();
		base.ResumeLayout(false);
	}

	private void OnRecordChanged(object source, RecordChangedEventArgs e)
	{
		// Either flag being true makes the page ignore the change entirely.
		if (base.b() || base.a())
		{
			return;
		}
		if (((ChildFormBase)this).c() != null && e.a() is Metric)
		{
			Metric metric = (Metric)e.a();
			if (((ChildFormBase)this).c().Equals(metric.OwnerId))
			{
				// New event args carry the page's key in place of the incoming ones before the
				// detail data is updated.
				RecordChangedEventArgs args = new RecordChangedEventArgs(e.a(), e.a(), ((ChildFormBase)this).c(), e.a().RecordType);
				this.UpdateDetailData(args);
				this.metricsGrid.a(false, true, true, false, false);
			}
		}
	}
}
