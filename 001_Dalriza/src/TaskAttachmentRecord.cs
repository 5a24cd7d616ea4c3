using System;
using System.Data;

/// <summary>
/// A file or web link attached to a task (a row of the task attachments table); WebLink is the
/// record class its rows are read as.
/// </summary>
public partial class TaskAttachmentRecord : RecordBase
{
	public TaskAttachmentRecord( DataSetBase ds ) {
		ds.TableOf(DataSetBase.RecordType.TaskAttachmentsTable).InitializeRecord( this );

		if ( ! RecordBase.IsRecordId( AttachmentId ) ) {
			AttachmentId = Guid.NewGuid();
		}
	}

	public TaskAttachmentRecord( TaskAttachmentRecord prototype ) /* throws ArgumentException */ {
		PlannerDatabase ds = prototype.Database;
		if ( ds == null )
			throw new ArgumentException( Localizer.GetString( Localizer.RecordDefaultConstructorCalled ) );

		ds.TableOf(DataSetBase.RecordType.TaskAttachmentsTable).DuplicateRecord( prototype, this );

		if ( ! RecordBase.IsRecordId( AttachmentId ) ) {
			AttachmentId = Guid.NewGuid();
		}
	}

	public TaskAttachmentRecord( DataRow row ) : base( row ) {
		if ( ! RecordBase.IsRecordId( AttachmentId ) ) {
			AttachmentId = Guid.NewGuid();
		}
	}

	public override RecordBase CopyShallow() {
		return new WebLink( (WebLink) this );
	}

	protected override void InitializeDatabaseTable() {
		DataSet databaseDataSet = DataSet;
		if ( databaseDataSet != null ) {
			PlannerDatabase ds = (PlannerDatabase) databaseDataSet.ExtendedProperties[StringDecoder.DecodeString( "\u001E;.;8;)?" )];
			if ( ds != null )
				SetDatabaseTable( ds.TableOf(DataSetBase.RecordType.TaskAttachmentsTable) );
		}
	}

	public override object RecordId {
		get { return AttachmentId; }
		set { AttachmentId = (Guid) value; }
	}

	public virtual Guid AttachmentId {
		get { return RecordFieldValues.GetGuid( base.RecordId ); }
		set { base.RecordId = value; }
	}

	[FieldMapping("TaskId")]
	public virtual Guid TaskId {
		get { return RecordFieldValues.GetGuid( this[StringDecoder.DecodeString( "\u000E;)1\u0013>" )] ); }
		set { this[StringDecoder.DecodeString( "\u000E;)1\u0013>" )] = RecordFieldValues.SetGuid( value ); }
	}

	[FieldMapping("Name")]
	public virtual string Name {
		get { return this["Name"] as string ?? string.Empty; }
		set { this["Name"] = value; }
	}

	[FieldMapping("Description")]
	public virtual string Description {
		get { return this["Description"] as string ?? string.Empty; }
		set { this["Description"] = value; }
	}

	[FieldMapping("URL")]
	public virtual string URL {
		get { return this["URL"] as string ?? string.Empty; }
		set { this["URL"] = value; }
	}

	[FieldMapping("Priority")]
	public virtual int Priority {
		get { object o = this["Priority"]; return o is int ? (int) o : 0; }
		set { this["Priority"] = value; }
	}

	public virtual PlannerDatabase Database {
		get { return (PlannerDatabase) DatabaseBase; }
	}

	public class TaskAttachmentRecordMarker {
	}
}
