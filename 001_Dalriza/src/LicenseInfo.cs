using System.ComponentModel;

/// <summary>
/// The licence the program runs under: the key stored for it in the licence context in force
/// (LicenseManager.CurrentContext). No key ships with the program and none is made here; without
/// a stored key the program is unlicensed and its licensed modules stay closed.
/// </summary>
public sealed class LicenseInfo
{
	private readonly string key;

	private LicenseInfo(string key)
	{
		this.key = key;
	}

	/// <summary>The licence stored in the licence context in force.</summary>
	public static LicenseInfo GetCurrent()
	{
		LicenseContext context = LicenseManager.CurrentContext;
		return new LicenseInfo(context != null ? context.GetSavedLicenseKey(typeof(LicenseInfo), null) : null);
	}

	/// <summary>Whether a licence is stored.</summary>
	public bool IsLicensed()
	{
		return !string.IsNullOrEmpty(key);
	}

	/// <summary>Whether the licence opens the goals and dreams module.</summary>
	public bool HasGoalModule()
	{
		return IsLicensed();
	}
}
