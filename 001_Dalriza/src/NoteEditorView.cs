/*
 * Shows a grid of note records beside a rich-text editor for the active note, with a header
 * holding a filter and a panel of options that can be hidden. Activating a row runs
 * RefreshEditorState, which loads that note's text into the editor and remembers the note in
 * lastDocumentUpdated. SaveNoteText writes the editor back to that same note when the editor loses
 * focus, the model changes, view data is saved or a search moves to another row. The filter in
 * currentFilter becomes select criteria on the note collection and is kept in the view settings.
 * The split between grid and editor is kept as a fraction of the view's size for each orientation:
 * it is read when the splitter moves and applied again on resize, on load and on a change of
 * orientation.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalriza.Achieve.Model;
using Dalriza.Achieve.EFL;
using Dalriza.Command;
using TXTextControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

public partial class NoteEditorView : ChildView
{	
	#region Construction
	/// <summary>
	/// Built once for the type in the static constructor and shared by every instance; RouteCommand
	/// hands each command to it together with the view that received it.
	/// </summary>
	private static AttributeCommandHandler commandRouter;

	private Panel filterPanel;
	private Panel filterControlPanel;
	private UltraCheckEditor filterCheck;
	private UltraButton filterClearButton;
	private TextBox filterTextBox;
	private Panel headerPanel;
	private UltraCheckEditor horizontalCheck;
	private UltraButton cmdChange;
	private Label nlabel;
	private ChartSelectorCombo notePosition;
	private Label npolabel;
	private UltraButton cmdClear;
	private NoteItemView grid;
	private Panel gridPanel;
	private Panel notePanel;
	private AutoLinkTextControl noteText;
	private Splitter splitter;
	private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
	private Infragistics.Win.UltraWinGrid.UltraDropDown noteTypeDropDown;

	/// <summary>
	/// Changed in place by the filter dialog and by the clear and keyword buttons; replaced only
	/// when LoadLayoutData finds a stored filter.
	/// </summary>
	private NoteFilter currentFilter = new NoteFilter();
	/// <summary>
	/// The note whose text the editor holds, or null when none is loaded. SaveNoteText writes to
	/// this note, not to the grid's active row, so text must be saved before this changes.
	/// RefreshEditorState reloads the editor only when the active row differs from it, so setting
	/// it to null forces a reload.
	/// </summary>
	private NoteItem lastDocumentUpdated;
	/// <summary>
	/// Fraction of Height given to the grid when the grid sits above the editor; ApplySplitSize
	/// keeps it within 0.1 to 0.9.
	/// </summary>
	private double horizontalSplitterPosition;
	/// <summary>
	/// Fraction of Width given to the grid when the grid sits left of the editor; also kept within
	/// 0.1 to 0.9.
	/// </summary>
	private double verticalSplitterPosition;
	/// <summary>
	/// True when the grid is docked left and the editor fills the right; changed only by
	/// SetSplitOrientation.
	/// </summary>
	private bool verticalDetails;
	/// <summary>
	/// Editor position where the next Find starts; -1 means from the start, and it is reset
	/// whenever another note is loaded.
	/// </summary>
	private int findSearchIndex;

	static NoteEditorView()
	{
		commandRouter = new AttributeCommandHandler(typeof(NoteEditorView), null, ChildView.BaseRegistration);
	}

	public NoteEditorView()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();
	}

	public NoteEditorView(ViewContext context) : base(context)
	{
		InitializeComponent();
	}
	
	#endregion
	#region Methods

	public override bool RouteCommand(CommandArgs cmd, CommandHandleCode mode, object param)
	{
		return commandRouter.Handle(this, cmd, mode, param);
	}
	
	public override long GetCommandContextId()
	{
		return 10;
	}

	public override void OnViewContainerDataLoaded(bool backgroundOperation)
	{
		base.OnViewContainerDataLoaded(backgroundOperation);
		
		// A background load drops the loaded note so the active row's text is read again; no
		// SaveNoteText call is made on this path.
		if (backgroundOperation)
		{
			lastDocumentUpdated = null;
			RefreshEditorState();
			grid.Focus();
		}
		else
		{
			// A foreground load restores the stored split fractions where present (missing keys
			// keep the current values), then moves the splitter to match.
			DirtyTracker document = GetViewSettings();
			if (document != null)
			{
				if (document.HasProperty(StringDecoder.DecodeString("\u00145.?\u001F>3.5(\u0012?3=2.\n?(9?4.;=?")))
				{
					horizontalSplitterPosition = (double)document.GetProperty(
						StringDecoder.DecodeString("\u00145.?\u001F>3.5(\u0012?3=2.\n?(9?4.;=?"));
				}
				
				if (document.HasProperty(StringDecoder.DecodeString("\u00145.?\u001F>3.5(\r3>.2\n?(9?4.;=?")))
				{
					verticalSplitterPosition = (double)document.GetProperty(
						StringDecoder.DecodeString("\u00145.?\u001F>3.5(\r3>.2\n?(9?4.;=?"));
				}
			}
		
			ApplySplitSize(false);
		}
	}
	
	public void SetOptionsPanelVisible(bool visible)
	{
		// With the designer sizes the filter panel is 28 + 28 = 56 pixels tall with options shown,
		// 28 without.
		if (visible)
		{
			filterControlPanel.Visible = true;
			filterPanel.Height = headerPanel.Height + filterControlPanel.Height;
		}
		else
		{
			filterControlPanel.Visible = false;
			filterPanel.Height = headerPanel.Height;
		}
		
		// Setting Checked can raise horizontalCheck's CheckedChanged, which calls back here with
		// the same value and sets the same heights.
		horizontalCheck.Checked = visible;
	}
	
	public void SetSplitOrientation(bool horizontal)
	{
		// Acts only on a real change, so the call ChangeGridView makes on every view change does
		// not re-dock the panels.
		if (verticalDetails != horizontal)
		{
			verticalDetails = horizontal;
			
			// Layout is suspended so the three docks take effect together; the order in which the
			// view added its controls keeps the splitter between the grid and the editor.
			SuspendLayout();
			if (horizontal)
			{
				gridPanel.Dock = DockStyle.Left;
				splitter.Dock = DockStyle.Left;
				notePanel.Dock = DockStyle.Fill;
			}
			else
			{
				gridPanel.Dock = DockStyle.Top;
				splitter.Dock = DockStyle.Top;
				notePanel.Dock = DockStyle.Fill;
			}
			ResumeLayout();
			
			// After re-docking, the stored fraction for the new orientation is applied by moving
			// the splitter.
			ApplySplitSize(false);
		}
	}
	
	protected override void OnResize(EventArgs e)
	{
		base.OnResize(e);
		
		// On resize the grid panel itself is sized, keeping its fraction of the new size: Height
		// 400 at 0.68 gives a 272-pixel grid.
		ApplySplitSize(true);
	}
	
	protected override void ModelUpdated(DocumentChangeLevel level)
	{
		base.ModelUpdated(level);
		// Pending edits go to the loaded note first, since the reload that follows replaces the
		// editor's contents.
		if (noteText.Modified)
			SaveNoteText();
		lastDocumentUpdated = null;
		RefreshEditorState();
	}
	
	protected override void ChangeGridView()
	{
		base.ChangeGridView();

		// The named criteria are removed before the new ones are added, so the collection carries
		// a single filter.
		if (currentFilter.IsActive)
		{
			noteCollection.BaseSelectCriteria.SelectCriteriaRemove(StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?(\t?6?9.\u0019(3.?(3;"));
			noteCollection.BaseSelectCriteria.AddCriteria(currentFilter.CreateSelectCriteria());
			noteCollection.Refresh();
			filterCheck.Checked = currentFilter.IncludeNoteText;
		}
		
		RefreshEditorState();
		
		// Only record view 1080 puts the grid left of the editor; every other view stacks them.
		if (GetCurrentRecordViewId() == 1080)
		{
			SetSplitOrientation(true);
		}
		else
		{
			SetSplitOrientation(false);
		}
	}

	/// <summary>
	/// Applies currentFilter to the note collection, the header label, the read-only text box and
	/// the view settings: an active filter replaces the criteria and is stored, an inactive one
	/// removes both criteria and stored filter. The editor is refreshed last, as the refresh can
	/// change the active row.
	/// </summary>
	protected virtual void UpdateNoteItemFilter()
	{
		DirtyTracker document = GetViewSettings();
		if (currentFilter.IsActive)
		{
			noteCollection.BaseSelectCriteria.SelectCriteriaRemove(StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?(\t?6?9.\u0019(3.?(3;"));
			noteCollection.BaseSelectCriteria.AddCriteria(currentFilter.CreateSelectCriteria());
			noteCollection.Refresh();
		
			nlabel.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001C36?\u0015(=;43 ?(\u000C3?-\u0005\u001C36.?("), StringDecoder.DecodeString("r\u001C36.?(?>s"));
			filterTextBox.Text = currentFilter.Text;
			
			if (document != null)
			{
				document.SetProperty(StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?("), currentFilter, false);
			}
		}
		else
		{
			noteCollection.BaseSelectCriteria.SelectCriteriaRemove(StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?(\t?6?9.\u0019(3.?(3;"));
			nlabel.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001C36?\u0015(=;43 ?(\u000C3?-\u0005\u00145\u001C36.?("), StringDecoder.DecodeString("\u00145z\u001C36.?("));
			
			noteCollection.Refresh();
			filterTextBox.Text = String.Empty;
			
			if (document != null)
			{
				document.RemoveProperty(StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?("), true);
			}
		}
		
		RefreshEditorState();
	}

	/// <summary>
	/// A stored filter replaces currentFilter and is applied at once; without one the current
	/// filter stays as it is and is not reapplied.
	/// </summary>
	protected override void LoadLayoutData(DirtyTracker document)
	{
		base.LoadLayoutData(document);
		
		if (document.HasProperty(StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?(")))
		{
			currentFilter = (NoteFilter)document.GetProperty(StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?("));
			UpdateNoteItemFilter();
		}
	}
	#endregion

	#region Print

	protected override void GetPrintPageHeader(StringBuilder pageHeader)
	{
		base.GetPrintPageHeader(pageHeader);
		
		if (currentFilter.IsActive)
		{
			pageHeader.Append("<FilteredPrintHeader>");
		}
		else
		{
			pageHeader.Append("<UnfilteredPrintHeader>");
		}
	}
	
	#endregion

	#region Helper methods
	protected void RefreshEditorState()
	{
		NoteItem note = (NoteItem)grid.GetActiveRecord();
		
		// Whether the editor is enabled follows the active row on every call, even when no reload
		// is needed.
		if (note != null)
		{
			noteText.Enabled = true;
			noteText.BackColor = System.Drawing.SystemColors.Window;
		}
		else
		{
			noteText.Enabled = false;
			noteText.BackColor = System.Drawing.SystemColors.Control;
		}
		
		// Reloads only when the active note differs from the loaded one, so refocusing the same
		// row keeps its edits and undo history. A reload starts searches over, empties the editor
		// with a default font and clears undo so the previous note's text can't be brought back.
		if (note != lastDocumentUpdated)
		{
			findSearchIndex = -1;
			noteText.SelectAll();
			if (noteText.Selection != null)
			{
				noteText.ResetContents();
				noteText.Selection.Text  = String.Empty;
				noteText.Selection.FontName  = StringDecoder.DecodeString("\u001B(3;6");
				noteText.Selection.FontSize = DialogService.ColorLookup.ConvertFrom(9.0f);
			}
			noteText.ClearUndo();
			
			if (note != null)
			{
				noteText.Enabled = true;
				// A note whose Notes ResourceAssociation.IsNull reports as empty leaves the editor
				// blank but enabled, and still becomes lastDocumentUpdated, so what is typed is
				// saved to it.
				if (!ResourceAssociation.IsNull(note.Notes))
				{
					try
					{
						noteText.SetNotes(note.Notes);
					}
					catch
					{
						// A note whose text cannot be loaded is shown as none: the empty pane is not typed in
						// and not saved over the note's text.
						noteText.Enabled = false;
						noteText.BackColor = System.Drawing.SystemColors.Control;
						note = null;
					}
				}
			}
			
			// Cleared after loading so the load itself is not taken as an edit by SaveNoteText.
			noteText.Modified = false;
			lastDocumentUpdated = note;
		}
	}
	
	protected void SaveNoteText()
	{
		try
		{
			// Text not typed in is left as the note holds it: its rich text saved again differs.
			if (lastDocumentUpdated != null && lastDocumentUpdated.IsValid && noteText.Modified)
			{
				
				string notes;
				noteText.Save(out notes, TXTextControl.StringStreamType.InternalUnicodeFormat);
				noteText.Modified = false;
			
				// Modified is already cleared, so unchanged text is neither written to the note
				// nor saved again on the next leave or update.
				if (!lastDocumentUpdated.Notes.Equals(notes))
				{
					lastDocumentUpdated.Notes = notes;
					UpdateDocumentViews(this, DocumentChangeLevel.Content);
				}
			}
		}
		catch (Exception)
		{
			
		}
	}

	/// <summary>
	/// The editor's text is written to the note before the settings are saved; the fractions for
	/// both orientations are stored, not only the one shown.
	/// </summary>
	protected override void SaveViewDataToDocument()
	{
		base.SaveViewDataToDocument();
		
		SaveNoteText();
		
		DirtyTracker document = GetViewSettings();
		if (document != null)
		{	
			document.SetProperty(StringDecoder.DecodeString("\u00145.?\u001F>3.5(\u0012?3=2.\n?(9?4.;=?"),
				horizontalSplitterPosition, true);

			document.SetProperty(StringDecoder.DecodeString("\u00145.?\u001F>3.5(\r3>.2\n?(9?4.;=?"),
				verticalSplitterPosition, true);
		}
	}
	
	protected void SaveSplitRatio()
	{
		// Mono's splitter also reports a move while its parent lays out, before it has found the
		// panel it sizes (position -1): that is no ratio.
		if (splitter.SplitPosition < 0)
			return;
		// The fraction is taken along the axis the splitter moves: a split at 272 in a Height of
		// 400 stores 0.68. It is not clamped here; ApplySplitSize does that.
		if (verticalDetails)
		{
			verticalSplitterPosition = (((double)splitter.SplitPosition) / (((double)Width) * 1.0));
		}
		else
		{
			horizontalSplitterPosition = (((double)splitter.SplitPosition) / (((double)Height) * 1.0));
		}
	}
	
	protected void ApplySplitSize(bool resizeControl)
	{
		// The clamp keeps either pane from collapsing and turns an unset 0 into 0.1: 0.95 becomes
		// 0.9 and 0 becomes 0.1.
		verticalSplitterPosition = Math.Max(0.1, Math.Min(0.9, verticalSplitterPosition));
		horizontalSplitterPosition = Math.Max(0.1, Math.Min(0.9, horizontalSplitterPosition));
		
		if (verticalDetails)
		{
			int pixels = (int)(((double)Width) * verticalSplitterPosition);
			// True sizes the grid panel directly (the resize path); false moves the splitter.
			// Width 688 at 0.5 gives 344 pixels.
			if (resizeControl)
			{
				gridPanel.Width = pixels;
			}
			else
			{
				splitter.SplitPosition = pixels;
			}
		}
		else
		{
			int pixels = (int)(((double)Height) * horizontalSplitterPosition);
			if (resizeControl)
			{
				gridPanel.Height = pixels;
			}
			else
			{
				splitter.SplitPosition = pixels;
			}
		}
	}
	
	protected override void RowCellAppearanceHandler(object sender, NoteItemView.GridRowArgs e)
	{
		base.RowCellAppearanceHandler (sender, e);

		NoteItem row = e.GetRecord() as NoteItem;
		
		// The flag colour is applied only when AllowColorInRowCellAppearance allows it; other rows
		// keep the base appearance.
		if (row != null && AllowColorInRowCellAppearance)
		{
			e.GetCell().Appearance.ForeColor = NoteItem.FlagToString(row.Flag);
		}
	}
	
	protected override void NextPane()
	{
		if (grid.ContainsFocus)
		{
			noteText.Focus();
		}
		else
		{
			grid.Focus();
		}
	}
	
	/// <summary>
	/// Searches the loaded note's editor from findSearchIndex. On a miss it walks the following
	/// rows, comparing each note's plain NoteText (both sides lower-cased unless MatchCase). It
	/// activates and loads the first row that matches, then searches its editor again; at the last
	/// row it offers to wrap to the first.
	/// </summary>
	protected override void FindNextTextMatch(string Text, bool MatchCase, bool NextMatch)
	{
		bool doSearch = !ResourceAssociation.IsNull(Text);
		String findString = null;
		
		if (MatchCase)
		{
			findString = Text;
		}
		else
		{
			findString = Text.ToLower();
		}
		
		// A new search, as opposed to "find next", starts at the beginning of the note.
		if (!NextMatch)
		{
			findSearchIndex = -1;
		}
		
		// The outer loop repeats only after a row match has loaded another note, so the editor
		// search runs again on that note.
		while (doSearch)
		{
			doSearch = false;
			if (lastDocumentUpdated != null)
			{
				TXTextControl.FindOptions flags = TXTextControl.FindOptions.NoMessageBox;
				
				if (MatchCase)
				{
					flags |= TXTextControl.FindOptions.MatchCase;
				}
		
				int lastIndex = findSearchIndex;
				if (!noteText.ContainsFocus)
				{
					noteText.Focus();
				}
				
				findSearchIndex = noteText.Find(Text, findSearchIndex, flags);
				if (findSearchIndex < 0)
				{
					UltraGridRow row = grid.ActiveRow;
					UltraGridRow nextRow = grid.e(row);
					bool scanRows = true;
					DialogResult result = DialogResult.Yes;
					
					// The question is asked only when this note already had a match; a first miss
					// goes straight to the other rows.
					if (lastIndex >= 0)
					{
						result = SyncItemRecord.ShowMessageBox(	TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u00145.?\u000C3?-\u001F4>\u0015<\u00145.?\u0008?;92?>\u0019;*.354"), "<DoneNextSameMessage>"),
												TextFormatter.Format("NextSameTitle", "<NextSameTitle>"),
												MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					}
					
					if (result == DialogResult.Yes)
					{
						// The next note's search starts at its beginning, and edits are saved
						// before another row is activated.
						findSearchIndex = -1;
						SaveNoteText();
					}
					else
					{
						scanRows = false;
					}
					
					while (scanRows)
					{
						scanRows = false;
						while (nextRow != null)
						{
							NoteItem note = (NoteItem)grid.GetRecordFromRow(nextRow);
							String match = note.NoteText;
							if (!MatchCase)
							{
								match = match.ToLower();
							}
							
							if (match.IndexOf(findString) >= 0)
							{
								grid.ActivateRow(nextRow);
								RefreshEditorState();
								doSearch = true;
								break;
							}
							
							nextRow = grid.e(nextRow);
							scanRows = true;
						}
						
						// No later row matched: a Yes restarts the scan from grid.ActiveRow after
						// ScrollToFirstRow, stepping past it when that row is hidden; a No ends
						// the search.
						if (nextRow == null)
						{
							scanRows = false;
							result = SyncItemRecord.ShowMessageBox(	TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u00145.?\u000C3?-\u001F4>\u0015<\u00163).\u0008?;92?>\u0019;*.354"), "<LoopNextSameMessage>"),
													TextFormatter.Format("NextSameTitle", "<NextSameTitle>"),
													MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
							if (result == DialogResult.Yes)
							{
								grid.ScrollToFirstRow();
								nextRow = grid.ActiveRow;
								if (nextRow != null && nextRow.Hidden)
								{
									nextRow = grid.e(nextRow);
								}
								scanRows = true;
							}
						}
					}
				}
				else
				{
					// The next search starts after the match: a match at 10 of length 4 continues
					// from 14.
					findSearchIndex = findSearchIndex + noteText.Selection.Length;
				}
			}
		}
	}

	/// <summary>
	/// Runs a formatting command from this range on the editor, only while a note is loaded.
	/// </summary>
	[CommandRange(4294997296L, 4294997326L)]
	protected void ApplyNoteStyle(CommandArgs cmd)
	{
		if (lastDocumentUpdated != null)
		{
			NoteTextFormatter.Execute(cmd.Id, this.noteText);
		}
	}

	/// <summary>
	/// Updates a tool for the same range from the editor's state, or disables it while no note is
	/// loaded; the command is marked handled either way.
	/// </summary>
	[CommandRange(4294997296L, 4294997326L)]
	protected void ApplyTextAction(CommandEventArgs cmd)
	{
		if (cmd.GetTool() != null && !(cmd.IsDetailsEnabled()))
		{
			cmd.SetHandled(true);
			if (lastDocumentUpdated != null)
			{
				NoteTextFormatter.UpdateTool(cmd.Command.Id, cmd.GetTool(), this.noteText);
			}
			else
			{
				cmd.GetTool().Enabled = false;
			}
		}
	}

	/// <summary>
	/// For these three ids the tool's value is applied to the editor, only when IsDetailsEnabled()
	/// is false; IsDetailsEnabled(true) is called before applying.
	/// </summary>
	[CommandId(4294997312L)]
	[CommandId(4294997311L)]
	[CommandId(4294997308L)]
	protected void ApplyTextFormat(CommandEventArgs cmd)
	{
		if (!(cmd.IsDetailsEnabled()))
		{
			cmd.IsDetailsEnabled(true);
			if (lastDocumentUpdated != null)
			{
				NoteTextFormatter.ApplyToolValue(cmd.Command.Id, cmd.GetTool(), this.noteText);
			}
		}
	}

	protected override RecordInformationForm CreateInformationForm(object recordId, RecordBase record, bool newMode)
	{
		// Only recordId is passed on; record and newMode are not used.
		return new RecordEditorForm(GetViewContext(), recordId);
	}
	#endregion
	#region Properties
	protected override int InformationFormId
	{
		get
		{
			return 220;
		}
	}

	#endregion

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn noteTypeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn(StringDecoder.DecodeString("\u001C6;="));
		Infragistics.Win.UltraWinGrid.UltraGridColumn noteType2Column = new Infragistics.Win.UltraWinGrid.UltraGridColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"));
		Infragistics.Win.UltraWinDataSource.UltraDataColumn noteTypeDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(StringDecoder.DecodeString("\u001C6;="));
		Infragistics.Win.UltraWinDataSource.UltraDataColumn note2TypeDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"));
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NoteEditorView));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		this.filterPanel = new System.Windows.Forms.Panel();
		this.filterControlPanel = new System.Windows.Forms.Panel();
		this.noteTypeDropDown = new Infragistics.Win.UltraWinGrid.UltraDropDown();
		this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
		this.filterCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.filterClearButton = new Infragistics.Win.Misc.UltraButton();
		this.filterTextBox = new System.Windows.Forms.TextBox();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.horizontalCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.cmdChange = new Infragistics.Win.Misc.UltraButton();
		this.nlabel = new System.Windows.Forms.Label();
		this.notePosition = new ChartSelectorCombo();
		this.npolabel = new System.Windows.Forms.Label();
		this.cmdClear = new Infragistics.Win.Misc.UltraButton();
		this.grid = new NoteItemView();
		this.gridPanel = new System.Windows.Forms.Panel();
		this.notePanel = new System.Windows.Forms.Panel();
		this.noteText = new AutoLinkTextControl();
		this.splitter = new System.Windows.Forms.Splitter();
		this.filterPanel.SuspendLayout();
		this.filterControlPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.noteTypeDropDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
		this.headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.notePosition)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
		this.gridPanel.SuspendLayout();
		this.notePanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// filterPanel
		// 
		this.filterPanel.BackColor = System.Drawing.SystemColors.ControlDark;
		this.filterPanel.Controls.Add(this.filterControlPanel);
		this.filterPanel.Controls.Add(this.headerPanel);
		this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.filterPanel.Location = new System.Drawing.Point(0, 0);
		this.filterPanel.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
		this.filterPanel.Size = new System.Drawing.Size(688, 56);
		this.filterPanel.TabIndex = 0;
		// 
		// filterControlPanel
		// 
		this.filterControlPanel.Controls.Add(this.noteTypeDropDown);
		this.filterControlPanel.Controls.Add(this.filterCheck);
		this.filterControlPanel.Controls.Add(this.filterClearButton);
		this.filterControlPanel.Controls.Add(this.filterTextBox);
		this.filterControlPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.filterControlPanel.Location = new System.Drawing.Point(0, 28);
		this.filterControlPanel.Name = StringDecoder.DecodeString("7\u0011?#-5(>\u001C36.?(\n;4?6");
		this.filterControlPanel.Size = new System.Drawing.Size(688, 28);
		this.filterControlPanel.TabIndex = 1;
		this.filterControlPanel.Visible = false;
		// 
		// noteTypeDropDown
		// 
		this.noteTypeDropDown.DataSource = this.ultraDataSource1;
		noteTypeColumn.Header.VisiblePosition = 0;
		noteType2Column.Header.VisiblePosition = 1;
		ultraGridBand1.Columns.AddRange(new object[] {
														 noteTypeColumn,
														 noteType2Column});
		this.noteTypeDropDown.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
		this.noteTypeDropDown.DisplayMember = "";
		this.noteTypeDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.471698F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.noteTypeDropDown.Location = new System.Drawing.Point(520, 16);
		this.noteTypeDropDown.MaxDropDownItems = 12;
		this.noteTypeDropDown.Name = StringDecoder.DecodeString("7\u00145.?\u001C6;=\u001E(5*\u001E5-4");
		this.noteTypeDropDown.TabIndex = 3;
		this.noteTypeDropDown.ValueMember = "";
		this.noteTypeDropDown.Visible = false;
		this.noteTypeDropDown.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.noteTypeDropDown_InitializeRow);
		// 
		// ultraDataSource1
		// 
		this.ultraDataSource1.Band.Columns.AddRange(new object[] {
													noteTypeDataColumn,
													note2TypeDataColumn});
		this.ultraDataSource1.Rows.AddRange(new object[] {
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			resources.GetObject(StringDecoder.DecodeString("(?)5/(9?")),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u001454?")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\u001E"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u001E54?")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\u0018"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u00186/?")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\u0019"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u0019#;4")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\u001D"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u001D(??4")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\u0015"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u0015(;4=?")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\n"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\n/(*6?")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\u0008"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u0008?>")}),
							new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
			StringDecoder.DecodeString("\u001C6;="),
			StringDecoder.DecodeString("\u0003"),
			StringDecoder.DecodeString("\u001E?)9(3*.354"),
			StringDecoder.DecodeString("\u0003?665-")})});
		// 
		// filterCheck
		// 
		appearance1.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance1.ForeColor = System.Drawing.Color.White;
		this.filterCheck.Appearance = appearance1;
		this.filterCheck.Location = new System.Drawing.Point(440, 8);
		this.filterCheck.Name = StringDecoder.DecodeString("7\u0017;.92\u001B66\u00185\"");
		this.filterCheck.Size = new System.Drawing.Size(80, 20);
		this.filterCheck.TabIndex = 2;
		this.filterCheck.Text = StringDecoder.DecodeString("\u0017;.92z|\u001B66");
		this.filterCheck.UseMnemonics = true;
		this.filterCheck.CheckedChanged += new System.EventHandler(this.filterCheck_CheckedChanged);
		// 
		// filterClearButton
		// 
		this.filterClearButton.Location = new System.Drawing.Point(8, 8);
		this.filterClearButton.Name = StringDecoder.DecodeString("7\u0011?#-5(>)\u0018/..54");
		this.filterClearButton.TabIndex = 0;
		this.filterClearButton.Text = "";
		this.filterClearButton.Click += new System.EventHandler(this.filterClearButton_Click);
		// 
		// filterTextBox
		// 
		this.filterTextBox.Location = new System.Drawing.Point(88, 8);
		this.filterTextBox.Name = StringDecoder.DecodeString("7\u0011?#-5(>)\u001F>3.5(");
		this.filterTextBox.ReadOnly = true;
		this.filterTextBox.Size = new System.Drawing.Size(344, 20);
		this.filterTextBox.TabIndex = 1;
		this.filterTextBox.TabStop = false;
		this.filterTextBox.Text = "";
		// 
		// headerPanel
		// 
		this.headerPanel.Controls.Add(this.horizontalCheck);
		this.headerPanel.Controls.Add(this.cmdChange);
		this.headerPanel.Controls.Add(this.nlabel);
		this.headerPanel.Controls.Add(this.notePosition);
		this.headerPanel.Controls.Add(this.npolabel);
		this.headerPanel.Controls.Add(this.cmdClear);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerPanel.Location = new System.Drawing.Point(0, 0);
		this.headerPanel.Name = StringDecoder.DecodeString("7\u000C3?-\n;4?6");
		this.headerPanel.Size = new System.Drawing.Size(688, 28);
		this.headerPanel.TabIndex = 0;
		// 
		// horizontalCheck
		// 
		appearance2.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance2.ForeColor = System.Drawing.Color.White;
		this.horizontalCheck.Appearance = appearance2;
		this.horizontalCheck.Location = new System.Drawing.Point(448, 0);
		this.horizontalCheck.Name = StringDecoder.DecodeString("7\t25-\u0011?#-5(>)\u001C36.?(\u00185\"");
		this.horizontalCheck.TabIndex = 5;
		this.horizontalCheck.Text = StringDecoder.DecodeString("\u0011?|#-5(>)z\u001C36.?(");
		this.horizontalCheck.UseMnemonics = true;
		this.horizontalCheck.CheckedChanged += new System.EventHandler(this.horizontalCheck_CheckedChanged);
		// 
		// cmdChange
		// 
		appearance3.BackColor = System.Drawing.SystemColors.Control;
		appearance3.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
		this.cmdChange.Appearance = appearance3;
		this.cmdChange.Location = new System.Drawing.Point(288, 0);
		this.cmdChange.Name = StringDecoder.DecodeString("7\u001C36.?(\u0018/..54");
		this.cmdChange.Size = new System.Drawing.Size(64, 23);
		this.cmdChange.TabIndex = 3;
		this.cmdChange.Text = "";
		this.cmdChange.Click += new System.EventHandler(this.cmdChange_Click);
		// 
		// nlabel
		// 
		this.nlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.nlabel.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.nlabel.Location = new System.Drawing.Point(208, 0);
		this.nlabel.Name = StringDecoder.DecodeString("7\u001C36.?(\u0016;8?6");
		this.nlabel.Size = new System.Drawing.Size(72, 23);
		this.nlabel.TabIndex = 2;
		this.nlabel.Text = StringDecoder.DecodeString("\u00145z\u001C36.?(");
		this.nlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// notePosition
		// 
		this.notePosition.SetAutoCompleteEnabled(true);
		this.notePosition.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		this.notePosition.Location = new System.Drawing.Point(56, 0);
		this.notePosition.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
		this.notePosition.TabIndex = 1;
		// 
		// npolabel
		// 
		this.npolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.npolabel.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.npolabel.Location = new System.Drawing.Point(16, 0);
		this.npolabel.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
		this.npolabel.Size = new System.Drawing.Size(40, 23);
		this.npolabel.TabIndex = 0;
		this.npolabel.Text = StringDecoder.DecodeString("|\u000C3?-`");
		this.npolabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cmdClear
		// 
		appearance4.BackColor = System.Drawing.SystemColors.Control;
		appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
		this.cmdClear.Appearance = appearance4;
		this.cmdClear.Location = new System.Drawing.Point(360, 0);
		this.cmdClear.Name = StringDecoder.DecodeString("7\u00196?;(\u001C36.?(\u0018/..54");
		this.cmdClear.TabIndex = 4;
		this.cmdClear.Text = StringDecoder.DecodeString("|\u00196?;(z\u001C36.?(");
		this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
		// 
		// grid
		// 
		this.grid.Cursor = System.Windows.Forms.Cursors.Default;
		this.grid.f(true);
		this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grid.a((string)null);
		this.grid.Location = new System.Drawing.Point(0, 0);
		this.grid.Name = StringDecoder.DecodeString("7\u00145.?)\u001D(3>");
		this.grid.b((string)null);
		this.grid.c(true);
		this.grid.c(StringDecoder.DecodeString("\n(35(3.#\u000E?\"."));
		this.grid.ShowRowNumbers = true;
		this.grid.Size = new System.Drawing.Size(688, 272);
		this.grid.TabIndex = 0;
		this.grid.AfterRowActivate += new System.EventHandler(this.grid_AfterRowActivate);
		this.grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_InitializeLayout);
		// 
		// gridPanel
		// 
		this.gridPanel.Controls.Add(this.grid);
		this.gridPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.gridPanel.Location = new System.Drawing.Point(0, 56);
		this.gridPanel.Name = StringDecoder.DecodeString("7\u00145.?\u00163).\n;4?6");
		this.gridPanel.Size = new System.Drawing.Size(688, 272);
		this.gridPanel.TabIndex = 1;
		// 
		// notePanel
		// 
		this.notePanel.Controls.Add(this.noteText);
		this.notePanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.notePanel.Location = new System.Drawing.Point(0, 331);
		this.notePanel.Name = StringDecoder.DecodeString("7\u00145.?\u001F>3.5(\n;4?6");
		this.notePanel.Size = new System.Drawing.Size(688, 69);
		this.notePanel.TabIndex = 3;
		// 
		// noteText
		// 
		this.noteText.AutoLinkEnabled = true;
		this.noteText.LinkOpensBrowser = true;
		this.noteText.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
		this.noteText.Dock = System.Windows.Forms.DockStyle.Fill;
		this.noteText.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u001B(3;6"), 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.noteText.Location = new System.Drawing.Point(0, 0);
		this.noteText.Name = StringDecoder.DecodeString("7\u00145.?)\u001F>3.5(");
		this.noteText.Size = new System.Drawing.Size(688, 69);
		this.noteText.TabIndex = 0;
		this.noteText.Leave += new System.EventHandler(this.noteText_Leave);
		// 
		// splitter
		// 
		this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
		this.splitter.Location = new System.Drawing.Point(0, 328);
		this.splitter.Name = StringDecoder.DecodeString("7\t*63..?(");
		this.splitter.Size = new System.Drawing.Size(688, 3);
		this.splitter.TabIndex = 2;
		this.splitter.TabStop = false;
		this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
		// 
		// NoteEditorView
		// 
		this.Controls.Add(this.notePanel);
		this.Controls.Add(this.splitter);
		this.Controls.Add(this.gridPanel);
		this.Controls.Add(this.filterPanel);
		this.Name = StringDecoder.DecodeString("\u00145.?)\u000C3?-");
		this.Size = new System.Drawing.Size(688, 400);
		this.filterPanel.ResumeLayout(false);
		this.filterControlPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.noteTypeDropDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
		this.headerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.notePosition)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		this.gridPanel.ResumeLayout(false);
		this.notePanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	#region Event handlers
	/// <summary>
	/// Colours each dropdown row from its value cell by comparing it with fixed values; a row with
	/// no matching value, or no such cell, keeps the default colour.
	/// </summary>
	private void noteTypeDropDown_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
	{
		if (e.Row.Cells.Exists(StringDecoder.DecodeString("\u001C6;=")))
		{
			if (StringDecoder.DecodeString("\u0018").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Blue);
			}
			else if (StringDecoder.DecodeString("\u0019").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Cyan);
			}
			else if (StringDecoder.DecodeString("\u001D").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Green);
			}
			else if (StringDecoder.DecodeString("\u0015").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Orange);
			}
			else if (StringDecoder.DecodeString("\n").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Purple);
			}
			else if (StringDecoder.DecodeString("\u0008").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Red);
			}
			else if (StringDecoder.DecodeString("\u0003").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Yellow);
			}
			else if (StringDecoder.DecodeString("\u001E").Equals(e.Row.Cells[StringDecoder.DecodeString("\u001C6;=")].Value))
			{
				e.Row.Appearance.ForeColor = NoteItem.FlagToString(NoteFlag.Done);
			}
		}
	}

	private void splitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
	{
		SaveSplitRatio();
	}
	
	private void horizontalCheck_CheckedChanged(object sender, System.EventArgs e)
	{
		SetOptionsPanelVisible(horizontalCheck.Checked);
	}

	private void filterClearButton_Click(object sender, System.EventArgs e)
	{
		// IncludeNoteText is read before Text is set and written back after, so it is unchanged
		// whatever that setter does; the filter text is rebuilt with FormatKeywordText and
		// applied.
		String title = currentFilter.Text;
		bool reverse = currentFilter.IncludeNoteText;
		currentFilter.Text = GetViewContext().FormatKeywordText(title);
		currentFilter.IncludeNoteText = reverse;
		UpdateNoteItemFilter();
		grid.Focus();
	}

	private void filterCheck_CheckedChanged(object sender, System.EventArgs e)
	{
		// Reacts only to a real change, and applies the filter again only while it is active,
		// since an inactive filter adds no criteria.
		if (currentFilter.IncludeNoteText != filterCheck.Checked)
		{
			currentFilter.IncludeNoteText = filterCheck.Checked;
			if (currentFilter.IsActive)
			{
				UpdateNoteItemFilter();
			}
		}
	}

	private void grid_AfterRowActivate(object sender, System.EventArgs e)
	{
		RefreshEditorState();
	}

	private void noteText_Leave(object sender, System.EventArgs e)
	{
		// Leaving the editor is the usual moment the typed text reaches the note.
		SaveNoteText();
	}

	private void cmdChange_Click(object sender, System.EventArgs e)
	{
		using (FilterDialog2 filterForm = new FilterDialog2())
		{	
			filterForm.LoadFilter(currentFilter);
			
			// On OK the dialog writes into the same currentFilter object, which is then applied;
			// Cancel leaves the filter untouched.
			if (filterForm.ShowDialog() == DialogResult.OK)
			{
				filterForm.SaveFilter(currentFilter);
				
				UpdateNoteItemFilter();
			}
		}
		
		grid.Focus();
	}

	private void cmdClear_Click(object sender, System.EventArgs e)
	{
		// Clear empties the filter; UpdateNoteItemFilter then takes whichever branch IsActive
		// selects.
		currentFilter.Clear();
		UpdateNoteItemFilter();
		grid.Focus();
	}
	
	private void grid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
	{
		NoteItemView g = (NoteItemView)sender;
		
		// The dropdown becomes the value list of that column only when the grid's first band has
		// the column.
		if (g.DisplayLayout.Bands[0].Columns.Exists(StringDecoder.DecodeString("\u001B88(?,3;.?>\u001C6;=\u000E?\".")))
		{
			g.DisplayLayout.Bands[0].Columns[StringDecoder.DecodeString("\u001B88(?,3;.?>\u001C6;=\u000E?\".")].ValueList = this.noteTypeDropDown;
		}
	}
	
	#endregion
	
}
