// Stand-in for Infragistics.Win.UltraWinGrid.UltraDropDown (vendor grid library, not in the tree): only the members this tree calls.
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A grid used as a column's value list: its rows are the choices, the value member column
	/// holds the data values and the display member column the texts shown for them.
	/// </summary>
	public class UltraDropDown : UltraGridBase, IValueList
	{
		public UltraDropDown()
		{
			ReadOnly = true;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MaxDropDownItems = 8;
		}

		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public int MaxDropDownItems { get; set; }

		/// <summary>The display member text of the row whose value member holds the value (null when none does).</summary>
		public string GetText(object dataValue)
		{
			UltraGridBand band = DisplayLayout.Bands[0];
			if (band.Columns.Count == 0)
				return null;
			UltraGridColumn valueColumn = !string.IsNullOrEmpty(ValueMember) && band.Columns.Exists(ValueMember) ? band.Columns[ValueMember] : band.Columns[0];
			UltraGridColumn displayColumn = !string.IsNullOrEmpty(DisplayMember) && band.Columns.Exists(DisplayMember) ? band.Columns[DisplayMember] : valueColumn;
			foreach (UltraGridRow row in Rows)
			{
				object value = row.Cells[valueColumn].Value;
				if (Equals(value, dataValue) || value != null && dataValue != null && value.ToString() == dataValue.ToString())
				{
					object text = row.Cells[displayColumn].Value;
					return text == null || text is DBNull ? string.Empty : text.ToString();
				}
			}
			return null;
		}
	}
}
