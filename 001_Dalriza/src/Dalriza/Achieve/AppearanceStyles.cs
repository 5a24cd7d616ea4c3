/*
 * Static helpers for a grid-based planner UI, plus the shared interfaces, delegates and enums the
 * views use. The appearance fields are built once in the static constructor and reused by every
 * grid row. ApplyCellAppearance picks one of them from a record's priority range and deleted
 * state, and sets a fore colour from the view context. Other helpers open or reactivate record
 * forms, fill a resource combo, guard one process-wide value with a lock, and substitute term
 * tokens. Every fixed string is passed through StringDecoder, which XORs it back to text at run
 * time.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using Infragistics.Win.Misc;

using Dalriza.Achieve;
using Dalriza.Achieve.Outlook;
using Dalriza.Achieve.Sync;
using Dalriza.Record;
using Infragistics.Win.UltraWinEditors;

public partial class AppearanceStyles
{
    /// <summary>
    /// Built from one decoded character plus the record suffix, and ContainsSearchKey matches
    /// against it; it is a static field that is not read-only, so it can be reassigned at run time.
    /// </summary>
    static public string SearchKey = StringDecoder.DecodeString("W") + SyncItemRecord.SearchKeySuffix;
	static public readonly Color NavyColor = Color.Navy;
	static public readonly Color PurpleColor = Color.Purple;
	static public readonly Color BlackColor = Color.Black;
	static public readonly Color GrayColor = Color.Gray;
	static public readonly Color EmptyColor = Color.Empty;
	static public readonly Color DarkGrayColor = Color.DarkGray;
	
	/// <summary>
	/// Each priority range has four shared Appearance objects: plain, bold, strikeout, and bold
	/// with strikeout. ApplyCellAppearance hands these same instances to rows, so a change to one
	/// of them shows on every row that uses it.
	/// </summary>
	private static Appearance defaultAppearance;
	
	private static Appearance defaultBoldAppearance;
	
	private static Appearance defaultStrikeoutAppearance;
	
	private static Appearance defaultBoldStrikeoutAppearance;
	
	private static Appearance highAppearance;
	
	private static Appearance highBoldAppearance;
	
	private static Appearance highStrikeoutAppearance;
	
	private static Appearance highBoldStrikeoutAppearance;
	
	private static Appearance aboveNormalAppearance;
	
	private static Appearance aboveNormalBoldAppearance;
	
	private static Appearance aboveNormalStrikeoutAppearance;
	
	private static Appearance aboveNormalBoldStrikeoutAppearance;
	
	private static Appearance normalAppearance;
	
	private static Appearance normalBoldAppearance;
	
	private static Appearance normalStrikeoutAppearance;
	
	private static Appearance normalBoldStrikeoutAppearance;
	
	private static Appearance belowNormalAppearance;
	
	private static Appearance belowNormalBoldAppearance;
	
	private static Appearance belowNormalStrikeoutAppearance;
	
	private static Appearance belowNormalBoldStrikeoutAppearance;
	
	private static Appearance lowAppearance;
	
	private static Appearance lowBoldAppearance;
	
	private static Appearance lowStrikeoutAppearance;
	
	private static Appearance lowBoldStrikeoutAppearance;
	
	private static Appearance deletedAppearance;
	
	private static Appearance deletedBoldAppearance;
	
	private static Appearance purgedAppearance;
    
	private static Appearance purgedBoldAppearance;
    
    /// <summary>
    /// Shared by all threads through the Get, Set, Clear and Has methods, each of which locks on
    /// the type object.
    /// </summary>
    private static object syncedValue = null;
    
    /// <summary>
    /// Runs once before first use, so the font flags are fixed afterwards; only ForeColor on the
    /// priority appearances is changed later, by ApplyCellAppearance. Deleted styles are strikeout
    /// on dark gray and purged styles are italic on dark gray.
    /// </summary>
    static AppearanceStyles()
    {
        defaultAppearance = new Appearance();
        defaultBoldAppearance = new Appearance();
        defaultBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        defaultStrikeoutAppearance = new Appearance();
        defaultStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        defaultBoldStrikeoutAppearance = new Appearance();
        defaultBoldStrikeoutAppearance.FontData.Bold = DefaultableBoolean.True;
        defaultBoldStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        highAppearance = new Appearance();
        highBoldAppearance = new Appearance();
        highBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        highStrikeoutAppearance = new Appearance();
        highStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        highBoldStrikeoutAppearance = new Appearance();
        highBoldStrikeoutAppearance.FontData.Bold = DefaultableBoolean.True;
        highBoldStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        aboveNormalAppearance = new Appearance();
        aboveNormalBoldAppearance = new Appearance();
        aboveNormalBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        aboveNormalStrikeoutAppearance = new Appearance();
        aboveNormalStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        aboveNormalBoldStrikeoutAppearance = new Appearance();
        aboveNormalBoldStrikeoutAppearance.FontData.Bold = DefaultableBoolean.True;
        aboveNormalBoldStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        normalAppearance = new Appearance();
        normalBoldAppearance = new Appearance();
        normalBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        normalStrikeoutAppearance = new Appearance();
        normalStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        normalBoldStrikeoutAppearance = new Appearance();
        normalBoldStrikeoutAppearance.FontData.Bold = DefaultableBoolean.True;
        normalBoldStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        belowNormalAppearance = new Appearance();
        belowNormalBoldAppearance = new Appearance();
        belowNormalBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        belowNormalStrikeoutAppearance = new Appearance();
        belowNormalStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        belowNormalBoldStrikeoutAppearance = new Appearance();
        belowNormalBoldStrikeoutAppearance.FontData.Bold = DefaultableBoolean.True;
        belowNormalBoldStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        lowAppearance = new Appearance();
        lowBoldAppearance = new Appearance();
        lowBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        lowStrikeoutAppearance = new Appearance();
        lowStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        lowBoldStrikeoutAppearance = new Appearance();
        lowBoldStrikeoutAppearance.FontData.Bold = DefaultableBoolean.True;
        lowBoldStrikeoutAppearance.FontData.Strikeout = DefaultableBoolean.True;
        deletedAppearance = new Appearance();
        deletedAppearance.FontData.Strikeout = DefaultableBoolean.True;
        deletedAppearance.ForeColor = AppearanceStyles.DarkGrayColor;
        deletedBoldAppearance = new Appearance();
        deletedBoldAppearance.FontData.Strikeout = DefaultableBoolean.True;
        deletedBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        deletedBoldAppearance.ForeColor = AppearanceStyles.DarkGrayColor;
        purgedAppearance = new Appearance();
        purgedAppearance.FontData.Italic = DefaultableBoolean.True;
        purgedAppearance.ForeColor = AppearanceStyles.DarkGrayColor;
        purgedBoldAppearance = new Appearance();
        purgedBoldAppearance.FontData.Italic = DefaultableBoolean.True;
        purgedBoldAppearance.FontData.Bold = DefaultableBoolean.True;
        purgedBoldAppearance.ForeColor = AppearanceStyles.DarkGrayColor;
    }
    
	private AppearanceStyles()
	{
	}
	
    /// <summary>
    /// Interleaves the low 16 bits of the two values byte by byte, high bytes first. For example,
    /// first 0x1234 and second 0xABCD give 0x12000000 | 0xAB0000 | 0x3400 | 0xCD = 0x12AB34CD. Bits
    /// above 16 in either input are dropped. If the high byte of first is 0x80 or more, the int
    /// result is negative.
    /// </summary>
    public static int PackColorPair(int first, int second)
	{
		return ((first & 0xFF00) << 0x10) | ((second & 0xFF00) << 8) | ((first & 0xFF) << 8) | (second & 0xFF);
	}

	/// <summary>
	/// Chooses one shared Appearance and assigns it to the whole row's CellAppearance. The base
	/// choice is bold or plain, with strikeout when deleted. Priority colours and the gray deleted
	/// or purged styles are applied only when usePriorityColors is set. Bold needs both emphasize
	/// and allowBold.
	/// </summary>
	public static void ApplyCellAppearance(ViewContext context, UltraGridRow row, int priority, bool isDeleted, bool emphasize, bool usePriorityColors, bool allowBold, bool isPendingPurge)
	{
		PriorityRange range = RecordBase.GetPriorityRange(priority);
		Appearance appearance = null;
		// When the view hides deleted items, a deleted record is treated as pending purge. For
		// example, isDeleted true with ShowDeletedItems false becomes the default style, or the
		// gray italic purged style if priority colours are on. With a null context the record
		// stays deleted and gets strikeout.
		if((isDeleted == true) && (context != null && context.GetSettings().ShowDeletedItems() == false))
		{
			isPendingPurge = true;
			isDeleted = false;
		}
		// This is the result when usePriorityColors is false. In that case a pending purge alone
		// still gets the plain default style.
		appearance = (((emphasize == true) && (allowBold != false))?(isDeleted?AppearanceStyles.defaultBoldStrikeoutAppearance:AppearanceStyles.defaultBoldAppearance):(isDeleted?AppearanceStyles.defaultStrikeoutAppearance:AppearanceStyles.defaultAppearance));

		// 指定がない場合は色分けしない
		if (usePriorityColors)
		{
			// Inside this branch isDeleted is always false, so only the plain and bold variants
			// are reached. Here context must be non-null for the A to D ranges.
			if (isDeleted == false && isPendingPurge == false)
			{
				Color color;
				switch (range)
				{
					case PriorityRange.As:
						// The colour is read from the context on every call and written onto the
						// shared appearance. Every row in the A range therefore follows the latest
						// colour setting.
						color = context.GetHighPriorityColor();
						appearance = (emphasize == true && allowBold != false) ? (isDeleted ? AppearanceStyles.highBoldStrikeoutAppearance : AppearanceStyles.highBoldAppearance) : (isDeleted ? AppearanceStyles.highStrikeoutAppearance : AppearanceStyles.highAppearance);
						// The comparison skips a write when the colour is unchanged, and only then
						// is the shared object modified.
						if (appearance.ForeColor != color)
							appearance.ForeColor = color;
						break;
					case PriorityRange.Bs:
						color = context.GetAboveNormalPriorityColor();
						appearance = (emphasize == true && allowBold != false) ? (isDeleted ? AppearanceStyles.aboveNormalBoldStrikeoutAppearance : AppearanceStyles.aboveNormalBoldAppearance) : (isDeleted ? AppearanceStyles.aboveNormalStrikeoutAppearance : AppearanceStyles.aboveNormalAppearance);
						if (appearance.ForeColor != color)
							appearance.ForeColor = color;
						break;
					case PriorityRange.Cs:
						color = context.GetNormalPriorityColor();
						appearance = (emphasize == true && allowBold != false) ? (isDeleted ? AppearanceStyles.normalBoldStrikeoutAppearance : AppearanceStyles.normalBoldAppearance) : (isDeleted ? AppearanceStyles.normalStrikeoutAppearance : AppearanceStyles.normalAppearance);
						if (appearance.ForeColor != color)
							appearance.ForeColor = color;
						break;
					case PriorityRange.Ds:
						color = context.GetBelowNormalPriorityColor();
						appearance = (emphasize == true && allowBold != false) ? (isDeleted ? AppearanceStyles.belowNormalBoldStrikeoutAppearance : AppearanceStyles.belowNormalBoldAppearance) : (isDeleted ? AppearanceStyles.belowNormalStrikeoutAppearance : AppearanceStyles.belowNormalAppearance);
						if (appearance.ForeColor != color)
							appearance.ForeColor = color;
						break;
					case PriorityRange.Unprioritized:
						// No priority uses Color.Empty, so the grid's inherited fore colour is
						// used.
						color = AppearanceStyles.EmptyColor;
						// Records with no priority reuse the low-priority appearance objects.
						appearance = (emphasize == true && allowBold != false) ? (isDeleted ? AppearanceStyles.lowBoldStrikeoutAppearance : AppearanceStyles.lowBoldAppearance) : (isDeleted ? AppearanceStyles.lowStrikeoutAppearance : AppearanceStyles.lowAppearance);
						if (appearance.ForeColor != color)
							appearance.ForeColor = color;
						break;
					// Any other range keeps the default appearance chosen above, with no colour.
					default:
						break;
				}
			}
			else
			{
				// データが削除されているなら灰色はっきりで表示
				if (isDeleted) appearance = (emphasize == true && allowBold != false) ? AppearanceStyles.deletedBoldAppearance : AppearanceStyles.deletedAppearance;
				// データが永久に削除されるなら灰色斜体で表示
				else if (isPendingPurge) appearance = (emphasize == true && allowBold != false) ? AppearanceStyles.purgedBoldAppearance : AppearanceStyles.purgedAppearance;
			}
		}

		// The row and every other row given the same range and flags reference one Appearance
		// instance.
		row.CellAppearance = appearance;
	}

    /// <summary>
    /// Same as the full overload with requireRecordId set to true, so an empty record id returns
    /// null before any form is looked up.
    /// </summary>
    public static RecordInformationForm OpenOrActivateForm(ViewContext context, int formKind, object recordId, System.Type formType, bool initialFlag)
    {
        return OpenOrActivateForm(context, formKind, recordId, formType, true, initialFlag);
    }
    
    /// <summary>
    /// Returns either the already open form for this kind and record, brought to the front, or a
    /// newly created and shown one. It returns null when a required record id is empty or the
    /// edition check fails.
    /// </summary>
    public static RecordInformationForm OpenOrActivateForm(ViewContext context, int formKind, object recordId, System.Type formType, bool requireRecordId, bool initialFlag)
    {
        if(requireRecordId && !RecordBase.HasValue(recordId))
            return null;
        EditionManager current;
        // The goal form (80) and the metric form (250) need the goal module of the edition. Without
        // it the reference is given back and no form opens.
        if(formKind == 80 || formKind == 250)
        {
            current = EditionManager.Get();
            if(current.IsReady() == false)
            {
                EditionManager.ReleaseReference();
                return null;
            }
        }
        // A form that was found but has already been disposed is not reused; a new one is created
        // in its place.
        RecordInformationForm form = context.FindOpenForm(formKind, recordId);
        if(form != null && form.IsDisposed == false)
            form.Activate();
        else
        {
            System.Type localType1 = formType;
            // The form type needs a constructor taking the context, the record id and the flag in
            // this order, or Activator.CreateInstance throws. The cast throws if the type is not a
            // RecordInformationForm.
            object[] localObjects = new object[3];
            localObjects[0] = context;
            localObjects[1] = recordId;
            localObjects[2] = initialFlag;
            form = (RecordInformationForm)System.Activator.CreateInstance(localType1, localObjects);
            if(form != null)
            {
                form.Show();
                // The form is registered after Show, so a later call with the same kind and record
                // id finds it through FindOpenForm.
                context.RegisterOpenForm(formKind, recordId, form);
            }
        }
        return form;
    }

	public static string GetAppFilePath(string fileName)
	{
		// Builds the path as the startup folder, then a decoded subfolder name, then fileName.
		// Path.Combine returns fileName on its own if it is already rooted.
		return Path.Combine(Path.Combine(Application.StartupPath, StringDecoder.DecodeString("\u0008?*5(.\u000E?7*6;.?)")), fileName);
	}

	/// <summary>
	/// Adds resource items, keyed by resource id, to the combo without clearing existing items, so
	/// calling it twice lists each resource twice. With a parent pool only that pool's resources
	/// are listed; without one, every work resource is listed.
	/// </summary>
	public static void PopulateResourceCombo(UltraComboEditor combo, PlannerDatabase database, object parentId, object selectedId)
	{
		if (RecordBase.HasValue(parentId))
		{
			// Becomes true once the selected id is known to be in the list. It starts true when
			// there is no selection, because nothing then needs adding.
			bool flag = !RecordBase.HasValue(selectedId);
			// If the pool id is not found, no pool resources are added, but the selected resource
			// can still be appended below.
			ResourceRecord2 pool = (ResourceRecord2) ((DataSetBase)database).TableOf(DataSetBase.RecordType.ResourcePoolsTable)[parentId];
			if (pool != null)
			{
				foreach (Resource2 resource in pool.Resources)
				{
					if (!flag &&
						  resource.ResourceId.Equals(selectedId))
					{
						flag = true;
					}
					((UltraComboEditor)combo).Items.Add(resource.ResourceId, resource.ResourceName);
				}
			}
			// 選択状態なのにflagがおちたままだったら、読み込まれていないことになるので、あとたす。
			if (RecordBase.HasValue(selectedId) && !flag)
			{
				// The selected resource is outside the pool, so it is looked up among all work
				// resources and added with a decoded suffix on its name. If it is not found there
				// either, nothing is added.
				Resource2 selectedResource = (Resource2) ((DataSetBase)database).TableOf(DataSetBase.RecordType.WorkResourcesTable)[selectedId];
				if(selectedResource != null)
					((UltraComboEditor)combo).Items.Add(selectedId, selectedResource.ResourceName + StringDecoder.DecodeString("p"));
			}
		}
		else
		{
			foreach (Resource2 resource2 in ((DataSetBase)database).TableOf(DataSetBase.RecordType.WorkResourcesTable).GetAllTableRecords())
			{
				((UltraComboEditor)combo).Items.Add(resource2.ResourceId, resource2.ResourceName);
			}
		}
		// Selection is attempted even when the selected id was never added to the items.
		if (RecordBase.HasValue(selectedId))
		{
			combo.SelectMatchingItem(selectedId, 0);
		}
	}
    
    /// <summary>
    /// Reads the shared value under the type lock; null means no value is set.
    /// </summary>
    public static object GetSyncedValue()
    {
        lock(typeof(AppearanceStyles))
        {
            return syncedValue;
        }
    }

    /// <summary>
    /// Replaces the value atomically and returns the old one, so a caller can restore it later.
    /// </summary>
    public static object SetSyncedValue(object value)
    {
        lock(typeof(AppearanceStyles))
        {
            object previous = syncedValue;
            syncedValue = value;
            return previous;
        }
    }
    
    /// <summary>
    /// Same as SetSyncedValue(null): it returns what was stored and leaves the field empty.
    /// </summary>
    public static object ClearSyncedValue()
    {
        lock(typeof(AppearanceStyles))
        {
            object previous = syncedValue;
            syncedValue = null;
            return previous;
        }
    }
    
    /// <summary>
    /// The nested lock in GetSyncedValue is taken by the same thread. Monitor locks are reentrant,
    /// so this does not block.
    /// </summary>
    public static bool HasSyncedValue()
    {
    	lock (typeof (AppearanceStyles))
    	{
    		return GetSyncedValue() != null;
    	}
    }

    /// <summary>
    /// Forwards to the three-argument overload with a fixed decoded string and 10.0F.
    /// </summary>
    public static string GetLocalizedText(string str)
    {
        return GetLocalizedText(str, StringDecoder.DecodeString("\u001B(3;6"), 10.0F);
    }

    /// <summary>
    /// Sets four tokens: the plural term as-is and lower-cased, then the singular term as-is and
    /// lower-cased. ToLower uses the current culture.
    /// </summary>
    public static void WriteRecordTokens(Intention target, ViewContext context)
    {
        target.SetToken(StringDecoder.DecodeString("\u001E(?;7)"), context.GetPluralTerm());
        target.SetToken(StringDecoder.DecodeString(">(?;7)"), context.GetPluralTerm().ToLower());
        target.SetToken(StringDecoder.DecodeString("\u001E(?;7"), context.GetSingularTerm());
        target.SetToken(StringDecoder.DecodeString(">(?;7"), context.GetSingularTerm().ToLower());
    }

    public static void WriteRecordTokens(NoteItemView target, ViewContext context)
    {
        target.SetToken(StringDecoder.DecodeString("\u001E(?;7)"), context.GetPluralTerm());
        target.SetToken(StringDecoder.DecodeString(">(?;7)"), context.GetPluralTerm().ToLower());
        target.SetToken(StringDecoder.DecodeString("\u001E(?;7"), context.GetSingularTerm());
        target.SetToken(StringDecoder.DecodeString(">(?;7"), context.GetSingularTerm().ToLower());
    }

    /// <summary>
    /// The plural tokens must be replaced first. Each encoded plural token is the matching singular
    /// token plus one more character, and XOR decoding keeps that prefix. Replacing the singular
    /// token first would leave a stray trailing character wherever a plural token stood.
    /// </summary>
    public static void ReplaceLabelTokens(Label label, ViewContext context)
    {
        label.Text = label.Text.Replace(StringDecoder.DecodeString("\u001E(?;7)"), context.GetPluralTerm());
        label.Text = label.Text.Replace(StringDecoder.DecodeString(">(?;7)"), context.GetPluralTerm().ToLower());
        label.Text = label.Text.Replace(StringDecoder.DecodeString("\u001E(?;7"), context.GetSingularTerm());
        label.Text = label.Text.Replace(StringDecoder.DecodeString(">(?;7"), context.GetSingularTerm().ToLower());
    }
    
    /// <summary>
    /// This uses culture-sensitive string.IndexOf, and a null str throws.
    /// </summary>
    public static bool ContainsSearchKey(string str)
    {
        int index = str.IndexOf(AppearanceStyles.SearchKey);
        if (index >= 0)
            return true;
        return false;
    }
}

public class EmptyPlaceholder
{
    public EmptyPlaceholder()
    {
    }
}

internal static partial class StringDecoder
{
    /// <summary>
    /// XORs each character with 0x5A, working from the last character to the first. Applying it
    /// twice gives the input back. Interning makes equal decoded strings share one instance.
    /// </summary>
    internal static string DecodeString(string s)
    {
        int i;
        char[] ac = s.ToCharArray();
        for(i = ac.Length; --i >= 0;)
            ac[i] = (char)(ac[i] ^ 0x5A);
        return string.Intern(new string(ac));
    }
}

public interface IInformationFormHost
{
    bool CanDisplayInMainForm { get; }

    int FindDisplayViewContainerId { get; }

    bool CanOpenInformationForm { get; }

    void GetInformationFormDetails(out object recordId, out int formKind, out System.Type formType);
}

public interface IRecordViewHost
{
    void FocusViewSelectorClient();

    ArrayList GetRecordViewList();

    ArrayList GetRecordViewFilters(RecordView recordView);

    void SelectRecordView(RecordView recordView);

    long GetCurrentRecordViewId();

    void DeleteRecordView(RecordView recordView);

    Hashtable GetRecordViewFilterShortcutTable();

    bool RecordViewSupportsOrColumnFilters(RecordView recordView);

    event EventHandler CurrentRecordViewChanged;
}

public interface IFindObjectDisplay
{
    bool ShowFindObject(object findObject);
}

public interface IReminderTaskDisplay
{
    void DisplayReminderTasks(object tasks);
}

public interface INoteViewerHost
{
    bool HasCurrentNoteViewerItem { get; }

    /// <summary>
    /// Takes a flag and a state object by reference; SaveCurrentNoteViewerItemNotes accepts
    /// parameters of the same types.
    /// </summary>
    string GetCurrentNoteViewerItemNotes(ref bool flag, ref object state);

    bool SaveCurrentNoteViewerItemNotes(string notes, bool flag, object state);

    event EventHandler CurrentNoteViewerItemChanged;
}

public interface IFindObjectSelector
{
    void SelectFindObject(object findObject, object context);

    void OpenFindObject(object findObject, object context);
}

public interface IKeywordsEditor
{
    string GetKeywords();

    void SetKeywords(string keywords);
}

public interface ISyncContinuation
{
    /// <summary>
    /// Exposes a frequency as an int next to the check method; the implementer defines its unit.
    /// </summary>
    int ContinueWithSyncTestFrequency { get; }

    bool ShouldContinueWithSync();
}

public interface INodeVisibility
{
    bool IsNodeVisible(RecordNode node);

    /// <summary>
    /// Together with IsNodeVisible, these two flags let a tree filter widen the visible set beyond
    /// the nodes that match directly.
    /// </summary>
    bool ShowParentsOfVisibleNodes { get; }

    bool ShowChildrenOfHiddenParents { get; }
}

public interface IImportAppointmentProcessor
{
    SyncItemResultStatus ProcessImportAppointment(AppointmentWrapper processingData, OutlookPreferences preferences, ref bool shouldCommit);
}

public interface IImportEmailProcessor
{
    SyncItemResultStatus ProcessImportEmail(MailSyncItem processingData, OutlookPreferences preferences, ref bool shouldCommit);
}

public interface IImportContactProcessor
{
    SyncItemResultStatus ProcessImportContact(ContactWrapper processingData, OutlookPreferences preferences, ref bool shouldCommit);
}

public interface IImportTaskProcessor
{
    void ProcessImportTask(OutlookTaskWrapper processingData, OutlookPreferences preferences, ref bool shouldCommit);
}

public interface IFindMatchNotifier
{
    bool NotifyFindMatches();
    
    bool NotifyMatchFound(RegexMatchCursor matchPair);
}

public delegate void ObjectEventHandler(object sender, ActiveSyncMessageEventArgs e);

public delegate void ItemEventHandler(object sender, OutlineChangedEventArgs e);

namespace Dalriza.Achieve
{
	public enum AchieveExceptions
	{
		ExceptionBase = 100000,
		/// <summary>
		/// Codes are offsets from ExceptionBase, so StandardIFRecordNotFound is 100001.
		/// </summary>
		StandardIFRecordNotFound = ExceptionBase + 1,
	}
}

internal class LookupTables
{
	/// <summary>
	/// None of these tables is created here; each stays null until another piece of code assigns
	/// it.
	/// </summary>
	internal static Hashtable RecordViewTable;

	internal static Hashtable FilterTable;

	internal static Hashtable ShortcutTable;
    
    internal static Hashtable LookupTable;

    internal static Hashtable CacheTable;
}

namespace Dalriza.Achieve {
public enum CommandActionLevels
{
    /// <summary>
    /// Values rise from 0 to 10 to 100, so the levels order by size.
    /// </summary>
    NonUpdateRecordChange = 0,
    UpdateRecordChange = 10,
    MajorModelChange = 100,
}


/// <summary>
/// Each member is the starting number of a block of command ids. Under Actions, the sub-blocks from
/// TaskActions to OutlineActions are 75 apart.
/// </summary>
public enum CommandBase
{
	File =  1,
    Edit = 500,
    View = 1000,
    ViewGoto = 1250,
    ProjectActions = 1500,
	GoalView = 2000,
	Tools = 3000,
	Window = 3250,
	Help = 3500,
    Actions = 4000,
    TaskActions = 4075,
    WishActions = 4150,
    ContactActions = 4225,
    MetricActions = 4300,
    TaskChooser = 4375, 
    TaskInformation = 4450, 
    OutlineActions = 4525,
	Record = 5000,
	StandardInformation = 9000,
	WizardInformation = 9500,
	ProjectInformation = 10000,
	AppointmentInformation = 15000,
	WeekView = 20000,
	TimeChartInformation = 25000,
	WeeklyPlanningWizard = 30000,
	GoalInformation = 40000,
}

/// <summary>
/// The enum is backed by long because StandardInformationForm is 0x100000014 (4294967316), which
/// does not fit in an int.
/// </summary>
public enum CommandContexts : long
{
    Main = 1,
    ProjectView = 2,
    TaskView = 3,
    WeekView = 4,
    ResultAreaView = 5,
    WishListView = 6,
    GoalView = 8,
    FileOrganizerView = 9,
    NotesView = 10,
    ContactView = 11,
    MetricsView = 12,
    MasterOutlineView = 13,
    WizardInformationForm = 100,
    AppointmentInformation = 1000,
    ProjectInformation = 2000,
    TaskInformation = 3000,
    ResultAreaInformation = 4000,
    WishInformation = 5000,
    TimeChartInformation = 6000,
    WeeklyPlanningWizard = 7000,
    DailyPlanningWizard = 8000,
    GoalInformation = 9000,
    ProjectTaskCaptureWizard = 10000,
    NextActionCaptureWizard = 10100,
    TaskChooser = 11000,
    StandardInformationForm = 0x100000014,
}
}
