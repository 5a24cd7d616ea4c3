using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// Keeps the settings between starts: the values of a settings store are written to a file, one a
/// line (key, kind of value, value), and read back from it at the next start.
/// </summary>
public class SettingsFile
{
	private readonly ViewContext.SettingsStore store;
	private readonly string path;

	private SettingsFile(ViewContext.SettingsStore store, string path)
	{
		this.store = store;
		this.path = path;
	}

	/// <summary>Reads the file into the store, then writes the store back whenever a setting changes.</summary>
	public static SettingsFile Attach(ViewContext.SettingsStore store, string path)
	{
		Load(store, path);
		SettingsFile file = new SettingsFile(store, path);
		store.Changed += new EventHandler(file.OnChanged);
		return file;
	}

	private void OnChanged(object sender, EventArgs e)
	{
		Save(store, path);
	}

	/// <summary>Writes every value of the store to the file.</summary>
	public static void Save(ViewContext.SettingsStore store, string path)
	{
		string folder = Path.GetDirectoryName(path);
		if (folder != null && folder.Length > 0)
			Directory.CreateDirectory(folder);
		StringBuilder text = new StringBuilder();
		foreach (string key in store.Keys)
		{
			object value = store.GetObject(key);
			if (value == null)
				continue;
			text.Append(Escape(key)).Append('\t').Append(KindOf(value)).Append('\t').Append(Escape(Format(value))).Append('\n');
		}
		File.WriteAllText(path, text.ToString(), Encoding.UTF8);
	}

	/// <summary>Reads the values of the file into the store (no file: nothing is read).</summary>
	public static void Load(ViewContext.SettingsStore store, string path)
	{
		if (!File.Exists(path))
			return;
		foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
		{
			string[] parts = line.Split('\t');
			if (parts.Length != 3)
				continue;
			store.SetValue(Unescape(parts[0]), Parse(parts[1], Unescape(parts[2])), false);
		}
	}

	private static string KindOf(object value)
	{
		if (value is bool) return "bool";
		if (value is int) return "int";
		if (value is DateTime) return "date";
		if (value is double) return "double";
		return "string";
	}

	private static string Format(object value)
	{
		if (value is DateTime)
			return ((DateTime) value).ToString("o", CultureInfo.InvariantCulture);
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	private static object Parse(string kind, string text)
	{
		switch (kind)
		{
			case "bool": return bool.Parse(text);
			case "int": return int.Parse(text, CultureInfo.InvariantCulture);
			case "date": return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			case "double": return double.Parse(text, CultureInfo.InvariantCulture);
			default: return text;
		}
	}

	private static string Escape(string text)
	{
		return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
	}

	private static string Unescape(string text)
	{
		StringBuilder result = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '\\' && i + 1 < text.Length)
			{
				char next = text[++i];
				result.Append(next == 't' ? '\t' : next == 'n' ? '\n' : next == 'r' ? '\r' : next);
			}
			else
				result.Append(c);
		}
		return result.ToString();
	}
}
