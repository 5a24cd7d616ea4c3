/*
 * Command identifiers grouped by menu, stored as long because every value is above the int range.
 * Each group starts at 0x0100000000, which is 4294967296, plus a multiple of 10000. Members
 * without an initializer count up by one from the member before them. For example, FileOpen is
 * 4294967297 and EditRedo is 4294977297. No group has more than 30 members, so the groups never
 * overlap. Declaration order is not numeric order: ToolsOptions adds 90000, while
 * ReportViewerFileSave, declared after it, adds 70000.
 */
namespace Dalriza.Common
{
	/// <summary>Standard commands.</summary>
	public enum StandardCommands : long
	{
		//--------------------------------------------------------------------
		// File Menu
		FileNew = (long)0x0100000000,
		FileOpen,
		FileClose,
		FileSave,
		FileSaveAs,
		FilePageSetup,
		FilePrintPreview,
		FilePrint,
		FileExit,

		//--------------------------------------------------------------------
		// Edit Menu
		EditUndo = (long) 4294977296,
		EditRedo,
		EditCut,
		EditCopy,
		EditPaste,
		EditClear,
		EditDelete,
		EditFindInItem,
		EditFindNext,
		EditFillDown,
		EditSelectAll,

		//--------------------------------------------------------------------
		// View Menu
		ViewNavigateBackward = (long)4294987296,
		ViewNavigateForward,

		//--------------------------------------------------------------------
		// Format Menu
		FormatFont = (long)4294997296,
		FormatParagraph,
		FormatBold,
		FormatUnderline,
		FormatItalic,
		FormatStrikethrough,
		FormatAlignLeft,
		FormatAlignCenter,
		FormatAlignRight,
		FormatAlignFull,
		FormatBullets,
		FormatNumbering,
		FormatColorSelector,
		FormatIncreaseIndent,
		FormatBulletsAndNumbering,
		FormatFontSelector,
		FormatFontSizeEditor,
		/// <summary>
		/// Set explicitly to base plus 30, leaving 17 to 29 unused after FormatFontSizeEditor at
		/// base plus 16.
		/// </summary>
		FormatDecreaseIndent = (long) 4294997326,

		//--------------------------------------------------------------------
		// Information Form
		IFCommit = (long)4295007296,
		IFCommitAndClose,
		IFClose,
		IFRecordInsertRow,
		IFOpenSelectedItems,

		//--------------------------------------------------------------------
		// Help Menu
		HelpHelp = (long)4295017296,
		HelpContents,
		HelpIndex,
		HelpSearch,
		HelpAbout,
		HelpGomo,

		//--------------------------------------------------------------------
		// Window Menu
		WindowNewApplicationWindow = (long) 4295027296,
		WindowNewWindow,
		WindowMDIWindowList,

		//--------------------------------------------------------------------
		// Tools Menu
		ToolsOptions = (long) 4295057296,
		ToolsCustomize,
		ToolsCustomizeKeyboard,

		//--------------------------------------------------------------------
		// ReportViewer Menu
		ReportViewerFileSave = (long) 4295037296,
		ReportViewerFilePrint,
		ReportViewerFileClose,

		//--------------------------------------------------------------------
		// Actions Menu
		ActionsOutdent = (long) 4295047297,
		ActionsInsertBefore,
		ActionsInsertAsChild,
		ActionsInsertTopLevel,
		ActionsExpandAllGroups,
		ActionsCollapseAllGroups,
		ActionsExpandAllChildren,
		ActionsCollapse,
		ActionsRemovePriorityGaps,
		ActionsExpandAll,
		ActionsExpandToLevel1,
		ActionsExpandToLevel2,
		ActionsExpandToLevel3,
		ActionsExpandToLevel4,
		ActionsExpandToLevel5,
		ActionsExpandToLevel6,
		ActionsExpandToLevel7,
		ActionsExpandToLevel8,
		ActionsExpandToLevel9,
		ActionsInsertAfter,
		ActionsReprioritizeUnique,
		ActionsRecordPickup,
		ActionsRecordDropAsChild,
		ActionsRecordDropAtSameLevel,
		ActionsRecordDropCopyAsChild,
		ActionsRecordDropCopyAtSameLevel,
		ActionsIndent,
		ActionsMoveUp,
		ActionsMoveDown,
		ActionsExpand,
	}
}
