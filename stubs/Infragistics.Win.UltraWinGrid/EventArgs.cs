// Stand-in for the event arguments and delegates of the grid library Infragistics.Win.UltraWinGrid (vendor library, not in the tree): only the members this tree calls.
using System;
using System.ComponentModel;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void RowEventHandler(object sender, RowEventArgs e);
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
	public delegate void BeforeRowFilterDropDownPopulateEventHandler(object sender, BeforeRowFilterDropDownPopulateEventArgs e);

	/// <summary>The layout being set up after the grid was bound.</summary>
	public class InitializeLayoutEventArgs : EventArgs
	{
		private readonly UltraGridLayout layout;
		public InitializeLayoutEventArgs(UltraGridLayout layout) { this.layout = layout; }
		public UltraGridLayout Layout { get { return layout; } }
	}

	/// <summary>A row being set up; ReInitialize is true when it was set up before.</summary>
	public class InitializeRowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;
		private readonly bool reInitialize;
		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { this.row = row; this.reInitialize = reInitialize; }
		public UltraGridRow Row { get { return row; } }
		public bool ReInitialize { get { return reInitialize; } }
	}

	public class CellEventArgs : EventArgs
	{
		private readonly UltraGridCell cell;
		public CellEventArgs(UltraGridCell cell) { this.cell = cell; }
		public UltraGridCell Cell { get { return cell; } }
	}

	public class CancelableCellEventArgs : CancelEventArgs
	{
		private readonly UltraGridCell cell;
		public CancelableCellEventArgs(UltraGridCell cell) { this.cell = cell; }
		public UltraGridCell Cell { get { return cell; } }
	}

	public class RowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;
		public RowEventArgs(UltraGridRow row) { this.row = row; }
		public UltraGridRow Row { get { return row; } }
	}

	public class CancelableRowEventArgs : CancelEventArgs
	{
		private readonly UltraGridRow row;
		public CancelableRowEventArgs(UltraGridRow row) { this.row = row; }
		public UltraGridRow Row { get { return row; } }
	}

	/// <summary>The selection changed; the type of the items now selected.</summary>
	public class AfterSelectChangeEventArgs : EventArgs
	{
		private readonly Type type;
		public AfterSelectChangeEventArgs(Type type) { this.type = type; }
		public Type Type { get { return type; } }
	}

	/// <summary>A row was tested against the column filters.</summary>
	public class FilterRowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;
		private readonly bool rowFilteredOut;
		public FilterRowEventArgs(UltraGridRow row, bool rowFilteredOut) { this.row = row; this.rowFilteredOut = rowFilteredOut; }
		public UltraGridRow Row { get { return row; } }
		public bool RowFilteredOut { get { return rowFilteredOut; } }
	}

	/// <summary>A column's filter drop-down is about to be filled; Handled keeps the grid from filling it.</summary>
	public class BeforeRowFilterDropDownPopulateEventArgs : EventArgs
	{
		private readonly UltraGridColumn column;
		private readonly ValueList valueList;
		public BeforeRowFilterDropDownPopulateEventArgs(UltraGridColumn column, ValueList valueList) { this.column = column; this.valueList = valueList; }
		public UltraGridColumn Column { get { return column; } }
		public ValueList ValueList { get { return valueList; } }
		public bool Handled { get; set; }
	}

	/// <summary>A column's filter drop-down is about to open.</summary>
	public class BeforeRowFilterDropDownEventArgs : CancelEventArgs
	{
		private readonly UltraGridColumn column;
		private readonly ValueList valueList;
		public BeforeRowFilterDropDownEventArgs(UltraGridColumn column, ValueList valueList) { this.column = column; this.valueList = valueList; }
		public UltraGridColumn Column { get { return column; } }
		public ValueList ValueList { get { return valueList; } }
	}

	/// <summary>A column's filter conditions changed.</summary>
	public class AfterRowFilterChangedEventArgs : EventArgs
	{
		private readonly UltraGridColumn column;
		public AfterRowFilterChangedEventArgs(UltraGridColumn column) { this.column = column; }
		public UltraGridColumn Column { get { return column; } }
	}

	/// <summary>A column was moved or sized.</summary>
	public class AfterColPosChangedEventArgs : EventArgs
	{
		private readonly PosChanged posChanged;
		public AfterColPosChangedEventArgs(PosChanged posChanged) { this.posChanged = posChanged; }
		public PosChanged PosChanged { get { return posChanged; } }
	}

	/// <summary>What went wrong with a data operation.</summary>
	public class DataErrorInfo
	{
		private readonly Exception exception;
		public DataErrorInfo(Exception exception) { this.exception = exception; }
		public Exception Exception { get { return exception; } }
	}

	/// <summary>An error the grid is about to report; Cancel keeps it from showing a message.</summary>
	public class ErrorEventArgs : CancelEventArgs
	{
		private readonly ErrorType errorType;
		private readonly DataErrorInfo dataErrorInfo;
		private readonly string errorText;
		public ErrorEventArgs(ErrorType errorType, DataErrorInfo dataErrorInfo, string errorText)
		{
			this.errorType = errorType;
			this.dataErrorInfo = dataErrorInfo;
			this.errorText = errorText;
		}
		public ErrorType ErrorType { get { return errorType; } }
		public DataErrorInfo DataErrorInfo { get { return dataErrorInfo; } }
		public string ErrorText { get { return errorText; } }
	}

	/// <summary>A value typed into a cell could not be stored; the handler decides what happens next.</summary>
	public class CellDataErrorEventArgs : EventArgs
	{
		private readonly bool forceExit;
		public CellDataErrorEventArgs(bool forceExit) { this.forceExit = forceExit; RaiseErrorEvent = true; StayInEditMode = true; }
		public bool ForceExit { get { return forceExit; } }
		public bool RaiseErrorEvent { get; set; }
		public bool RestoreOriginalValue { get; set; }
		public bool StayInEditMode { get; set; }
	}

	/// <summary>The grid is about to print; PrintLayout is the layout printed.</summary>
	public class CancelablePrintEventArgs : CancelEventArgs
	{
		private readonly UltraGridLayout printLayout;
		public CancelablePrintEventArgs(UltraGridLayout printLayout) { this.printLayout = printLayout; }
		public UltraGridLayout PrintLayout { get { return printLayout; } }
	}

	/// <summary>The grid is about to show a print preview.</summary>
	public class CancelablePrintPreviewEventArgs : CancelablePrintEventArgs
	{
		public CancelablePrintPreviewEventArgs(UltraGridLayout printLayout) : base(printLayout) { }
	}
}
