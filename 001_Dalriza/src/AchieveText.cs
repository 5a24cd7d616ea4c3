using System.Resources;

/// <summary>
/// The program's message texts by id, read from its "AchieveText" resources; a text that is not
/// there is given by the id's name.
/// </summary>
public static class AchieveText
{
	public enum TextId
	{
		NotSupportedRecordDoesNotBelongToDatabaseError,
		OperationNotSupported
	}

	private static readonly ResourceManager resources = new ResourceManager("AchieveText", typeof(AchieveText).Assembly);

	public static string GetString(TextId id)
	{
		return Lookup(resources, id.ToString());
	}

	/// <summary>The text of the name in the resources, or the name where they hold none.</summary>
	internal static string Lookup(ResourceManager resources, string name)
	{
		string text = null;
		try
		{
			text = resources.GetString(name);
		}
		catch (MissingManifestResourceException)
		{
		}
		return text ?? name;
	}
}
