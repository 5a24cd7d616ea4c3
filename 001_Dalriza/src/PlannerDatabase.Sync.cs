using System;
using System.Collections;
using Dalriza.Record;

/// <summary>
/// The settings of the store's model, and the appointment look-ups of the mail client sync.
/// </summary>
public partial class PlannerDatabase
{
	/// <summary>The settings of the model this store is the document of; null before it has one.</summary>
	public ViewContext.ViewSettings GetSettings()
	{
		return _dataManager != null ? _dataManager.GetSettings() : null;
	}

	/// <summary>The appointment with the id, or null.</summary>
	public RecordBase GetRecord(Guid appointmentId)
	{
		return this.TableOf(RecordType.AppointmentsTable)[appointmentId] as RecordBase;
	}

	/// <summary>The appointments that meet the criteria.</summary>
	public ArrayList GetRecords(RecordSelectCriteria criteria)
	{
		return this.TableOf(RecordType.AppointmentsTable).Select(criteria);
	}
}
