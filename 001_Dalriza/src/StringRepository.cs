using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The list of statements the string list editor (StringListEditorForm) edits: move, delete, new,
/// open, save and save as, and whether it holds changes not yet saved.
/// </summary>
public interface IStringRepository : IEnumerable
{
	/// <summary>Adds a statement at the end of the list.</summary>
	void Add(string statement);
	/// <summary>Moves the statement at index one place up.</summary>
	void a(int index);
	/// <summary>Deletes the statement at index.</summary>
	void b(int index);
	/// <summary>Moves the statement at index one place down.</summary>
	void c(int index);
	/// <summary>Opens a statement file; null asks for it.</summary>
	void a(string path);
	/// <summary>Marks the list as holding changes not yet saved, or not.</summary>
	void a(bool modified);
	/// <summary>The file the statements are kept in.</summary>
	string d();
	/// <summary>
	/// Before leaving the list: with ask, asks whether to save changes not yet saved (Cancel stays);
	/// without, saves them. False when the user cancelled.
	/// </summary>
	bool ktw(bool ask);
	/// <summary>Save as: asks for a file and writes the statements there.</summary>
	void ktz();
	/// <summary>Starts an empty list that belongs to no file yet.</summary>
	void kub();
}

/// <summary>
/// Statements kept in a text file, one a line (blank lines are dropped).
/// </summary>
public class StatementListFile : IStringRepository
{
	private readonly List<string> items = new List<string>();
	private string path;
	private bool modified;

	public StatementListFile(string path)
	{
		this.path = path;
		if (path != null && File.Exists(path))
			Load(path);
	}

	public int Count
	{
		get { return items.Count; }
	}

	public string this[int index]
	{
		get { return items[index]; }
	}

	public bool IsModified
	{
		get { return modified; }
	}

	public void Add(string statement)
	{
		items.Add(statement);
		modified = true;
	}

	public IEnumerator GetEnumerator()
	{
		return items.GetEnumerator();
	}

	public void a(int index)
	{
		if (index > 0 && index < items.Count)
			Swap(index, index - 1);
	}

	public void b(int index)
	{
		if (index >= 0 && index < items.Count)
		{
			items.RemoveAt(index);
			modified = true;
		}
	}

	public void c(int index)
	{
		if (index >= 0 && index < items.Count - 1)
			Swap(index, index + 1);
	}

	public void a(string file)
	{
		if (file == null)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				file = dialog.FileName;
			}
		}
		Load(file);
		path = file;
	}

	public void a(bool modified)
	{
		this.modified = modified;
	}

	public string d()
	{
		return path;
	}

	public bool ktw(bool ask)
	{
		if (!modified)
			return true;
		if (ask)
		{
			DialogResult answer = MessageBox.Show("Save the changes to the list?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Cancel)
				return false;
			if (answer == DialogResult.No)
				return true;
		}
		if (path == null)
			ktz();
		else
			Save(path);
		return true;
	}

	public void ktz()
	{
		using (SaveFileDialog dialog = new SaveFileDialog())
		{
			dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			dialog.FileName = path;
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			path = dialog.FileName;
		}
		Save(path);
	}

	public void kub()
	{
		items.Clear();
		path = null;
		modified = false;
	}

	/// <summary>Writes the statements to the file, one a line.</summary>
	public void Save(string file)
	{
		File.WriteAllLines(file, items.ToArray());
		path = file;
		modified = false;
	}

	private void Load(string file)
	{
		items.Clear();
		foreach (string line in File.ReadAllLines(file))
		{
			if (line.Trim().Length > 0)
				items.Add(line);
		}
		modified = false;
	}

	private void Swap(int first, int second)
	{
		string item = items[first];
		items[first] = items[second];
		items[second] = item;
		modified = true;
	}
}
