using System;
using System.Data;

/// <summary>
/// One progress review entry of a goal: a row of the goal progress entries table. It holds the
/// day of the review, the score given to the goal then, and the note written with it.
/// </summary>
public class GoalProgressEntry : RecordBase
{
	// The columns as the table builder names them.
	public static readonly string EntryIdColumn = StringDecoder.DecodeString("\u001F4.(#\u0013>");
	public static readonly string GoalIdColumn = StringDecoder.DecodeString("\u001D5;6\u0013>");
	public static readonly string DateColumn = StringDecoder.DecodeString("\u001E;.?");
	public static readonly string ScoreColumn = StringDecoder.DecodeString("\t95(?");
	public static readonly string TextColumn = StringDecoder.DecodeString("\u000E?\".");

	public GoalProgressEntry(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).InitializeRecord(this);
	}

	public GoalProgressEntry(DataRow row) : base(row)
	{
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable));
		}
	}

	public override object RecordId
	{
		get { return EntryId; }
		set { EntryId = (Guid)value; }
	}

	public override int RecordType
	{
		get { return (int)DataSetBase.RecordType.GoalProgressEntriesTable; }
	}

	public Guid EntryId
	{
		get { return this[EntryIdColumn] is Guid ? (Guid)this[EntryIdColumn] : Guid.Empty; }
		set { this[EntryIdColumn] = value; }
	}

	/// <summary>The goal the entry reviews.</summary>
	public Guid GoalId
	{
		get { return this[GoalIdColumn] is Guid ? (Guid)this[GoalIdColumn] : Guid.Empty; }
		set { this[GoalIdColumn] = value; }
	}

	/// <summary>The day of the review.</summary>
	public DateTime Date
	{
		get { return this[DateColumn] is DateTime ? (DateTime)this[DateColumn] : DateTime.MinValue; }
		set { this[DateColumn] = value; }
	}

	/// <summary>The score given to the goal (0: none given), a byte as the column holds it.</summary>
	public byte Score
	{
		get { object o = this[ScoreColumn]; return o == null || o is DBNull ? (byte)0 : Convert.ToByte(o); }
		set { this[ScoreColumn] = value; }
	}

	/// <summary>The note written with the review.</summary>
	public string Text
	{
		get { return this[TextColumn] as string ?? string.Empty; }
		set { this[TextColumn] = value; }
	}

	/// <summary>True when the entry carries a note worth showing in a report.</summary>
	public bool HasValues()
	{
		return Text.Trim().Length > 0;
	}
}
