using System.Windows.Forms;

/// <summary>
/// The edition the program runs as, and the features it allows, as the stored licence
/// (LicenseInfo) grants them: a window holds a reference (Get) while it asks and lets it go
/// (ReleaseReference) when it is done.
/// </summary>
public sealed class EditionManager
{
	private static EditionManager current;
	private static int references;
	private static readonly EditionFeatures features = new EditionFeatures();

	private EditionManager()
	{
	}

	/// <summary>The edition manager; each call takes a reference that ReleaseReference gives back.</summary>
	public static EditionManager Get()
	{
		if (current == null)
			current = new EditionManager();
		references++;
		return current;
	}

	/// <summary>Gives back a reference taken by Get; the manager goes when none is left.</summary>
	public static void ReleaseReference()
	{
		if (references > 0)
			references--;
		if (references == 0)
			current = null;
	}

	/// <summary>Whether the program runs as the licensed (standard) edition.</summary>
	public bool IsStandardEdition()
	{
		return LicenseInfo.GetCurrent().IsLicensed();
	}

	/// <summary>Whether the edition holds the goal module, which the goal and metric forms need.</summary>
	public bool IsReady()
	{
		return Features.AllowsGoals();
	}

	/// <summary>The features the edition allows.</summary>
	public static EditionFeatures Features
	{
		get { return features; }
	}

	/// <summary>Tells the user that the edition does not hold the feature asked for.</summary>
	public static void ShowFeatureUnavailable()
	{
		MessageBox.Show("This feature is not available in your edition of the program.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	/// <summary>The features of the edition.</summary>
	public sealed class EditionFeatures
	{
		/// <summary>Whether goals and dreams may be made.</summary>
		public bool AllowsGoals()
		{
			return LicenseInfo.GetCurrent().HasGoalModule();
		}
	}
}
