using System.Data;

/// <summary>
/// The data file of the database is the DataSet's own XML, with the schema CreateTables built
/// written inline: it keeps the versions (DataSet extended properties) that LoadDataSet compares, so
/// a file of an older version is upgraded when it is opened. Files holding only the data (as
/// SetName writes them) are read into the current schema.
/// </summary>
public abstract partial class DataSetBase
{
	protected override void CreateNewData()
	{
		this.CreateDatabase();
		this.InitializeVersion();
		this.OnNewData();
		this.AcceptAllChanges();
	}

	/// <summary>
	/// Adds what every new data file holds besides its empty tables.
	/// </summary>
	protected virtual void OnNewData()
	{
	}

	protected override void ReadDataFile(string path)
	{
		DataSet dataSet = new DataSet();
		dataSet.ReadXml(path, XmlReadMode.ReadSchema);
		DataSet oldDataSet = this.MainDataSet;
		TableCollection oldHandlerSet = this.HandlerSet;
		RecordStrategy oldStrategy = this.Strategy;
		this.CreateDatabase();
		this.InitializeVersion();
		try
		{
			if (this.GetCurrentVersion(dataSet) < 0)
			{
				// A file written without its schema (SetName) carries no version: its data is read
				// into the tables CreateTables built.
				dataSet = this.DataSet.Clone();
				dataSet.ReadXml(path, XmlReadMode.IgnoreSchema);
			}
			this.LoadDataSet(dataSet);
		}
		catch
		{
			// A file that cannot be read leaves the data as it was (BaseDataStore.Open).
			this.SetStrategy(oldStrategy);
			this.MainDataSet = oldDataSet;
			this.HandlerSet = oldHandlerSet;
			throw;
		}
	}

	protected override void WriteDataFile(string path)
	{
		this.DataSet.WriteXml(path, XmlWriteMode.WriteSchema);
	}

	public override bool IsModified
	{
		get { return this.IsActive || this.DataSet.HasChanges(); }
	}

	protected override void MarkSaved()
	{
		this.AcceptAllChanges();
		this.ClearDirty();
	}
}
