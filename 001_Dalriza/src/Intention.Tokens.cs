using System;
using System.Data;

// The token writer of the limiting belief record (AppearanceStyles.WriteRecordTokens calls it).
public partial class Intention
{
	/// <summary>Puts the value in place of the token in the record's text fields.</summary>
	public void SetToken(string token, string value)
	{
		if (String.IsNullOrEmpty(token))
			return;
		DataRow row = DataRow;
		if (row == null)
			return;
		foreach (DataColumn column in row.Table.Columns)
		{
			if (column.DataType != typeof(string) || column.ReadOnly)
				continue;
			string text = this[column.ColumnName] as string;
			if (text != null && text.IndexOf(token) >= 0)
				this[column.ColumnName] = text.Replace(token, value ?? String.Empty);
		}
	}
}
