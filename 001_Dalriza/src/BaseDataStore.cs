using System;
using System.Collections;
using System.IO;

/// <summary>
/// The data file side of the program's database: the file it is kept in, whether it holds changes
/// not yet saved, the recent files, and new, open, save, save as, auto-save and backup. The derived
/// DataSetBase supplies the data itself (its DataSet, schema from CreateTables).
/// </summary>
public abstract class BaseDataStore
{
	private string fileName;
	private ArrayList recentFiles = new ArrayList();
	private int maximumRecentFiles = 4;
	private System.Windows.Forms.Timer autoSaveTimer;
	private RecordStrategy strategy;

	/// <summary>
	/// Raised after New, Open and SaveAs have changed the file the data belongs to.
	/// </summary>
	public event EventHandler FileNameChanged;

	/// <summary>
	/// Raised after Save and SaveAs have written the data to its file.
	/// </summary>
	public event EventHandler Saved;

	#region Data hooks (DataSetBase)

	/// <summary>
	/// Builds an empty database, holding what every new data file holds.
	/// </summary>
	protected abstract void CreateNewData();

	/// <summary>
	/// Replaces the data with the contents of the file.
	/// </summary>
	protected abstract void ReadDataFile(string path);

	/// <summary>
	/// Writes the data to the file.
	/// </summary>
	protected abstract void WriteDataFile(string path);

	/// <summary>
	/// True while the data holds changes made after the last new, open or save.
	/// </summary>
	public abstract bool IsModified { get; }

	/// <summary>
	/// Marks the data as saved.
	/// </summary>
	protected abstract void MarkSaved();

	#endregion

	#region Record strategy

	public RecordStrategy Strategy
	{
		get { return this.strategy; }
	}

	protected void SetStrategy(RecordStrategy value)
	{
		this.strategy = value;
	}

	#endregion

	#region File commands

	/// <summary>
	/// The data file; null for data that was never saved.
	/// </summary>
	public string FileName
	{
		get { return this.fileName; }
	}

	/// <summary>
	/// File > New: new data that belongs to no file yet.
	/// </summary>
	public void New()
	{
		this.CreateNewData();
		this.MarkSaved();
		this.SetFileName(null);
	}

	/// <summary>
	/// File > Open (and a recent file): reads the file. If it cannot be read, the data is left as
	/// it was and the exception goes to the caller.
	/// </summary>
	public void Open(string path)
	{
		if (path == null || path.Length == 0)
		{
			throw new ArgumentException("A file name is required.", "path");
		}
		string fullPath = Path.GetFullPath(path);
		if (!File.Exists(fullPath))
		{
			this.recentFiles.Remove(fullPath);
			throw new FileNotFoundException("The data file does not exist.", fullPath);
		}
		this.ReadDataFile(fullPath);
		this.MarkSaved();
		this.AddRecentFile(fullPath);
		this.SetFileName(fullPath);
	}

	/// <summary>
	/// File > Save: writes the data to its file. Data that belongs to no file yet needs SaveAs.
	/// </summary>
	public void Save()
	{
		if (this.fileName == null)
		{
			throw new InvalidOperationException("The data has no file yet; use SaveAs.");
		}
		this.WriteFile(this.fileName);
		this.MarkSaved();
		this.RaiseSaved();
	}

	/// <summary>
	/// File > Save As: writes the data to the given file, which then is the data's file.
	/// </summary>
	public void SaveAs(string path)
	{
		if (path == null || path.Length == 0)
		{
			throw new ArgumentException("A file name is required.", "path");
		}
		string fullPath = Path.GetFullPath(path);
		this.WriteFile(fullPath);
		this.MarkSaved();
		this.AddRecentFile(fullPath);
		this.SetFileName(fullPath);
		this.RaiseSaved();
	}

