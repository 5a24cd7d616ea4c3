using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// The sync item's own record life (new, copy, from a row), its dates, and the dialogs the
/// synchronization shows.
/// </summary>
public partial class SyncItemRecord
{
	/// <summary>A new sync item in the database's sync items table.</summary>
	public SyncItemRecord( PlannerDatabase database )
	{
		database.MasterSyncItems.InitializeRecord( this );
	}

	/// <summary>A copy of the sample under a new id.</summary>
	public SyncItemRecord( SyncItemRecord sample )
	{
		sample.Database.MasterSyncItems.DuplicateRecord( sample, this );
	}

	public SyncItemRecord( DataRow row ) : base( row )
	{
	}

	/// <summary>The record's id (column 0).</summary>
	public virtual Guid SyncItemId
	{
		get
		{
			object value = this[ 0 ];
			return value is DBNull ? Guid.Empty : (Guid) value;
		}
		set { this[ 0 ] = value; }
	}

	/// <summary>When the pair was last synchronized; DateTime.MinValue before the first time.</summary>
	public virtual DateTime LastSyncDate
	{
		get
		{
			object value = this[ 7 ];
			return value is DBNull ? DateTime.MinValue : (DateTime) value;
		}
		set { this[ 7 ] = value; }
	}

	/// <summary>The mail client item's modification time seen at the last synchronization; DateTime.MinValue before.</summary>
	public virtual DateTime LastExternalItemModificationDate
	{
		get
		{
			object value = this[ 9 ];
			return value is DBNull ? DateTime.MinValue : (DateTime) value;
		}
		set { this[ 9 ] = value; }
	}

	/// <summary>Whether the pair has been synchronized before (it has a last sync date).</summary>
	public bool HasBeenLinked()
	{
		return this.HasLastSyncDate;
	}

	/// <summary>The line break the notes and summaries are joined and split with.</summary>
	public static readonly string a = System.Environment.NewLine;

	/// <summary>What follows the key's first character in the text the search key is looked for in: the line break above.</summary>
	public static string SearchKeySuffix
	{
		get { return a; }
	}

	/// <summary>The name under which the program's side of a sync conflict is shown.</summary>
	public static string AchieveLinkValue
	{
		get { return TextFormatter.Format( "AchieveLinkValue", System.Windows.Forms.Application.ProductName ); }
	}

	/// <summary>Whether caught errors are thrown on (a debugger is attached).</summary>
	public static bool IsDebugMode()
	{
		return ErrorHandler.IsDebugMode();
	}

	/// <summary>The program's name as the synchronization's messages show it.</summary>
	public static string ApplicationName
	{
		get { return System.Windows.Forms.Application.ProductName; }
	}

	public static DialogResult ShowMessageBox( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton )
	{
		return MessageBox.Show( text, caption, buttons, icon, defaultButton );
	}

	public static DialogResult ShowMessage( string text, string caption )
	{
		return MessageBox.Show( text, caption );
	}

	public static void ShowError( string text )
	{
		MessageBox.Show( text, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
	}

	/// <summary>Shows the form as a dialog centred on the owner (on the screen without one).</summary>
	public static DialogResult ShowResultWithParent( Form form, IWin32Window owner )
	{
		form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
		return owner != null ? form.ShowDialog( owner ) : form.ShowDialog();
	}

	/// <summary>Shows the form as a dialog centred on the owner (on the screen without one).</summary>
	public static DialogResult CenterOrSetLocation( Form form, IWin32Window owner )
	{
		return ShowResultWithParent( form, owner );
	}

	/// <summary>Shows the form as a dialog centred on the owner (on the screen without one).</summary>
	public static DialogResult ShowDialog( Form form, IWin32Window owner )
	{
		return ShowResultWithParent( form, owner );
	}

	/// <summary>Shows the form as a dialog centred on the owner (on the screen without one).</summary>
	public static DialogResult ShowModal( Form form, IWin32Window owner )
	{
		return ShowResultWithParent( form, owner );
	}

	public static DialogResult ShowMsg( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
	{
		return MessageBox.Show( text, caption, buttons, icon );
	}

	/// <summary>
	/// Reads back the colour names the records store (Color.Name: a known colour's name, or the
	/// eight hex digits of an unnamed colour's ARGB value).
	/// </summary>
	public static class ColorConverter
	{
		/// <summary>The colour of the name; the default for an empty or unreadable name.</summary>
		public static System.Drawing.Color ToColor( string name, System.Drawing.Color defaultColor )
		{
			if( string.IsNullOrEmpty( name ) )
				return defaultColor;
			int argb;
			if( name.Length == 8 && int.TryParse( name, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out argb ) )
				return System.Drawing.Color.FromArgb( argb );
			System.Drawing.Color color = System.Drawing.Color.FromName( name );
			return color.IsKnownColor ? color : defaultColor;
		}
	}
}
