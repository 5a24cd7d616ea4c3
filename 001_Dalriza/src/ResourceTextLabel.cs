using System.IO;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// A label of the getting started pages whose text is a text resource of an assembly: the resource
/// named by SategyName, read when the page hands the label its assembly.
/// </summary>
public class ResourceTextLabel : Label
{
	private string resourceName = string.Empty;

	/// <summary>The name of the text resource shown (empty: none).</summary>
	public string SategyName
	{
		get { return resourceName; }
		set { resourceName = value ?? string.Empty; }
	}

	/// <summary>Shows the named text resource of the assembly (no such resource: the text stays).</summary>
	public void Assign(Assembly assembly)
	{
		if (assembly == null || resourceName.Length == 0)
			return;
		using (Stream stream = assembly.GetManifestResourceStream(resourceName))
		{
			if (stream == null)
				return;
			using (StreamReader reader = new StreamReader(stream))
				Text = reader.ReadToEnd();
		}
	}
}
