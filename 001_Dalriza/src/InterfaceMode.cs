using System.Windows.Forms;
using Dalriza.Record;

/// <summary>
/// Which parts of the program are in use: the planning windows (projects, tasks, schedule, time
/// charts), the follow-up windows (contacts, resources, files, task chooser, master outline), the
/// advanced windows (wish list, goals, metrics, life plan), and which kinds of records the windows
/// show.
/// </summary>
public class InterfaceMode
{
	private static InterfaceMode instance = new InterfaceMode();

	private bool planning = true;
	private bool followUp = true;
	private bool advanced = true;
	private bool quotesOnStartup;
	private bool showTasks = true;
	private bool showContacts = true;
	private bool showOtherRecords = true;

	public static InterfaceMode GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// The kinds of records the windows show, as the user set them.
	/// </summary>
	public static InterfaceMode GetUserSpecificDatabaseCriteria()
	{
		return instance;
	}

	/// <summary>
	/// Tells that a window of the advanced mode was asked for while the mode is off.
	/// </summary>
	public static void ShowNoAdvancedModeError()
	{
		MessageBox.Show("This window is available in the advanced mode only.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public bool ShowPreAffirmations()
	{
		return planning;
	}

	public bool ShowPostAffirmations()
	{
		return followUp;
	}

	public bool IsAdvancedMode()
	{
		return advanced;
	}

	public bool ShowQuotesOnStartup()
	{
		return quotesOnStartup;
	}

	public void SetModes(bool planning, bool followUp, bool advanced)
	{
		this.planning = planning;
		this.followUp = followUp;
		this.advanced = advanced;
	}

	public void SetShowQuotesOnStartup(bool value)
	{
		quotesOnStartup = value;
	}

	/// <summary>
	/// The mode, for the status bar.
	/// </summary>
	public string GetStatusText()
	{
		return advanced ? "Advanced mode" : "Standard mode";
	}

	/// <summary>
	/// The filter the windows apply to their records (null: none).
	/// </summary>
	public RecordSelectCriteria GetSelectCriteria()
	{
		return null;
	}

	public bool GetTask()
	{
		return showTasks;
	}

	public bool GetContact()
	{
		return showContacts;
	}

	public bool GetOtherRecords()
	{
		return showOtherRecords;
	}

	public void SetShownRecords(bool tasks, bool contacts, bool otherRecords)
	{
		showTasks = tasks;
		showContacts = contacts;
		showOtherRecords = otherRecords;
	}
}
