using Dalriza.Record;

/// <summary>
/// The roles that name a role as their parent, read from the roles table the role itself lives in.
/// </summary>
public class TeamRoleChildCollection : RecordCollectionBase
{
	private TeamRoleRecord parentRole;

	public TeamRoleChildCollection(TeamRoleRecord parentRole)
	{
		Database = parentRole.Database;
		this.parentRole = parentRole;
	}

	public override RecordSelectCriteria GetSelectCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, this.parentRole.RoleId);
		return criteria;
	}

	public override IRecordTable GetTable()
	{
		return this.parentRole.DatabaseTable;
	}
}

/// <summary>
/// A role's title and expansion state together, as the outline column of the roles grid shows and edits them.
/// </summary>
public class TeamRoleNameLevelCombo : GridRecord.ExpansionValue
{
	public TeamRoleNameLevelCombo(TeamRoleRecord record)
		: base(record.GetExpansionState(), record.Title, record)
	{
	}
}
