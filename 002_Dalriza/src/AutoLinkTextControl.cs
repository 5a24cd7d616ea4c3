/*
 * Extends the TextControl editor with automatic link creation, its own context menu and deferred
 * loading of rich text. Keyword matches in pasted text (PasteText) and in each typed word
 * (OnKeyPress, LinkTypedWord) go to AutoLinkWords. It extends each match to the end of the word
 * with FindWordEnd, colours and underlines it, and replaces it with a HypertextLink. Clicking a
 * link opens it through GetBrowsableAddress when LinkOpensBrowser is set. Rich text given to
 * DocumentText before the handle exists waits in pendingText until OnHandleCreated loads it, or a
 * one-shot timer if that fails; the loading flag keeps OnChanged quiet meanwhile.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

using TXTextControl;

/// <summary>
/// This class extends the TXTextControl by a context menu and 
/// some additional features.
/// </summary>
public class AutoLinkTextControl : TextControl
{
	/// <summary>
	/// Rich text set through DocumentText before the control was created; OnHandleCreated or
	/// OnLoadTimerTick loads it and sets it back to null.
	/// </summary>
	private string pendingText;
	private ContextMenu linkContextMenu;
	/// <summary>
	/// Created only when loading in OnHandleCreated fails, and disposed after its first tick.
	/// </summary>
	private Timer loadTimer;
	/// <summary>
	/// True while pending text is loaded, so OnChanged does not pass change notifications on.
	/// </summary>
	private bool loading = false;
	private bool autoLinkEnabled = true;
	private bool linkOpensBrowser = true;
	/// <summary>
	/// Set by the first printable key after whitespace and cleared when whitespace is typed;
	/// typedWordStart then holds the selection start at that key, and LinkTypedWord checks from
	/// there to the input position.
	/// </summary>
	private bool hasTypedWord = false;
	private int typedWordStart = 0;
	/// <summary>
	/// Search strings for AutoLinkWords, matched case-sensitively; callers may add more through
	/// Keywords.
	/// </summary>
	private ArrayList keywords = new ArrayList();

	/// <summary>
	/// Fills the keyword list and attaches the menu from BuildContextMenu; HideSelection is turned
	/// off so the selection stays visible without focus.
	/// </summary>
	public AutoLinkTextControl() : base()
	{

		// Hyperlink recognition:
		// --------------------
		// Place words you want to recognize as hyperlinks 
		// in the collection: Keywords

		Keywords.Add( StringDecoder.DecodeString("2..*`u")); 
		Keywords.Add( StringDecoder.DecodeString("<36?`u")); 
		Keywords.Add( StringDecoder.DecodeString("7;36.5`")); 
		Keywords.Add( StringDecoder.DecodeString("2..*)`u")); 
		Keywords.Add( StringDecoder.DecodeString("4?-)`")); 
		Keywords.Add( StringDecoder.DecodeString("")); 
		Keywords.Add( StringDecoder.DecodeString("*254?`")); 
		Keywords.Add( StringDecoder.DecodeString(".?64?.`")); 
		Keywords.Add( StringDecoder.DecodeString("=5*2?(`")); 
		Keywords.Add( StringDecoder.DecodeString("2..*``")); 
		Keywords.Add( StringDecoder.DecodeString("---t"));

		HideSelection = false;

		ContextMenu contextMenu = this.BuildContextMenu();
		if ( contextMenu != null )
			ContextMenu = contextMenu;

	}
	/// <summary>
	/// Performs a paste operation of the clipboard content and adds a 
	/// hyperlink if the pasted string is recognized as a web address.
	/// </summary>
	public void PasteText()
	{
		// Captured before pasting, so together with the selection end after the paste it bounds
		// the inserted text for AutoLinkWords.
		int insertStart = Selection.Start;
		IDataObject dataObject;
		string text;

		try
		{
			// If the control's own paste throws, only a plain string from the clipboard is
			// inserted; clipboard errors are swallowed and the insert is skipped.
			base.Paste();
		}
		catch( Exception )
		{
			try
			{
				dataObject = Clipboard.GetDataObject();
				if ( dataObject != null
					&& dataObject.GetDataPresent( typeof( string ) ) )
				{
					text = dataObject.GetData( typeof( string ) ) as string;
					if ( text != null )
						Selection.Text = text;
				}
			}
			catch ( ExternalException )
			{ }
			catch ( Exception )
			{ }
		}

		// now check the content for addresses 
		int insertEnd = Selection.Start + Selection.Length;
		// Link detection errors are ignored, so the paste itself stands.
		try
		{
			this.AutoLinkWords( insertStart, insertEnd - insertStart );
		}
		catch ( Exception )
		{
		}

	}
	/// <summary>
	/// Returns the subtext beginning at <paramref name="start"/> and having 
	/// a length of <paramref name="length"/>.
	/// </summary>
	/// <param name="start">
	/// Start position of the subtext inside the complete content.
	/// </param>
	/// <param name="length">
	/// Length of the requested string. If this value is &lt; 0 the string 
	/// is read from <paramref name="start"/> to end.
	/// </param>
	/// <returns>
	/// Returns the subtext beginning at <paramref name="start"/> and having 
	/// a length of <paramref name="length"/>.
	/// </returns>
	public string GetTextRange( int start, int length )
	{
		StringBuilder result;
		TextCharCollection charCollection;
		int documentLength;
		TextChar currentChar;
		int i;

		// Handle small requests
		if ( length < 100 )
		{
			// Requests under 100 characters, negative lengths included, are read character by
			// character; a negative length is replaced by the document length and reading stops at
			// the document end.
			result = new StringBuilder( Math.Max( length, 0 ) );
			charCollection = TextChars;
			documentLength = charCollection.Count;
			if ( length < 0 )
				length = documentLength;

			for ( i = 0; i < length; ++i )
			{
				if ( ( start + i ) >= documentLength )
					break;
				// The collection is read at start + i + 1, one ahead of the text position.
				currentChar = charCollection[ start + i + 1 ];
				result.Append( currentChar.Char );
			}

			return result.ToString();
		}

		// Solution for large requests.
		// In this case we read the complete data.

		string text;
		// Larger requests save the whole document as plain text and cut from it; for start 5 and
		// length 200 in a 150-character text, the second branch returns the 145 characters from
		// position 5.
		Save( out text, StringStreamType.PlainText );	
		if ( text.Length > start + length )
			return text.Substring( start, length );
		else if ( text.Length > start  )
			return text.Substring( start );
		else
			return string.Empty;
	}
	/// <summary>
	/// Checks the content of the control for hyperlinks and adds a 
	/// hyperlink if an expression is found.
	/// </summary>
	/// <param name="insertStart">
	/// Begin of the text to check.
	/// </param>
	/// <param name="insertLength">
	/// Length of the text to check.
	/// </param>
	public void AutoLinkWords( int insertStart, int insertLength )
	{
		// With auto-linking off nothing happens. Otherwise each keyword is searched from
		// insertStart, and every match before the range end becomes a link unless it lies in a
		// link made during this call or in an existing link.
		if ( AutoLinkEnabled )
		{
			// The selection with its colour and underline is saved because linking selects and
			// reformats each match; it is restored only if a link was made.
			int saveStart = this.Selection.Start;
			int saveLength = this.Selection.Length;
			Color saveColor = this.Selection.ForeColor;
			FontUnderlineStyle saveUnderline = this.Selection.Underline;
			bool modified = false;

			int insertEnd = insertStart + insertLength;
			// Ranges linked during this call, so a later keyword found inside an earlier link is
			// skipped.
			ArrayList replacedRanges = new ArrayList();

			TextCharCollection chars = this.TextChars;
			int documentLength = chars.Count;
			bool interceptAccepted = true;
			string word;
			int findpos;
			foreach ( string o in keywords )
			{

				word = (string) o;

				findpos = insertStart;

				// Each pass moves findpos forward, by one or to the end of the new link, so the
				// loop ends once Find returns -1 or a match past the range.
				while ( ( ( findpos = this.Find( word, findpos, FindOptions.MatchCase | FindOptions.NoMessageBox ) ) >= 0 ) && ( findpos < insertEnd ) )
				{

					// check if ranges have already converted to hyperlink
					bool skip = false;
					foreach ( LinkRange range in replacedRanges )
					{
						if ( range.Contains( findpos ) )
						{
							findpos++;
							skip = true;
							break;
						}
					}
					if ( skip )
						continue;

					// Check if a hyperlink exists at findpos
					if ( interceptAccepted )
					{
						try
						{
							// A match from one position before an existing link's start up to its
							// end is skipped.
							if ( this.HypertextLinks.Count > 0 )
							{
								foreach ( HypertextLink hyperlink in this.HypertextLinks )
									if ( ( findpos >= hyperlink.Start - 1 ) && ( findpos < ( hyperlink.Start + hyperlink.Length ) ) )
									{
										findpos++;
										skip = true;
									}
							}
						}
						catch ( Exception )
						{
							// If reading the link collection fails once, existing links are no
							// longer checked for the rest of this call.
							interceptAccepted = false;
						}
					}
					if ( skip )
						continue;

					// Given the +1 offset used to read TextChars elsewhere, chars[findpos] is the
					// character just before the match; a keyword is linked only at insertStart or
					// after a character that is no letter or digit, so one inside a longer word is
					// passed over.
					if ( findpos == insertStart || !char.IsLetterOrDigit( chars[ findpos ].Char ) )
					{
						int linkStart = findpos;
						findpos++;
						// The link runs from the keyword start to the end returned by FindWordEnd,
						// searched from the next character and no further than the range end.
						findpos = FindWordEnd( chars, findpos, insertEnd, documentLength );
						this.Select( linkStart, findpos - linkStart );
						this.Selection.ForeColor = Color.Blue;
						this.Selection.Underline = FontUnderlineStyle.Single;
						replacedRanges.Add( new LinkRange( linkStart, findpos - linkStart ) );
						// The link takes the selected text as its text and a fixed decoded target,
						// which OnHypertextLinkClicked recognises; the selected text is then
						// cleared and the link added in its place.
						HypertextLink link = this.CreateLink( this.Selection.Text, StringDecoder.DecodeString("\u000F)?\u000E?\".") );
						this.Selection.Text = string.Empty;
						this.HypertextLinks.Add( link );
						modified = true;
						// Inserting the link may change the character count, so the count used by
						// FindWordEnd is read again.
						documentLength = chars.Count;
					}
					else
					{
						findpos++;
					}
				}
			}

			if ( modified )
			{
				this.Select( saveStart, saveLength );
				this.Selection.ForeColor = saveColor;
				this.Selection.Underline = saveUnderline;
			}
		}
	}

	protected override void Dispose( bool disposing )
	{
		if ( disposing )
		{
			// The menu is detached from the control before it is disposed.
			this.ContextMenu = null;
			if ( linkContextMenu != null )
			{
				linkContextMenu.Dispose();
				linkContextMenu = null;
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Returns the position where the address starting before
	/// <paramref name="position"/> ends.
	/// </summary>
	protected static int FindWordEnd( TextCharCollection chars, int position, int limit, int count )
	{
		// Scans while position is below count and not past limit, reading chars at position + 1.
		// Whitespace ends the word there. A character outside the IsPunctuationChar set sets end
		// to its own position; a second one in a row stops the scan, while one followed by a set
		// character stays inside the word. Starting at 11 over "x", ".", ",", the dot sets end to
		// 12 and the comma stops the scan, so 12 is returned.
		bool separatorSeen = false;
		int end = position;
		for ( ; position < count && position <= limit; position++ )
		{
			char current = chars[ position + 1 ].Char;
			if ( IsWhitespaceChar( current ) )
			{
				end = position;
				break;
			}
			if ( !IsPunctuationChar( current ) )
			{
				if ( separatorSeen )
					break;
				separatorSeen = true;
				end = position;
			}
			else
			{
				separatorSeen = false;
			}
		}
		// If the scan ran off the document or past limit with no trailing separator, the word ends
		// at the stopping position.
		if ( !separatorSeen )
		{
			if ( position == count || position > limit )
				end = position;
		}
		return end;
	}

	protected static bool IsWhitespaceChar( char c )
	{
		return char.IsWhiteSpace( c );
	}

	/// <summary>
	/// True for letters, digits and the listed symbols; FindWordEnd keeps these inside a word and
	/// treats any other non-whitespace character as a possible end.
	/// </summary>
	protected static bool IsPunctuationChar( char c )
	{
		if ( char.IsLetterOrDigit( c ) )
			return true;

		switch ( c )
		{
			case '#':
			case '$':
			case '%':
			case '&':
			case '*':
			case '+':
			case '-':
			case '/':
			case '=':
			case '@':
			case '\\':
			case '^':
			case '_':
			case '|':
			case '~':
				return true;
			default:
				return false;
		}
	}

	protected override void OnHandleCreated( EventArgs e )
	{
		try
		{
			try
			{
				// Set before the base call so events from loading the pending text do not reach
				// OnChanged; the finally block clears it even on failure.
				loading = true;
				try
				{
					// Errors from the base handle creation are ignored so the pending text is
					// still loaded.
					base.OnHandleCreated( e );
				}
				catch
				{
				}
				if ( pendingText != null )
				{
					Load( pendingText, StringStreamType.RichTextFormat );
					pendingText = null;
				}
			}
			catch
			{
				// If loading the pending text throws, the text is kept and retried by a 100 ms
				// timer.
				if ( pendingText != null )
				{
					loadTimer = new Timer();
					loadTimer.Tick += new EventHandler( this.OnLoadTimerTick );
					loadTimer.Interval = 100;
					loadTimer.Start();
				}
			}
		}
		finally
		{
			loading = false;
		}
	}

	protected HypertextLink CreateLink( string text, string target )
	{
		HypertextLink link = new HypertextLink( text, target );
		// Links made here can be deleted and edited and are shown as activated; both auto-linking
		// and the insert-link dialog create links through this method.
		link.Deleteable = true;
		link.DoubledInputPosition = true;
		link.Editable = true;
		link.ShowActivated = true;
		return link;
	}

	protected override void OnKeyPress( KeyPressEventArgs e )
	{
		base.OnKeyPress( e );
		// Whitespace ends the current word: it is checked for keywords, and word tracking starts
		// over with the next printable key.
		if ( char.IsWhiteSpace( e.KeyChar ) )
		{
			try
			{
				this.LinkTypedWord();
			}
			catch ( Exception )
			{
			}
			hasTypedWord = false;
		}
		else if ( !char.IsControl( e.KeyChar ) && !hasTypedWord )
		{
			hasTypedWord = true;
			typedWordStart = Selection.Start;
		}

		// A backspace at the document start removes an empty link at the input position and resets
		// colour and underline, so the next typed text does not carry the link format.
		if ( e.KeyChar == '\b' && InputPosition.TextPosition == 0 )
		{
			HypertextLink link = HypertextLinks.GetItem();
			if ( link != null && link.Text.Length == 0 )
			{
				HypertextLinks.Remove( link );
				Selection.Underline = FontUnderlineStyle.None;
				Selection.ForeColor = Color.Black;
			}
		}
	}

	protected override void OnHypertextLinkClicked( HypertextLinkEventArgs e )
	{
		bool handled = false;
		if ( this.LinkOpensBrowser )
		{
			string target = e.HypertextLink.Target;
			// Links made by AutoLinkWords carry this fixed target, so their visible text is used
			// as the address instead.
			if ( StringDecoder.DecodeString("\u000F)?\u000E?\".") == target )
				target = e.HypertextLink.Text;
			try
			{
				string address = GetBrowsableAddress( target );
				if ( address != null )
				{
					// Only http and https addresses are started; anything else, or a failure to
					// start, falls through to the base handler.
					Process.Start( address );
					handled = true;
				}
			}
			catch
			{
			}
		}
		if ( !handled )
			base.OnHypertextLinkClicked( e );
	}

	/// <summary>
	/// Returns the link target as an absolute web address, or null if the
	/// target is no http or https address (a local file, a network share,
	/// another scheme) or cannot be read.
	/// </summary>
	private static string GetBrowsableAddress( string target )
	{
		if ( target == null )
			return null;
		target = target.Trim();
		if ( target.Length == 0 )
			return null;

		Uri uri;
		if ( !Uri.TryCreate( target, UriKind.Absolute, out uri ) )
		{
			if ( !Uri.TryCreate( Uri.UriSchemeHttp + Uri.SchemeDelimiter + target, UriKind.Absolute, out uri ) )
				return null;
		}
		if ( uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps )
			return null;
		return uri.AbsoluteUri;
	}

	/// <summary>
	/// Converts the word typed since the last whitespace into a hyperlink
	/// if it is recognized as a web address.
	/// </summary>
	protected void LinkTypedWord()
	{
		if ( this.AutoLinkEnabled && hasTypedWord )
		{
			// The word spans from typedWordStart to the input position; if the caret is not past
			// that start, tracking is reset and nothing is checked.
			int position = InputPosition.TextPosition;
			if ( position > typedWordStart )
			{
				bool hideSelection = HideSelection;
				// The selection is hidden while AutoLinkWords selects and reformats the word, and
				// restored afterwards even if linking fails.
				HideSelection = true;
				try
				{
					try
					{
						this.AutoLinkWords( typedWordStart, position - typedWordStart );
					}
					catch ( Exception )
					{
					}
				}
				finally
				{
					HideSelection = hideSelection;
				}
			}
			else
			{
				hasTypedWord = false;
			}
		}
	}

	protected override void OnChanged( EventArgs e )
	{
		// Change notifications are dropped while pending text is loaded.
		if ( !loading )
			base.OnChanged( e );
	}

	protected ContextMenu BuildContextMenu()
	{
		// The menu is built once; each later call, and each Popup of the menu, only refreshes
		// which items are enabled.
		if ( linkContextMenu == null )
		{
			linkContextMenu = new ContextMenu();
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("|\u000F4>5"), new EventHandler( this.OnUndoClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("w") );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("\u0019/|."), new EventHandler( this.OnCutClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("|\u00195*#"), new EventHandler( this.OnCopyClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("|\n;).?"), new EventHandler( this.OnPasteClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("|\u001E?6?.?"), new EventHandler( this.OnDeleteClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("\n;).?z\n6;34z\u000E?|\"."), new EventHandler( this.OnPasteTextClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("w") );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString(""), new EventHandler( this.OnSelectAllClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("w") );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("\u00134)?(.z|\u0016341"), new EventHandler( this.OnInsertLinkClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString("|\u00134)?(.z\u001E;.?"), new EventHandler( this.OnInsertDateClick ) );
			linkContextMenu.MenuItems.Add( StringDecoder.DecodeString(""), new EventHandler( this.OnInsertDateTimeClick ) );
			linkContextMenu.Popup += new EventHandler( this.OnContextMenuPopup );
		}

		if ( linkContextMenu != null )
		{
			// Indexes follow the order items were added: items 1, 7 and 9 have no handler and are
			// left alone, cut and copy both follow CanCopy, and delete needs a non-empty
			// selection.
			linkContextMenu.MenuItems[ 0 ].Enabled = CanUndo;
			linkContextMenu.MenuItems[ 2 ].Enabled = CanCopy;
			linkContextMenu.MenuItems[ 3 ].Enabled = CanCopy;
			linkContextMenu.MenuItems[ 4 ].Enabled = CanPaste;
			linkContextMenu.MenuItems[ 5 ].Enabled = Selection != null && Selection.Length > 0;
			linkContextMenu.MenuItems[ 6 ].Enabled = true;
			linkContextMenu.MenuItems[ 8 ].Enabled = true;
			linkContextMenu.MenuItems[ 10 ].Enabled = true;
			linkContextMenu.MenuItems[ 11 ].Enabled = true;
			linkContextMenu.MenuItems[ 12 ].Enabled = true;
		}
		return linkContextMenu;
	}

	protected void OnContextMenuPopup( object sender, EventArgs e )
	{
		BuildContextMenu();
	}

	protected void OnUndoClick( object sender, EventArgs e )
	{
		Undo();
	}

	protected void OnCutClick( object sender, EventArgs e )
	{
		Cut();
	}

	protected void OnCopyClick( object sender, EventArgs e )
	{
		Copy();
	}

	protected void OnPasteClick( object sender, EventArgs e )
	{
		// Goes through PasteText so pasted keywords are linked; the plain-text paste item skips
		// linking.
		this.PasteText();
	}

	protected void OnDeleteClick( object sender, EventArgs e )
	{
		if ( Selection != null )
			Selection.Text = string.Empty;
	}

	protected void OnPasteTextClick( object sender, EventArgs e )
	{
		try
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			if ( dataObject != null && dataObject.GetDataPresent( typeof( string ) ) )
			{
				string text = dataObject.GetData( typeof( string ) ) as string;
				if ( text != null )
					Selection.Text = text;
			}
		}
		catch ( ExternalException )
		{ }
		catch ( Exception )
		{ }
	}

	protected void OnSelectAllClick( object sender, EventArgs e )
	{
		SelectAll();
	}

	protected void OnInsertLinkClick( object sender, EventArgs e )
	{
		string text = string.Empty;
		string target = string.Empty;
		// The dialog opens with empty text and target; an empty text is replaced by the target,
		// and a blank target or a full link collection adds nothing.
		using ( LinkDialog dialog = new LinkDialog() )
		{
			dialog.LinkText = text;
			dialog.LinkTarget = target;
			if ( DialogHelper.ShowDialog( dialog, null ) == DialogResult.OK )
			{
				text = dialog.LinkText;
				target = dialog.LinkTarget;
				if ( StringUtil.IsNullOrWhiteSpace( text ) )
					text = target;

				if ( HypertextLinks.CanAdd && !StringUtil.IsNullOrWhiteSpace( target ) )
				{
					Color saveColor = Selection.ForeColor;
					FontUnderlineStyle saveUnderline = Selection.Underline;
					try
					{
						// The selection is cleared and formatted so the new link replaces it in
						// blue underline; the earlier colour and underline are restored afterwards
						// even on failure.
						Selection.Text = string.Empty;
						Selection.ForeColor = Color.Blue;
						Selection.Underline = FontUnderlineStyle.Single;
						HypertextLink link = this.CreateLink( text, target );
						HypertextLinks.Add( link );
					}
					finally
					{
						Selection.ForeColor = saveColor;
						Selection.Underline = saveUnderline;
					}
				}
			}
		}
	}

	protected void OnInsertDateClick( object sender, EventArgs e )
	{
		Selection.Text = DateTime.Today.ToShortDateString();
	}

	protected void OnInsertDateTimeClick( object sender, EventArgs e )
	{
		DateTime now = DateTime.Now;
		// The decoded format receives the date as argument 0 and the time as argument 1.
		Selection.Text = string.Format( StringDecoder.DecodeString(""), now.ToShortDateString(), now.ToShortTimeString() );
	}

	/// <summary>
	/// Gets or sets the content of the control as rich text. Text set before
	/// the control is created is loaded when the handle is created.
	/// </summary>
	public string DocumentText
	{
		get
		{
			// Once created, a control whose Text is blank returns an empty string instead of saved
			// rich text; before creation, any pending text is returned.
			if ( Created )
			{
				if ( StringUtil.IsNullOrWhiteSpace( this.Text ) )
					return string.Empty;
				string text;
				Save( out text, StringStreamType.RichTextFormat );
				return text;
			}
			if ( pendingText != null )
				return pendingText;
			return string.Empty;
		}
		set
		{
			// Blank input clears both the pending text and the control; other text loads at once
			// if the control exists or waits in pendingText; OnChanged is raised in every case.
			if ( value == null || StringUtil.IsNullOrWhiteSpace( value ) )
			{
				pendingText = null;
				SelectAll();
				if ( Selection != null && Selection.Text != null )
					Selection.Text = string.Empty;
			}
			else if ( Created )
			{
				Load( value, StringStreamType.RichTextFormat );
			}
			else
			{
				pendingText = value;
			}
			OnChanged( EventArgs.Empty );
		}
	}

	public bool AutoLinkEnabled
	{
		get { return autoLinkEnabled; }
		set { autoLinkEnabled = value; }
	}

	public bool LinkOpensBrowser
	{
		get { return linkOpensBrowser; }
		set { linkOpensBrowser = value; }
	}

	public ArrayList Keywords
	{
		get { return keywords; }
	}

	public bool HasPendingText
	{
		get { return pendingText != null; }
	}

	/// <summary>
	/// Empties the control: its text, its links and any text waiting to be loaded.
	/// </summary>
	public void ResetContents()
	{
		pendingText = null;
		Clear();
	}

	/// <summary>
	/// Shows the notes of a record (as saved by the control).
	/// </summary>
	public void SetNotes( string notes )
	{
		DocumentText = notes;
	}

	private void OnLoadTimerTick( object sender, EventArgs e )
	{
		try
		{
			// The timer is stopped and disposed in the finally block, so the load is retried only
			// once whether it succeeds or not.
			loading = true;
			if ( pendingText != null )
			{
				Load( pendingText, StringStreamType.RichTextFormat );
				pendingText = null;
			}
		}
		finally
		{
			loading = false;
			if ( loadTimer != null )
			{
				loadTimer.Stop();
				loadTimer.Dispose();
				loadTimer = null;
			}
		}
	}

	protected class LinkRange
	{
		private int start;
		private int length;

		public LinkRange( int start, int length )
		{
			this.start = start;
			this.length = length;
		}

		public bool Contains( int position )
		{
			// The range is half-open: start 10 and length 4 contain positions 10 to 13.
			return position >= start && position < start + length;
		}
	}
}
