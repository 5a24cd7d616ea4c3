using System.Collections;

// The command/shortcut provider AppointmentForm2.InitializeSession sets up: one shared
// instance; commands are added to the context last begun.
public class AddressBase
{
	private static AddressBase instance;

	private long context;
	private readonly Hashtable commands = new Hashtable();

	public static AddressBase GetInstance()
	{
		if (instance == null)
		{
			instance = new AddressBase();
		}
		return instance;
	}

	public void BeginContext(long contextId)
	{
		context = contextId;
	}

	public void AddCommand(string name, long commandId, string text)
	{
		ArrayList list = (ArrayList)commands[context];
		if (list == null)
		{
			list = new ArrayList();
			commands[context] = list;
		}
		list.Add(new object[] { name, commandId, text });
	}

	/// <summary>Whether the context last begun has commands.</summary>
	public bool IsDetailsEnabled()
	{
		ArrayList list = (ArrayList)commands[context];
		return list != null && list.Count > 0;
	}
}
