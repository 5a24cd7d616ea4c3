/// <summary>
/// The name the information forms show for the model's data file.
/// </summary>
public partial class ViewContext
{
	/// <summary>The data file's name without folder and extension (empty for a new, unsaved file).</summary>
	public string DocumentName
	{
		get
		{
			string fileName = Database != null ? ((BaseDataStore)Database).FileName : null;
			return string.IsNullOrEmpty(fileName) ? string.Empty : System.IO.Path.GetFileNameWithoutExtension(fileName);
		}
	}
}
