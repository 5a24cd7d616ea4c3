using System;
using System.Data;

/// <summary>
/// The constructors of the links and files record and its fields not declared with the others:
/// the id and the three dates (field numbers of the file item table: 0 id, 4 created, 5 last
/// used, 8 review).
/// </summary>
public partial class FileItemRecord
{
	public FileItemRecord(DataSetBase database)
	{
		((PlannerDatabase)database).TableOf(DataSetBase.RecordType.FileItemsTable).InitializeRecord(this);
	}

	public FileItemRecord(FileItemRecord other)
	{
		other.Database.TableOf(DataSetBase.RecordType.FileItemsTable).DuplicateRecord(other, this);
	}

	public FileItemRecord(DataRowView view) : base(view)
	{
	}

	protected FileItemRecord(DataRow row) : base(row)
	{
	}

	public virtual Guid FileItemId
	{
		get { return this[0] is Guid ? (Guid)this[0] : Guid.Empty; }
		set { this[0] = value; }
	}

	public virtual DateTime CreationDate
	{
		get { return this[4] is DateTime ? (DateTime)this[4] : DateTime.MinValue; }
		set { this[4] = value; }
	}

	public virtual DateTime LastUseDate
	{
		get { return this[5] is DateTime ? (DateTime)this[5] : DateTime.MinValue; }
		set { this[5] = RecordFieldValues.SetDate(value); }
	}

	public virtual DateTime ReviewDate
	{
		get { return this[8] is DateTime ? (DateTime)this[8] : DateTime.MinValue; }
		set { this[8] = RecordFieldValues.SetDate(value); }
	}
}
