/// <summary>
/// The texts the project's team role, stakeholder and strategy records ask for by id: the
/// program's localized text under the id's name.
/// </summary>
public static class VTriResources
{
	public static string GetString(StringId id)
	{
		return Localizer.GetString(id.ToString());
	}
}

/// <summary>Ids of the texts VTriResources gives.</summary>
public enum StringId
{
	CopyInvalidRecordSource,
	ProjectTeamRoleRecordType,
	ProjectStakeholderRecordType
}
