// Stand-in for the enumerations of the grid library Infragistics.Win.UltraWinGrid (vendor library, not in the tree): only the values this tree names.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Actions the grid performs on request (keyboard navigation and edit mode).</summary>
	public enum UltraGridAction
	{
		ActivateCell, EnterEditMode, EnterEditModeAndDropdown, ExitEditMode,
		FirstRowInBand, FirstRowFirstCell, FirstCellInGrid, LastCellInGrid, FirstCellInRow, LastCellInRow,
		NextCell, PrevCell, AboveCell, BelowCell, AboveRow, BelowRow
	}

	/// <summary>The grid's state, as flags.</summary>
	[Flags]
	public enum UltraGridState
	{
		Row = 1, Cell = 2, InEdit = 4, CellFirst = 8, CellLast = 16, RowFirst = 32, RowLast = 64
	}

	/// <summary>What Tab does in the grid.</summary>
	public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }

	/// <summary>How a condition compares a cell value with its operand.</summary>
	public enum FilterComparisionOperator
	{
		Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Match, StartsWith, DoesNotStartWith, Contains
	}

	/// <summary>How the conditions of a filter are combined.</summary>
	public enum FilterLogicalOperator { And, Or }

	/// <summary>The operator a new filter row condition uses.</summary>
	public enum FilterOperatorDefaultValue { Equals, Contains, StartsWith }

	/// <summary>How the bands are laid out.</summary>
	public enum ViewStyleBand { Vertical, Band, OutlookGroupBy }

	/// <summary>How a column's cells edit their values.</summary>
	public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownCalendar }

	/// <summary>How far the grid scrolls.</summary>
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

	/// <summary>How the grid lets the user filter.</summary>
	public enum FilterUIType { Default, HeaderIcons, FilterRow }

	/// <summary>What a click on a cell does.</summary>
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect }

	/// <summary>How items of a kind are selected.</summary>
	public enum SelectType { Default, None, Single, Extended, SingleAutoDrag }

	/// <summary>How column widths follow the grid width.</summary>
	public enum AutoFitStyle { None, ResizeAllColumns }

	/// <summary>How row heights are set.</summary>
	public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree }

	/// <summary>What an empty cell stores.</summary>
	public enum Nullable { Automatic, Null, Nothing, EmptyString }

	/// <summary>What happens to filtered-out rows.</summary>
	public enum RowFilterAction { HideFilteredOutRows, DisableFilteredOutRows, AppearancesOnly }

	/// <summary>Which rows a column filter applies to.</summary>
	public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }

	/// <summary>When scrolling updates the display.</summary>
	public enum ScrollStyle { Default, Deferred, Immediate }

	/// <summary>How a row is refreshed.</summary>
	public enum RefreshRow { RefreshDisplay, ReloadData, FireInitializeRow }

	/// <summary>What changed about a column's position.</summary>
	public enum PosChanged { Moved, Sized, Swapped }

	/// <summary>The kind of a grid error.</summary>
	public enum ErrorType { Generic, Data }
}
