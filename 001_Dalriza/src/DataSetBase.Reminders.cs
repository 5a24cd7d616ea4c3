using System.Collections;
using Dalriza.Record;

/// <summary>
/// The tables the reminder manager reads through the data file: its reminders are the metrics
/// (with their reminder times) that the criteria select.
/// </summary>
public abstract partial class DataSetBase
{
	private ReminderTableCache tableCache;

	public ReminderTableCache TableCache
	{
		get
		{
			if (tableCache == null)
				tableCache = new ReminderTableCache(this);
			return tableCache;
		}
	}
}

public class ReminderTableCache
{
	private readonly DataSetBase database;

	public ReminderTableCache(DataSetBase database)
	{
		this.database = database;
	}

	/// <summary>The table of the records that carry reminders.</summary>
	public ReminderTableCache Reminders
	{
		get { return this; }
	}

	/// <summary>The metrics the criteria select, as a list.</summary>
	public ArrayList GetList(RecordSelectCriteria criteria)
	{
		MetricTask[] metrics = MetricBase.FindMetrics(database, criteria);
		return metrics != null ? new ArrayList(metrics) : new ArrayList();
	}
}