	/// <summary>
	/// Writes to a temporary file beside the target first, so a failed write leaves the old file
	/// whole.
	/// </summary>
	private void WriteFile(string path)
	{
		string temporaryPath = path + ".tmp";
		this.WriteDataFile(temporaryPath);
		if (File.Exists(path))
		{
			File.Delete(path);
		}
		File.Move(temporaryPath, path);
	}

	private void SetFileName(string value)
	{
		this.fileName = value;
		if (this.FileNameChanged != null)
		{
			this.FileNameChanged(this, EventArgs.Empty);
		}
	}

	private void RaiseSaved()
	{
		if (this.Saved != null)
		{
			this.Saved(this, EventArgs.Empty);
		}
	}

	#endregion

	#region Recent files

	/// <summary>
	/// The files opened or saved last, the latest first.
	/// </summary>
	public string[] RecentFiles
	{
		get { return (string[]) this.recentFiles.ToArray(typeof(string)); }
	}

	/// <summary>
	/// Sets the recent file list, e.g. from the saved settings.
	/// </summary>
	public void SetRecentFiles(string[] files, int maximum)
	{
		this.maximumRecentFiles = Math.Max(0, maximum);
		this.recentFiles.Clear();
		if (files != null)
		{
			foreach (string file in files)
			{
				if (file != null && file.Length > 0 && !this.recentFiles.Contains(file) && this.recentFiles.Count < this.maximumRecentFiles)
				{
					this.recentFiles.Add(file);
				}
			}
		}
	}

	private void AddRecentFile(string path)
	{
		this.recentFiles.Remove(path);
		this.recentFiles.Insert(0, path);
		while (this.recentFiles.Count > this.maximumRecentFiles)
		{
			this.recentFiles.RemoveAt(this.recentFiles.Count - 1);
		}
	}

	#endregion

	#region Auto-save

	/// <summary>
	/// Saves every given number of minutes while the data has a file and unsaved changes; 0 or less
	/// turns auto-save off (the options' auto-save minutes).
	/// </summary>
	public void SetAutoSaveMinutes(int minutes)
	{
		if (this.autoSaveTimer != null)
		{
			this.autoSaveTimer.Stop();
			this.autoSaveTimer.Dispose();
			this.autoSaveTimer = null;
		}
		if (minutes > 0)
		{
			this.autoSaveTimer = new System.Windows.Forms.Timer();
			this.autoSaveTimer.Interval = minutes * 60000;
			this.autoSaveTimer.Tick += new EventHandler(this.OnAutoSaveTick);
			this.autoSaveTimer.Start();
		}
	}

	private void OnAutoSaveTick(object sender, EventArgs e)
	{
		this.AutoSave();
	}

	/// <summary>
	/// Saves when the data has a file and unsaved changes; returns whether it saved.
	/// </summary>
	public virtual bool AutoSave()
	{
		if (this.fileName == null || !this.IsModified)
		{
			return false;
		}
		this.Save();
		return true;
	}

	#endregion

	#region Backup

	/// <summary>
	/// Writes the data as a dated copy into the folder and keeps only the newest keepCount copies of
	/// this file there (0 or less keeps all). Returns the path of the copy.
	/// </summary>
	public string Backup(string folder, int keepCount)
	{
		if (folder == null || folder.Length == 0)
		{
			throw new ArgumentException("A backup folder is required.", "folder");
		}
		Directory.CreateDirectory(folder);
		string baseName = this.fileName != null ? Path.GetFileNameWithoutExtension(this.fileName) : "Backup";
		string extension = this.fileName != null ? Path.GetExtension(this.fileName) : ".xml";
		string backupPath = Path.Combine(folder, baseName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + extension);
		this.WriteDataFile(backupPath);

		if (keepCount > 0)
		{
			string[] backups = Directory.GetFiles(folder, baseName + " ????-??-?? ??-??-??" + extension);
			// The date in the name sorts oldest first.
			Array.Sort(backups);
			for (int i = 0; i < backups.Length - keepCount; i++)
			{
				File.Delete(backups[i]);
			}
		}
		return backupPath;
	}

	#endregion
}
