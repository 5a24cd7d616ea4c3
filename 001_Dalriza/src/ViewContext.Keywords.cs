using System;
using System.Data;
using System.Text;

/// <summary>The keywords of the records as the model writes them.</summary>
public partial class ViewContext
{
	/// <summary>
	/// The keywords of the text (one a line) cleaned up as KeywordFilter.Normalize does, each in
	/// the spelling of the master keyword it matches (letter case ignored) where there is one.
	/// </summary>
	public string FormatKeywordText(string text)
	{
		string normalized = KeywordFilter.Normalize(text);
		PlannerDatabase database = GetDatabase();
		if (database == null || normalized.Length == 0)
			return normalized;
		DataTable masterKeywords = database.MasterKeywords.DataTable;
		DataColumn name = masterKeywords != null ? masterKeywords.Columns[StringDecoder.DecodeString("\u0014;7?")] : null;
		StringBuilder result = new StringBuilder();
		foreach (string keyword in normalized.Split(new string[] { "\r\n" }, StringSplitOptions.None))
		{
			string spelled = keyword;
			if (name != null)
			{
				foreach (DataRow row in masterKeywords.Rows)
				{
					string master = row.RowState != DataRowState.Deleted ? row[name] as string : null;
					if (master != null && string.Equals(master, keyword, StringComparison.CurrentCultureIgnoreCase))
					{
						spelled = master;
						break;
					}
				}
			}
			if (result.Length > 0)
				result.Append("\r\n");
			result.Append(spelled);
		}
		return result.ToString();
	}
}
