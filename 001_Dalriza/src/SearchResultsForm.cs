/*
 * Runs a search dialog. It builds a regular-expression search from the form's options, adds each
 * match to a four-column list view as the scan reports it, and shows the selected match's text
 * with the matched span highlighted. The scan reports back through IFindMatchNotifier:
 * NotifyFindMatches for progress and NotifyMatchFound for each hit. Both return mbRunningFind, so
 * clearing that flag, as closing the form does, stops the scan. The selected match is passed to
 * the context's device manager through IFindObjectSelector, which shows or opens it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// Dialog for searching the records of the document
/// </summary>
public partial class SearchResultsForm : System.Windows.Forms.Form, IFindMatchNotifier
{
	private System.Windows.Forms.Label label1;
	private UltraComboEditor cbLookIn;
	private System.Windows.Forms.CheckBox cbMatchCase;
	private System.Windows.Forms.GroupBox gbOptions;
	private System.Windows.Forms.GroupBox gbFormatting;
	private System.Windows.Forms.CheckBox cbText;
	private System.Windows.Forms.CheckBox cbLookInBeginning;
	private System.Windows.Forms.CheckBox cbBox;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.ListView lvItems;
	private Label lbSearch;
	private ActionTrackingBase edData;
	private UltraButton btnOK;
	private UltraButton btnCancel;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	private System.Windows.Forms.ColumnHeader columnHeader3;
	private System.Windows.Forms.ColumnHeader columnHeader4;
	private System.Windows.Forms.CheckBox cbSearchFormatting;
	private System.Windows.Forms.CheckBox cbSearchPlain;
	private System.Windows.Forms.CheckBox cbSearchMemos;
	private System.Windows.Forms.CheckBox cbSearchValidated;
	private System.Windows.Forms.CheckBox cbSearchTables;
	private System.Windows.Forms.CheckBox cbSearchPastMode;
	private UltraButton btnOpen;
	private System.Windows.Forms.CheckBox cbSearchCompleted;
	private System.Windows.Forms.CheckBox cbSearchRadioButtons;
	private UltraButton btnNext;
	private System.Windows.Forms.CheckBox cbSearchScoringRuns;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.TextBox edSelectedItemObject;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.CheckBox cbSearchSubrecords;
	private System.Windows.Forms.CheckBox cbSearchQuick;
	private System.Windows.Forms.RichTextBox mbData;
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Spinner frames shown in lbSearch. NotifyFindMatches cycles through them while a scan runs.
	/// </summary>
	private string[] mSpinnySpinnyString = new string[] {"/", "-", "\\", "|"};

	/// <summary>
	/// True while a scan is running. Both notifier callbacks return it, so setting it false tells
	/// the scan to stop at its next callback.
	/// </summary>
	private bool mbRunningFind = false;
	/// <summary>
	/// Raised while list items are added or reloaded, so lvItems_SelectedIndexChanged ignores the
	/// selection events those changes raise.
	/// </summary>
	private bool mChangingSearchIndex = false;
	/// <summary>
	/// Counts progress callbacks and is never reset. It sets how often the spinner is redrawn and
	/// which frame it shows.
	/// </summary>
	private int mNotificationCount = 0;

	private ViewContext mDB;
	private FormGeometry mGeometry;

	/// <summary>
	/// Null until the first RefreshResults call, which records the designer widths here. Later
	/// calls restore these widths before sizing the columns to their contents.
	/// </summary>
	private int[] mStandardColumnWidths = null;
	private int[] mMaximumColumnWidths;

	/// <summary>
	/// Result set that RefreshResults reloads into the list. When it is null, the list stays empty.
	/// </summary>
	private SearchEngine mrMatchResult;

	/// <summary>
	/// Constructor.  Nothing crazy here; just building the interface.
	/// </summary>
	public SearchResultsForm()
	{
		InitializeComponent();

		mGeometry = new FormGeometry(this); 
	}


	// -----------------------------------------------------------------------------------
	// Interface members
	//  Here are the standard external interface calls.  K.I.S.S.
	// -----------------------------------------------------------------------------------

	/// <summary>
	/// Causes activation of the form, and focus to go to the text value.
	/// </summary>
	public void FocusSearch()
	{
		// Activate brings the dialog to the front first, so the focus call lands in a visible,
		// active window.
		base.Activate();
		cbLookIn.Focus();
	}

	/// <summary>
	/// Called as the scan runs.  Decides whether or not the scan should continue
	/// running.
	/// </summary>
	/// <returns></returns>
	public bool NotifyFindMatches()
	{
		// Wham the message display once every so often....
		++mNotificationCount;
		// Redraws only on every 400th callback, to keep the UI work small. The frame changes every
		// 4000 callbacks: count 4000 gives 4000/4000%4 = 1 ("-"), and count 16000 gives 4 % 4 = 0
		// ("/") again.
		if (mNotificationCount % 400 == 0) {
			int spinnyStringValue = mNotificationCount / 4000 % 4;
			string newSpinnyString = mSpinnySpinnyString[spinnyStringValue];
			lbSearch.Text = newSpinnyString;
			// Pumps window messages so the label repaints and a click on the OK button or on close
			// can change mbRunningFind before the scan asks again.
			Application.DoEvents();
		}

		// Continue?  The outer layer might want us to stop.....
		return mbRunningFind;
	}
	/// <summary>
	/// Called as find items are found during the scan
	/// </summary>
	/// <param name="match"></param>
	/// <returns></returns>
	public bool NotifyMatchFound(RegexMatchCursor match)
	{
		// Matches reported after the scan has been told to stop are dropped and not listed.
		if (mbRunningFind)  {
			mChangingSearchIndex = true;
			try {
				// This is a list.  Add the object.
				string[] addParm = {
					   string.Format("{0} [{1}]", match.Label, match.FieldName),
					   match.Category,
					   match.FieldName,
					   match.Subject
				   };
				ListViewItem item = new ListViewItem(addParm);
				// The match object rides on the item's Tag. Every selection lookup in this form
				// reads it back from there.
				item.Tag = match;

				lvItems.Items.Add(item);
				// Lets the new row paint, and lets user input be handled, before the scan goes on.
				System.Windows.Forms.Application.DoEvents();
			} 
			finally {
				mChangingSearchIndex = false;
			}
		}

		// Keep spinning our wheels....
		return mbRunningFind;
	}


	/// <summary>
	/// Sets a new database and device manager
	/// </summary>
	/// <param name="iDB"></param>
	/// <param name="deviceManager"></param>
	public void SetContext(ViewContext iDB, MainForm2 deviceManager)
	{
		// Can be called again at any time to replace both references. The open and show buttons do
		// nothing while the device manager is null.
		mDB = iDB;
		mDeviceManager = deviceManager;
	}


	// -----------------------------------------------------------------------------------
	// Override methods
	//  These intercept the form stream events.
	// -----------------------------------------------------------------------------------

	protected override void OnLoad(System.EventArgs e)
	{
		// Find common settings, and display them if they exist
		base.OnLoad (e);
		// Runs after the base load, so the controls already exist when saved settings are applied.
		// SaveCommonSettings in OnClosing is its counterpart.
		this.LoadCommonSettings ();
	}

	/// <summary>
	/// Wrapper call that takes a string, and calls the consturction method using
	/// current settings.  
	/// </summary>
	/// <param name="findString"></param>
	/// <returns></returns>
	protected SearchEngine BuildSearch(string findString)
	{
		// Multiline is always set, so anchors in the pattern work per line of a field rather than
		// per whole field.
		System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.Multiline;

		if (cbMatchCase.Checked ==  false)
			options |= System.Text.RegularExpressions.RegexOptions.IgnoreCase;

		// When cbBox is unchecked, the text is escaped and matched literally. Only a checked cbBox
		// lets regex syntax through.
		if (cbBox.Checked == false)
			findString = System.Text.RegularExpressions.Regex.Escape(findString);

		// Wraps the pattern in decoded prefix and suffix strings using a decoded format string.
		if (cbLookInBeginning.Checked == true)
			findString = string.Format(StringDecoder.DecodeString("aV{0}y"), StringDecoder.DecodeString("ref{\u0006-s"), findString, StringDecoder.DecodeString("re{\u0006-s"));

		System.Text.RegularExpressions.Regex iRegex;

		// A malformed pattern makes the Regex constructor throw here, before any SearchEngine is
		// created.
		iRegex = new System.Text.RegularExpressions.Regex(findString, options);

		// Set the regex 
		SearchEngine result = new SearchEngine(iRegex, this);

		// Checker back end stuff.
		result.SearchQuickFields = cbSearchQuick.Checked;
		// Checkbox-to-flag mapping as written: cbSearchCompleted feeds SearchDateFields,
		// cbSearchFormatting feeds SearchCompleted, and cbSearchScoringRuns feeds SearchPast.
		result.SearchTextFields = cbText.Checked;
		result.SearchDateFields = cbSearchCompleted.Checked;
		result.SearchNoteFields = cbSearchMemos.Checked;
		result.SearchCompleted = cbSearchFormatting.Checked;
		result.SearchPast = cbSearchScoringRuns.Checked;
		result.SearchSubrecords = cbSearchSubrecords.Checked;

		return result;
	}

	/// <summary>
	/// Reloads the list from the current results.
	/// </summary>
	protected void RefreshResults()
	{
		// Clears the detail view first, because the selection it showed is removed along with the
		// items below.
		edData.Clear();
		lvItems.BeginUpdate();
		mChangingSearchIndex = true;

		try {
			// Clear the listview
			lvItems.Items.Clear();

			// First run: remember the standard column widths
			bool tooNarrow = false;

			if (mStandardColumnWidths == null) {
				// The width arrays are sized from the column count, but the maximum-width lines
				// below index exactly the four columns created in InitializeComponent.
				mStandardColumnWidths = new int[lvItems.Columns.Count];
				mMaximumColumnWidths = new int[lvItems.Columns.Count];
				tooNarrow = true;
			}

			// Store or restore the column widths
			int i = 0;

			foreach (ColumnHeader header in lvItems.Columns) {
				if (tooNarrow) {
					mStandardColumnWidths[i++] = header.Width;
				} else {
					header.Width = mStandardColumnWidths[i++];
				}
			}

			// Maximum widths need to change
			if (tooNarrow) {
				// With the designer widths 200, 100, 100 and 300, the caps become 400, 200, 200
				// and 2400.
				mMaximumColumnWidths[0] = mStandardColumnWidths[0] * 2;
				mMaximumColumnWidths[1] = mStandardColumnWidths[1] * 2;
				mMaximumColumnWidths[2] = mStandardColumnWidths[2] * 2;
				mMaximumColumnWidths[3] = mStandardColumnWidths[3] * 8;
			}

			//  Loop through each of the items, and add it to the listview
			if (mrMatchResult != null) {
				// Checked before the reload so auto-sizing runs only when there is at least one
				// row to measure.
				bool addingOn = mrMatchResult.GetMatches().Count > 0;

				foreach (RegexMatchCursor result in mrMatchResult.GetMatches()) {
					// Reload the item
					string[] addParm = {
						   string.Format("{0} [{1}]", result.Label, result.FieldName),
						   result.Category,
						   result.FieldName,
						   result.Subject
					   };
					ListViewItem item = new ListViewItem(addParm);
					item.Tag = result;
					lvItems.Items.Add(item);
				}

				// Setup of the widths.
				if (addingOn) {
					i = 0;

					foreach (ColumnHeader columnHeader in lvItems.Columns) {
						// Width -1 sizes the column to its longest item. The result is then
						// clamped between the standard width and the cap: an auto width of 550 in
						// the first column becomes 400, and 120 becomes 200.
						columnHeader.Width = -1;
						columnHeader.Width = 
							System.Math.Min(System.Math.Max(columnHeader.Width, mStandardColumnWidths[i]), mMaximumColumnWidths[i]);
						++i;
					}
				}
			}
		} 
		finally {
			// EndUpdate and clearing the flag happen even if the reload throws, so the list never
			// stays frozen or deaf to selection.
			lvItems.EndUpdate();
			mChangingSearchIndex = false;
		}
	}

	/// <summary>
	/// Selects an item from the index.
	/// </summary>
	/// <param name="index"></param>
	/// <param name="selectAndScroll"></param>
	protected void SelectItem(int index, bool selectAndScroll)
	{
		// An index past the end is ignored, and nothing is selected or shown.
		if (lvItems.Items.Count > index) {
			// Select it
			lvItems.Items[index].Selected = true;
			lvItems.Items[index].Focused = true;

			if (selectAndScroll) {
				// Scrolling is optional, so callers can select without moving the view.
				lvItems.EnsureVisible(index);
			}

			// Update display info
			ShowSelectedDetails();
		}
	}

	/// <summary>
	/// This looks for the next available item, and selects it.
	/// </summary>
	/// <param name="warning"></param>
	/// <returns></returns>
	protected RegexMatchCursor SelectNextMatch(bool warning)
	{
		// MultiSelect is off, so the first selected index is the only one.
		if (lvItems.SelectedIndices.Count > 0) {
			int nextIndex = lvItems.SelectedIndices[0];

			if (nextIndex + 1 < lvItems.Items.Count) {
				this.SelectItem(nextIndex + 1, true);
			} 
			else {
				// At the last row the selection stays put and the result is null. With 5 rows and
				// index 4 selected, row 4 stays selected, and the notice appears only if warning
				// is true.
				this.SelectItem(nextIndex, true);

				if (warning == true)
					SyncItemRecord.ShowMessage(TextFormatter.Format("This is the last item selected by the search", "This is the last item selected by the search"), TextFormatter.Format("Search Notice", StringDecoder.DecodeString("\u001C34>")), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

				return null;
			}
		} 
		else if (lvItems.Items.Count > 0) {
			// With nothing selected, the first row is chosen. With an empty list, nothing is
			// selected and the getter below returns null.
			this.SelectItem(0, true);
		}

		return this.GetSelectedResult;
	}

	/// <summary>
	/// Displays the details of the selected item.
	/// </summary>
	protected void ShowSelectedDetails()
	{
		// With no selection the method returns early, so the text views and button states keep
		// their previous values.
		if (lvItems.SelectedItems.Count > 0) {
			//  Setup the value display.
			RegexMatchCursor item = (RegexMatchCursor)lvItems.SelectedItems[0].Tag;
			edData.Text = item.Subject;

			//  Setup the object tag display
			edSelectedItemObject.Text = string.Format("{0} [{1}]", item.Label, item.FieldName);

			//  Setup the data.
			int tagLength = item.Subject.Length;

			// The highlight is clipped to the subject. For Index 8, Length 10 and a subject 12
			// long, the selection length is min(10, 4) = 4. An Index at or past the end highlights
			// nothing.
			if (item.Index < tagLength) {
				edData.SelectionStart = item.Index;
				edData.SelectionLength = System.Math.Min(item.Length, tagLength - item.Index);
				edData.ScrollToCaret();
			}

			//  Setup the button states
			bool canDisplay = false;
			bool canOpen = false;

			// The payload takes priority. The state is consulted only when the payload is not an
			// IInformationFormHost, and if neither is one, both buttons are disabled.
			if (item.Payload is IInformationFormHost) {
				canDisplay = ((IInformationFormHost)item.Payload).CanDisplayInMainForm;
				canOpen = ((IInformationFormHost)item.Payload).CanOpenInformationForm;
			} 
			else if (item.State is IInformationFormHost) {
				canDisplay |= ((IInformationFormHost)item.State).CanDisplayInMainForm;
				canOpen |= ((IInformationFormHost)item.State).CanOpenInformationForm;
			}

			// The open button follows CanDisplayInMainForm, and the next button follows
			// CanOpenInformationForm.
			btnOpen.Enabled = canDisplay;
			btnNext.Enabled = canOpen;
		}
	}

	/// <summary>
	/// Used in selection of a record.
	/// </summary>
	/// <param name="result"></param>
	/// <returns></returns>
	protected bool SelectMatch(RegexMatchCursor result)
	{
		// Select the item
		foreach (ListViewItem lvItem in lvItems.Items)	{
			// Compares references, so only the very object that was stored on a Tag is found, and
			// the first such row is selected.
			if (lvItem.Tag == result) {
				this.SelectItem(lvItem.Index, true);
				return true;
			}
		}

		// Didn't find it....
		return false;
	}

	/// <summary>
	/// Closes the window.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
	{
		// The base call runs first so Closing handlers can cancel. The scan is stopped and
		// settings are saved only when closing actually proceeds.
		base.OnClosing (e);

		// If we haven't cancelled the closure, stop the search and save the settings.
		if (e.Cancel == false) {
			mbRunningFind = false;
			this.SaveCommonSettings ();
		}
	}

	/// <summary>
	/// Saves a commonly used value descriptor.
	/// </summary>
	/// <param name="value"></param>
	protected void AddToSearchHistory(string value)
	{
		// Steal the current value
		string stolenValue = cbLookIn.Text;

		// Remove all instred instances, and add the current one
		cbLookIn.RemoveMatchingItems(value);
		// The new entry goes to the top of the history. The saved text is put back afterwards so
		// that editing the list does not overwrite what the user typed.
		cbLookIn.Items.Insert(0, value, value);

		// Put back the value
		cbLookIn.Text = stolenValue;
	}

	/// <summary>
	/// Releases components on disposal.
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null ) {
			components.Dispose();
		}

		base.Dispose( disposing );
	}

	/// <summary>
	/// Currently selected item.
	/// </summary>
	protected RegexMatchCursor GetSelectedResult
	{
		get { 
			// Returns the match stored on the single selected row, or null when nothing is
			// selected.
			if (lvItems.SelectedItems.Count > 0)
				return (RegexMatchCursor)lvItems.SelectedItems[0].Tag;

			return null;
		}
	}


	// -----------------------------------------------------------------------------------
	// Controls and associated event handlers
	// -----------------------------------------------------------------------------------

	/// <summary>
	/// Builds the controls of the form.
	/// </summary>
	private void InitializeComponent()
	{
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SearchResultsForm));
		this.label1 = new System.Windows.Forms.Label();
		this.cbLookIn = new UltraComboEditor();
		this.gbOptions = new System.Windows.Forms.GroupBox();
		this.cbText = new System.Windows.Forms.CheckBox();
		this.cbSearchCompleted = new System.Windows.Forms.CheckBox();
		this.cbSearchFormatting = new System.Windows.Forms.CheckBox();
		this.cbSearchPlain = new System.Windows.Forms.CheckBox();
		this.cbSearchValidated = new System.Windows.Forms.CheckBox();
		this.cbSearchTables = new System.Windows.Forms.CheckBox();
		this.cbSearchRadioButtons = new System.Windows.Forms.CheckBox();
		this.cbSearchScoringRuns = new System.Windows.Forms.CheckBox();
		this.cbSearchMemos = new System.Windows.Forms.CheckBox();
		this.cbSearchPastMode = new System.Windows.Forms.CheckBox();
		this.cbSearchQuick = new System.Windows.Forms.CheckBox();
		this.cbSearchSubrecords = new System.Windows.Forms.CheckBox();
		this.gbFormatting = new System.Windows.Forms.GroupBox();
		this.cbBox = new System.Windows.Forms.CheckBox();
		this.cbLookInBeginning = new System.Windows.Forms.CheckBox();
		this.cbMatchCase = new System.Windows.Forms.CheckBox();
		this.label2 = new System.Windows.Forms.Label();
		this.lvItems = new System.Windows.Forms.ListView();
		this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
		this.label3 = new System.Windows.Forms.Label();
		this.edData = new ActionTrackingBase();
		this.btnOK = new Infragistics.Win.Misc.UltraButton();
		this.btnCancel = new Infragistics.Win.Misc.UltraButton();
		this.btnOpen = new Infragistics.Win.Misc.UltraButton();
		this.btnNext = new Infragistics.Win.Misc.UltraButton();
		this.label5 = new System.Windows.Forms.Label();
		this.edSelectedItemObject = new System.Windows.Forms.TextBox();
		this.lbSearch = new System.Windows.Forms.Label();
		this.mbData = new System.Windows.Forms.RichTextBox();
		((System.ComponentModel.ISupportInitialize)(this.cbLookIn)).BeginInit();
		this.gbOptions.SuspendLayout();
		this.gbFormatting.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edData)).BeginInit();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 8);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(64, 23);
		this.label1.TabIndex = 0;
		this.label1.Text = StringDecoder.DecodeString("|\t?;(92z<5(`");
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbLookIn
		// 
		this.cbLookIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.cbLookIn.SetAutoComplete(true);
		this.cbLookIn.Location = new System.Drawing.Point(88, 8);
		this.cbLookIn.MaxDropDownItems = 14;
		this.cbLookIn.Name = StringDecoder.DecodeString("7\t?;(92\u001C5(\u001F>3.5(");
		this.cbLookIn.Size = new System.Drawing.Size(624, 21);
		this.cbLookIn.TabIndex = 1;
		this.cbLookIn.ValueChanged += new System.EventHandler(this.cbLookIn_ValueChanged);
		// 
		// gbOptions
		// 
		this.gbOptions.Controls.Add(this.cbText);
		this.gbOptions.Controls.Add(this.cbSearchCompleted);
		this.gbOptions.Controls.Add(this.cbSearchFormatting);
		this.gbOptions.Controls.Add(this.cbSearchPlain);
		this.gbOptions.Controls.Add(this.cbSearchValidated);
		this.gbOptions.Controls.Add(this.cbSearchTables);
		this.gbOptions.Controls.Add(this.cbSearchRadioButtons);
		this.gbOptions.Controls.Add(this.cbSearchScoringRuns);
		this.gbOptions.Controls.Add(this.cbSearchMemos);
		this.gbOptions.Controls.Add(this.cbSearchPastMode);
		this.gbOptions.Controls.Add(this.cbSearchQuick);
		this.gbOptions.Controls.Add(this.cbSearchSubrecords);
		this.gbOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.gbOptions.Location = new System.Drawing.Point(8, 40);
		this.gbOptions.Name = StringDecoder.DecodeString("7\t?;(92\u00134\u001D(5/*");
		this.gbOptions.Size = new System.Drawing.Size(704, 80);
		this.gbOptions.TabIndex = 2;
		this.gbOptions.TabStop = false;
		this.gbOptions.Text = StringDecoder.DecodeString("\t?;(92z\u00134");
		// 
		// cbText
		// 
		this.cbText.Checked = true;
		this.cbText.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbText.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbText.Location = new System.Drawing.Point(112, 48);
		this.cbText.Name = StringDecoder.DecodeString("7\u000E?\".\u001C3?6>)\u00185\"");
		this.cbText.Size = new System.Drawing.Size(88, 24);
		this.cbText.TabIndex = 7;
		this.cbText.Text = StringDecoder.DecodeString("|\u000E?\".z\u001C3?6>)");
		this.cbText.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchCompleted
		// 
		this.cbSearchCompleted.Checked = true;
		this.cbSearchCompleted.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchCompleted.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchCompleted.Location = new System.Drawing.Point(208, 48);
		this.cbSearchCompleted.Name = StringDecoder.DecodeString("7\u001E;.?\u001C3?6>)\u00185\"");
		this.cbSearchCompleted.Size = new System.Drawing.Size(88, 24);
		this.cbSearchCompleted.TabIndex = 8;
		this.cbSearchCompleted.Text = StringDecoder.DecodeString("|\u001E;.?z\u001C3?6>)");
		this.cbSearchCompleted.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchFormatting
		// 
		this.cbSearchFormatting.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchFormatting.Location = new System.Drawing.Point(520, 16);
		this.cbSearchFormatting.Name = StringDecoder.DecodeString("7\u001957*6?.?>\u0013.?7)\u00185\"");
		this.cbSearchFormatting.TabIndex = 5;
		this.cbSearchFormatting.Text = "Formatting";
		this.cbSearchFormatting.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchPlain
		// 
		this.cbSearchPlain.Checked = true;
		this.cbSearchPlain.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchPlain.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchPlain.Location = new System.Drawing.Point(16, 16);
		this.cbSearchPlain.Name = StringDecoder.DecodeString("7\u0015/.634?\u00185\"");
		this.cbSearchPlain.Size = new System.Drawing.Size(88, 24);
		this.cbSearchPlain.TabIndex = 0;
		this.cbSearchPlain.Text = StringDecoder.DecodeString("\u0015|/.634?");
		this.cbSearchPlain.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchValidated
		// 
		this.cbSearchValidated.Checked = true;
		this.cbSearchValidated.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchValidated.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchValidated.Location = new System.Drawing.Point(112, 16);
		this.cbSearchValidated.Name = StringDecoder.DecodeString("7\u001B**534.7?4.)\u00185\"");
		this.cbSearchValidated.Size = new System.Drawing.Size(88, 24);
		this.cbSearchValidated.TabIndex = 1;
		this.cbSearchValidated.Text = StringDecoder.DecodeString("|\u001B**534.7?4.)");
		this.cbSearchValidated.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchTables
		// 
		this.cbSearchTables.Checked = true;
		this.cbSearchTables.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchTables.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchTables.Location = new System.Drawing.Point(208, 16);
		this.cbSearchTables.Name = StringDecoder.DecodeString("7\u001954.;9.)\u00185\"");
		this.cbSearchTables.Size = new System.Drawing.Size(88, 24);
		this.cbSearchTables.TabIndex = 2;
		this.cbSearchTables.Text = StringDecoder.DecodeString("\u0019|54.;9.)");
		this.cbSearchTables.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchRadioButtons
		// 
		this.cbSearchRadioButtons.Checked = true;
		this.cbSearchRadioButtons.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchRadioButtons.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchRadioButtons.Location = new System.Drawing.Point(312, 16);
		this.cbSearchRadioButtons.Name = StringDecoder.DecodeString("7\u00145.?)\u00185\"");
		this.cbSearchRadioButtons.Size = new System.Drawing.Size(88, 24);
		this.cbSearchRadioButtons.TabIndex = 3;
		this.cbSearchRadioButtons.Text = StringDecoder.DecodeString("|\u00145.?)");
		this.cbSearchRadioButtons.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchScoringRuns
		// 
		this.cbSearchScoringRuns.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchScoringRuns.Location = new System.Drawing.Point(520, 48);
		this.cbSearchScoringRuns.Name = StringDecoder.DecodeString("7\n;).\u0013.?7)\u00185\"");
		this.cbSearchScoringRuns.Size = new System.Drawing.Size(88, 24);
		this.cbSearchScoringRuns.TabIndex = 11;
		this.cbSearchScoringRuns.Text = StringDecoder.DecodeString("|\n;).z\u0013.?7)");
		this.cbSearchScoringRuns.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbSearchMemos
		// 
		this.cbSearchMemos.Checked = true;
		this.cbSearchMemos.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchMemos.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchMemos.Location = new System.Drawing.Point(312, 48);
		this.cbSearchMemos.Name = StringDecoder.DecodeString("7\u00145.?\u001C3?6>)\u00185\"");
		this.cbSearchMemos.Size = new System.Drawing.Size(88, 24);
		this.cbSearchMemos.TabIndex = 9;
		this.cbSearchMemos.Text = "Notes";
		// 
		// cbSearchPastMode
		// 
		this.cbSearchPastMode.Checked = true;
		this.cbSearchPastMode.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchPastMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchPastMode.Location = new System.Drawing.Point(424, 16);
		this.cbSearchPastMode.Name = StringDecoder.DecodeString("7\t?;(92\u0015.2?(\u00185\"");
		this.cbSearchPastMode.Size = new System.Drawing.Size(88, 24);
		this.cbSearchPastMode.TabIndex = 4;
		this.cbSearchPastMode.Text = StringDecoder.DecodeString("\u0015.|2?(");
		// 
		// cbSearchQuick
		// 
		this.cbSearchQuick.Checked = true;
		this.cbSearchQuick.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchQuick.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchQuick.Location = new System.Drawing.Point(16, 48);
		this.cbSearchQuick.Name = StringDecoder.DecodeString("7\u000B/391\u001C3?6>)\u00185\"");
		this.cbSearchQuick.Size = new System.Drawing.Size(88, 24);
		this.cbSearchQuick.TabIndex = 6;
		this.cbSearchQuick.Text = "Quick View";
		// 
		// cbSearchSubrecords
		// 
		this.cbSearchSubrecords.Checked = true;
		this.cbSearchSubrecords.CheckState = System.Windows.Forms.CheckState.Checked;
		this.cbSearchSubrecords.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbSearchSubrecords.Location = new System.Drawing.Point(424, 48);
		this.cbSearchSubrecords.Name = StringDecoder.DecodeString("7\t/8(?95(>)\u00185\"");
		this.cbSearchSubrecords.Size = new System.Drawing.Size(88, 24);
		this.cbSearchSubrecords.TabIndex = 10;
		this.cbSearchSubrecords.Text = StringDecoder.DecodeString("\t/8(?95(>)");
		// 
		// gbFormatting
		// 
		this.gbFormatting.Controls.Add(this.cbBox);
		this.gbFormatting.Controls.Add(this.cbLookInBeginning);
		this.gbFormatting.Controls.Add(this.cbMatchCase);
		this.gbFormatting.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.gbFormatting.Location = new System.Drawing.Point(8, 128);
		this.gbFormatting.Name = StringDecoder.DecodeString("7\u0015*.354)\u001D(5/*");
		this.gbFormatting.Size = new System.Drawing.Size(704, 56);
		this.gbFormatting.TabIndex = 3;
		this.gbFormatting.TabStop = false;
		this.gbFormatting.Text = StringDecoder.DecodeString("\u0015*.354)");
		// 
		// cbBox
		// 
		this.cbBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbBox.Location = new System.Drawing.Point(312, 24);
		this.cbBox.Name = StringDecoder.DecodeString("7\u000F)?\u0008?=/6;(\u001F\"*(?))354)\u00185\"");
		this.cbBox.Size = new System.Drawing.Size(152, 24);
		this.cbBox.TabIndex = 2;
		this.cbBox.Text = StringDecoder.DecodeString("\u000F)?z\u0008?|=/6;(z\u001F\"*(?))354)");
		this.cbBox.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbLookInBeginning
		// 
		this.cbLookInBeginning.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbLookInBeginning.Location = new System.Drawing.Point(112, 24);
		this.cbLookInBeginning.Name = StringDecoder.DecodeString("7\r256?\r5(>\u00185\"");
		this.cbLookInBeginning.Size = new System.Drawing.Size(128, 24);
		this.cbLookInBeginning.TabIndex = 1;
		this.cbLookInBeginning.Text = "Match Beginning";
		this.cbLookInBeginning.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// cbMatchCase
		// 
		this.cbMatchCase.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cbMatchCase.Location = new System.Drawing.Point(16, 24);
		this.cbMatchCase.Name = StringDecoder.DecodeString("7\u0017;.92\u0019;)?\u00185\"");
		this.cbMatchCase.Size = new System.Drawing.Size(96, 24);
		this.cbMatchCase.TabIndex = 0;
		this.cbMatchCase.Text = StringDecoder.DecodeString("\u0017;.92z|\u0019;)?");
		this.cbMatchCase.CheckedChanged += new System.EventHandler(this.cbSearchOptions_CheckedChanged);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 192);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(100, 18);
		this.label2.TabIndex = 4;
		this.label2.Text = StringDecoder.DecodeString("\t?|;(92z\u0008?)/6.)");
		// 
		// lvItems
		// 
		this.lvItems.AllowColumnReorder = true;
		this.lvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				   this.columnHeader1,
																				   this.columnHeader2,
																				   this.columnHeader3,
																				   this.columnHeader4});
		this.lvItems.FullRowSelect = true;
		this.lvItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvItems.HideSelection = false;
		this.lvItems.Location = new System.Drawing.Point(8, 208);
		this.lvItems.MultiSelect = false;
		this.lvItems.Name = StringDecoder.DecodeString("7\t?;(92\u0008?)/6.)\u00163).");
		this.lvItems.Size = new System.Drawing.Size(704, 176);
		this.lvItems.TabIndex = 5;
		this.lvItems.View = System.Windows.Forms.View.Details;
		this.lvItems.DoubleClick += new System.EventHandler(this.lvItems_DoubleClick);
		this.lvItems.SelectedIndexChanged += new System.EventHandler(this.lvItems_SelectedIndexChanged);
		// 
		// columnHeader1
		// 
		this.columnHeader1.Text = StringDecoder.DecodeString("\u0014;7?");
		this.columnHeader1.Width = 200;
		// 
		// columnHeader2
		// 
		this.columnHeader2.Text = StringDecoder.DecodeString("\u000E#*?");
		this.columnHeader2.Width = 100;
		// 
		// columnHeader3
		// 
		this.columnHeader3.Text = StringDecoder.DecodeString("\u001C3?6>");
		this.columnHeader3.Width = 100;
		// 
		// columnHeader4
		// 
		this.columnHeader4.Text = StringDecoder.DecodeString("\u000E?\".");
		this.columnHeader4.Width = 300;
		// 
		// label3
		// 
		this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.label3.Location = new System.Drawing.Point(8, 424);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(80, 18);
		this.label3.TabIndex = 8;
		this.label3.Text = StringDecoder.DecodeString("|\u0017;.9234=z\u000E?\".");
		// 
		// edData
		// 
		this.edData.AcceptsReturn = true;
		this.edData.AlwaysInEditMode = true;
		this.edData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
			| System.Windows.Forms.AnchorStyles.Bottom)));
		this.edData.HideSelection = false;
		this.edData.Location = new System.Drawing.Point(8, 440);
		this.edData.Multiline = true;
		this.edData.Name = StringDecoder.DecodeString("7\u0017;.9234=\u000E?\".\u001F>3.5(");
		this.edData.ReadOnly = true;
		this.edData.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.edData.HorizontalScrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.edData.Size = new System.Drawing.Size(704, 56);
		this.edData.TabIndex = 9;
		// 
		// btnOK
		// 
		this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnOK.AutoRepeat = true;
		this.btnOK.AutoRepeatDelay = 1000;
		this.btnOK.AutoRepeatInterval = 1000;
		this.btnOK.Location = new System.Drawing.Point(16, 504);
		this.btnOK.Name = StringDecoder.DecodeString("7\u001C34>\u0014?\".\u0018/..54");
		this.btnOK.TabIndex = 10;
		this.btnOK.Text = StringDecoder.DecodeString("|\u001C34>");
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(640, 504);
		this.btnCancel.Name = StringDecoder.DecodeString("7\u001965)?\u0018/..54");
		this.btnCancel.TabIndex = 14;
		this.btnCancel.Text = StringDecoder.DecodeString("\u001965)?");
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// btnOpen
		// 
		this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnOpen.Location = new System.Drawing.Point(104, 504);
		this.btnOpen.Name = StringDecoder.DecodeString("7\u000C3?-\u0013.?7\u0018/..54");
		this.btnOpen.TabIndex = 11;
		this.btnOpen.Text = StringDecoder.DecodeString("|\u000C3?-z\u0013.?7");
		this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
		// 
		// btnNext
		// 
		this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.btnNext.Location = new System.Drawing.Point(192, 504);
		this.btnNext.Name = StringDecoder.DecodeString("7\u0015*?4\u0018/..54");
		this.btnNext.Size = new System.Drawing.Size(80, 23);
		this.btnNext.TabIndex = 12;
		this.btnNext.Text = "Next Item";
		this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
		// 
		// label5
		// 
		this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.label5.Location = new System.Drawing.Point(8, 392);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(48, 23);
		this.label5.TabIndex = 6;
		this.label5.Text = StringDecoder.DecodeString("\u0014;7?`");
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// edSelectedItemObject
		// 
		this.edSelectedItemObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.edSelectedItemObject.Location = new System.Drawing.Point(48, 392);
		this.edSelectedItemObject.Name = StringDecoder.DecodeString("7\u0017;.92\u0014;7?\u001F>3.5(");
		this.edSelectedItemObject.ReadOnly = true;
		this.edSelectedItemObject.Size = new System.Drawing.Size(664, 20);
		this.edSelectedItemObject.TabIndex = 7;
		this.edSelectedItemObject.TabStop = false;
		this.edSelectedItemObject.Text = "";
		// 
		// lbSearch
		// 
		this.lbSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		this.lbSearch.Location = new System.Drawing.Point(328, 504);
		this.lbSearch.Name = StringDecoder.DecodeString("7\t?;(9234=\u0016;8?6");
		this.lbSearch.TabIndex = 13;
		this.lbSearch.Text = "";
		this.lbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lbSearch.Visible = false;
		// 
		// mbData
		// 
		this.mbData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
			| System.Windows.Forms.AnchorStyles.Bottom)));
		this.mbData.Location = new System.Drawing.Point(8, 440);
		this.mbData.Name = StringDecoder.DecodeString("7\u0008\u000E\u001C\u001954,?()354\u001954.(56");
		this.mbData.ReadOnly = true;
		this.mbData.Size = new System.Drawing.Size(704, 56);
		this.mbData.TabIndex = 15;
		this.mbData.TabStop = false;
		this.mbData.Text = "";
		// 
		// SearchResultsForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(720, 531);
		this.Controls.Add(this.lbSearch);
		this.Controls.Add(this.edSelectedItemObject);
		this.Controls.Add(this.edData);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.btnOpen);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.lvItems);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.gbFormatting);
		this.Controls.Add(this.gbOptions);
		this.Controls.Add(this.cbLookIn);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.btnNext);
		this.Controls.Add(this.mbData);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.DecodeString("~.23)t\u0013954"))));
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(728, 568);
		this.Name = StringDecoder.DecodeString("\t?;(92\u001E3;65=");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringDecoder.DecodeString("\u001B>,;49?>z\u001C34>");
		((System.ComponentModel.ISupportInitialize)(this.cbLookIn)).EndInit();
		this.gbOptions.ResumeLayout(false);
		this.gbFormatting.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.edData)).EndInit();
		this.ResumeLayout(false);

	}

	private void cbSearchOptions_CheckedChanged(object sender, System.EventArgs e)
	{
	}

	private void btnOK_Click(object sender, System.EventArgs e)
	{
		// The same button both starts and stops a scan, chosen by the running flag.
		if (mbRunningFind == false) {
			this.StartSearch ();
		}
		else {
			this.StopSearch ();
		}
	}

	private void cbLookIn_ValueChanged(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Shows details only for selections the user makes, not for those made while items are being
	/// added or reloaded.
	/// </summary>
	private void lvItems_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Don't select if we're trying to just update
		if (mChangingSearchIndex == true)
			return;

		this.ShowSelectedDetails ();
	}

	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		// The button is also the form's CancelButton, so Escape takes this same path into
		// OnClosing.
		this.Close ();
	}

	private void cbLookIn_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Empty, NoOp
	}

	private void SearchResultsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		// Empty, NoOp
	}

	/// <summary>
	/// The device manager must implement IFindObjectSelector, because the cast below is not
	/// checked. It receives the match's state and payload.
	/// </summary>
	private void btnOpen_Click(object sender, System.EventArgs e)
	{
		RegexMatchCursor item = this.GetSelectedResult;
		if (item != null && mDeviceManager != null) {
			((IFindObjectSelector)mDeviceManager).SelectFindObject (item.State, item.Payload);
		}
	}


	/// <summary>
	/// A double-click does the same as the open button and hands the selected match to
	/// SelectFindObject.
	/// </summary>
	private void lvItems_DoubleClick(object sender, System.EventArgs e)
	{
		RegexMatchCursor item = this.GetSelectedResult;
		if (item != null && mDeviceManager != null) {
			((IFindObjectSelector)mDeviceManager).SelectFindObject (item.State, item.Payload);
		}
	}

	/// <summary>
	/// Unlike the open button, this calls OpenFindObject with the selected match's state and
	/// payload.
	/// </summary>
	private void btnNext_Click(object sender, System.EventArgs e)
	{
		RegexMatchCursor item = this.GetSelectedResult;
		if (item != null && mDeviceManager != null) {
			((IFindObjectSelector)mDeviceManager).OpenFindObject(item.State, item.Payload);
		}
	}
}
