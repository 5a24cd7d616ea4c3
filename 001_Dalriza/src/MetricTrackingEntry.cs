/*
 * Defines a record for one metric tracking entry kept in a row of the planner database's metric
 * tracking table, and a derived entry type that computes running totals over a metric history.
 * Every constructor gives the record a valid tracking GUID, generating a new one when the row
 * lacks one. The Metric property finds the referenced metric task through the metrics table and
 * caches it against the metric id it was fetched for. SumValues and SumTargets walk the history in
 * order, where a NewTotal entry resets the total, and stop after the first entry that Matches this
 * one.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

#region MetricTrackingRecord
public partial class MetricTrackingRecord:RecordBase
{
	private MetricTask metricReference=null;
	private object metricReferenceId;

	public MetricTrackingRecord(DataSetBase database)
	{
		// The table sets up this record's row first; only when the resulting TrackingId fails
		// IsValidId is a fresh GUID assigned.
		database.TableOf(DataSetBase.RecordType.MetricTrackingTable).InitializeRecord(this);
		if(!RecordBase.IsValidId(TrackingId))
		{
			TrackingId=Guid.NewGuid();
		}
	}
	/// <summary>
	/// The source must belong to a database: its table duplicates the source into this record, and
	/// a source with no database raises ArgumentException.
	/// </summary>
	public MetricTrackingRecord(MetricTrackingRecord source)
	{
		PlannerDatabase database=source.Database;
		if(null!=database)
		{
			database.TableOf(DataSetBase.RecordType.MetricTrackingTable).DuplicateRecord(source, this);
			if(!RecordBase.IsValidId(TrackingId))
			{
				TrackingId=Guid.NewGuid();
			}
		}
		else
		{
			throw new ArgumentException(StringDecoder.DecodeString(""));
		}
	}
	/// <summary>
	/// Wraps an existing DataRow through the base constructor, so no table setup runs here, only
	/// the id check.
	/// </summary>
	public MetricTrackingRecord(System.Data.DataRow dr):base(dr)
	{
		if(!RecordBase.IsValidId(TrackingId))
		{
			TrackingId=Guid.NewGuid();
		}
	}
	public override RecordBase CopyShallow()
	{
		MetricTrackingEntry mte = new MetricTrackingEntry((MetricTrackingEntry)this);
		return mte;
	}
	/// <summary>
	/// A null hashtable is replaced by a new empty one, so callers may pass null; the same table is
	/// handed on to track values already copied.
	/// </summary>
	public override RecordBase CopyDeep(Hashtable alreadyCopiedFlatValues)
	{
		if((Hashtable)null==alreadyCopiedFlatValues)alreadyCopiedFlatValues=new Hashtable();
		RecordBase shallowCopy=CopyShallow();
		CopyOwnedProperties((MetricTrackingEntry)shallowCopy, alreadyCopiedFlatValues);
		return shallowCopy;
	}
	public static MetricTrackingEntry FindByTrackingId(DataSetBase Database, System.Guid RecordId)
	{
		return (MetricTrackingEntry)Database.TableOf(DataSetBase.RecordType.MetricTrackingTable)[RecordId];
	}
	public static ArrayList SelectRecords(DataSetBase Database, RecordSelectCriteria criteria)
	{
		return Database.TableOf(DataSetBase.RecordType.MetricTrackingTable).Select(criteria);
	}
	/// <summary>
	/// Reads one named column and maps DBNull to null, so callers get either the stored value or
	/// null.
	/// </summary>
	public static object GetValueOrNull(DataRow dataRow)  
	{
		object value = dataRow[StringDecoder.DecodeString("\u000E(;9134=\u0013>")];
		if(value is System.DBNull) return null;
		return value;
	}
	/// <summary>
	/// Same as GetValueOrNull but reads the given DataRowVersion, for example Original to see the
	/// value before an uncommitted edit.
	/// </summary>
	public static object GetValueOrNullForVersion(DataRow dataRow, DataRowVersion rowVersion)  
	{
		object value = dataRow[StringDecoder.DecodeString("\u000E(;9134=\u0013>"), rowVersion];
		if(value is System.DBNull) return null;
		return value;
	}

	void CopyOwnedProperties(MetricTrackingEntry copy, Hashtable alreadyCopiedFlatValues)
	{
	}
	protected override void InitializeDatabaseTable()
	{
		System.Data.DataSet myDataSet=DataSet;
		if(null!=myDataSet)
		{
			// The owning PlannerDatabase comes from the DataSet's ExtendedProperties; with no
			// DataSet or no such entry, the table is left unset.
			PlannerDatabase plannerDb=(PlannerDatabase)myDataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if(null!=plannerDb)
			{
				this.SetDatabaseTable(plannerDb.TableOf(DataSetBase.RecordType.MetricTrackingTable));
			}
		}
	}
#region RecordTypeInfo
	/// <summary>
	/// RecordId is TrackingId; the setter casts, so a value that is not a Guid throws
	/// InvalidCastException.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return TrackingId;
		}
		set
		{
			TrackingId=(Guid)value;
		}
	}
	[PropertyMapping("Type")]
	public virtual int TypeAsint
	{ 
		get 
		{
			return (int) Type;
		}
		set 
		{
			Type=(MetricTrackingEntryType)value;
		}
	}

	/// <summary>
	/// The cached metric is returned only while MetricId still equals the id it was fetched for;
	/// otherwise the cache is cleared and, if a database is present, the metric is looked up again.
	/// With a stale cache and no database the result is null, and a null lookup is retried on the
	/// next read.
	/// </summary>
	public virtual MetricTask Metric
	{
		get
		{
			object myId=MetricId;
			if(null!=metricReference)
			{
				if(null!=myId && myId.Equals(metricReferenceId))
				{
					return metricReference;
				}
				else
				{
					metricReference=null;
					metricReferenceId=myId;
				}
			}
			if(null!=Database)
			{
				metricReference=(MetricTask)Database.TableOf(DataSetBase.RecordType.MetricsTable)[myId];
				metricReferenceId=myId;
			}
			return metricReference;
		}
	}

	public override int RecordType
	{
		get
		{
			return MetricTrackingRecord.GetRecordTypeCode();
		}
	}
	public static int GetRecordTypeCode(){return 65;}
	/// <summary>
	/// The parent collection is cast to MetricHistory, so reading throws if the parent is another
	/// collection type.
	/// </summary>
	public virtual MetricHistory Collection
	{
		get
		{
			return (MetricHistory)this.ParentCollection ;
		}
		set
		{
			this.ParentCollection = value;
		}
	}
	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase)DatabaseBase;
		}
	}
	public override string RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString("\u0017?.(39z\u001F4.(#");
		}
	}
	public override string RecordDisplayName
	{ 
		get
		{
			return string.Empty ;
		}
	}
	#endregion
	public class EntryBase{}
}
#endregion
#region MetricTrackingEntry
public class MetricTrackingEntry:MetricTrackingRecord
{
	/// <summary>
	/// This path and the copy path run InitializeProperties after the base constructor; the DataRow
	/// path does not.
	/// </summary>
	public MetricTrackingEntry(PlannerDatabase Database):base(Database)
	{
		InitializeProperties();
	}
	public MetricTrackingEntry(MetricTrackingEntry source):base(source)
	{
		InitializeProperties();
	}
	public MetricTrackingEntry(System.Data.DataRow dr):base(dr)
	{
	}

	private void InitializeProperties()
	{
	}
	/// <summary>
	/// Values are added in history order, but a NewTotal entry replaces the running sum. Example:
	/// entries +3, +4, NewTotal 10, +2, with this being the +2 entry, give 10 then 12. If no entry
	/// matches, the whole history is summed.
	/// </summary>
	public double SumValues(MetricTask metric, MetricHistory metricTrackingEntries)
	{
		double sum=0;
		foreach(MetricTrackingEntry mte in metricTrackingEntries)
		{
			if(mte.Type==MetricTrackingEntryType.NewTotal)
			{
				sum=mte.Value;
			}
			else
			{
				sum+=mte.Value;
			}
			if(mte.Matches(this))break;
		}
		return sum;
	}
	/// <summary>
	/// Same running-total rule as SumValues, applied to Target.
	/// </summary>
	public double SumTargets(MetricTask metric, MetricHistory metricTrackingEntries)
	{
		double sum=0;
		foreach(MetricTrackingEntry mte in metricTrackingEntries)
		{
			if(mte.Type==MetricTrackingEntryType.NewTotal)
			{
				sum=mte.Target;
			}
			else
			{
				sum+=mte.Target;
			}
			if(mte.Matches(this))break;
		}
		return sum;
	}
	public class EntryExtension:MetricTrackingRecord.EntryBase{}
}
#endregion
