using System;

// The caches of the metric that the rest of MetricTask uses but no file declares, under the names
// the code gives them: the date and index of the last contribution target looked up, and the
// metric's tracking history.
public partial class MetricTask
{
	private DateTime cpz;
	private long cqa;
	private MetricHistory cqb;
}
