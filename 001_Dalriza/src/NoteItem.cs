/*
 * NoteItem is the concrete note record. Its public constructors stamp a new note with the current
 * time and a default subject, and the protected DataRow constructor leaves loaded rows as they
 * are. It maps NoteFlag values to display colours and to abbreviation strings and back. It keeps a
 * plain-text NoteText in step with the Notes text and gives the information form host the key and
 * editor type the note opens with.
 */
using System;
using Dalriza.Record;
using Dalriza.Achieve.EFL;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


/// <summary>
///This Component decribes a Note.
/// </summary>
public class NoteItem : Note, IInformationFormHost
{
    public class NoteRecordDefaults : Note.NoteDescriptor
    {
        public NoteRecordDefaults()
        {
        }
    }
    
    public NoteItem(PlannerDatabase parentDatabase)
        : base((DataSetBase)parentDatabase)
    {
        this.InitializeNote();
    }
    
    public NoteItem(NoteItem sourceNote)
        : base((Note)sourceNote)
    {
        this.InitializeNote();
    }
    
    public NoteItem(DataRowView theRowView)
        : base(theRowView.Row)
    {
        this.InitializeNote();
    }
    
    /// <summary>
    /// Skips InitializeNote, unlike the public constructors, so rows read from the table keep their
    /// stored date and subject.
    /// </summary>
    protected NoteItem(DataRow theRow)
        : base(theRow)
    {
    }
    
    /// <summary>
    /// Only a note without a date is stamped. Date becomes the current time, and the subject gets a
    /// formatted default only when ResourceAssociation.IsNull reports it unset as well.
    /// </summary>
    private void InitializeNote()
    {
        // Initialize values (except those in parent record)
        if (!this.HasDate) {
            this.Date = DateTime.Now;
            if (ResourceAssociation.IsNull(this.Subject)) {
                this.Subject = TextFormatter.Format(StringDecoder.DecodeString("\u00145.?\u0013.?7\u0005\u001E?<;/6.\t/80?9."), StringDecoder.DecodeString("\u001D?4?(;6"));
            }
        }
    }
    
    /// <summary>
    /// Returns the display Color for a flag. None and any value outside the listed cases both give
    /// Black.
    /// </summary>
    public static Color FlagToString(NoteFlag theFlag)
    {
        switch (theFlag)
        {
            case NoteFlag.Blue:
                return Color.Blue;

            case NoteFlag.Cyan:
                return Color.DarkCyan;

            case NoteFlag.Done:
                return Color.DarkGray;

            case NoteFlag.Green:
                return Color.DarkGreen;

            case NoteFlag.None:
                return Color.Black;

            case NoteFlag.Orange:
                return Color.DarkOrange;

            case NoteFlag.Purple:
                return Color.Purple;

            case NoteFlag.Red:
                return Color.Red;

            case NoteFlag.Yellow:
                return Color.Gold;

            default:
                return Color.Black;
        }
    }
    
    public override string Keywords {
        get {
            return base.Keywords;
        }
        set {
            // The value passes through ResourceAssociation.GetNonNull before it reaches the base
            // property.
            base.Keywords = ResourceAssociation.GetNonNull(value);
        }
    }
    
    /// <summary>
  /// Returns or sets a abbreviation that represents the flag, if any.  
  /// </summary>
  [RecurringCalendarEvent("AbbreviatedFlagText")]
  public virtual string AbbreviatedFlagText {
        get {
            switch (this.Flag) 
			{
				case NoteFlag.None:
					return string.Empty;
				case NoteFlag.Done:
					return StringDecoder.DecodeString("\u001E");
				case NoteFlag.Blue:
					return StringDecoder.DecodeString("\u0018");
				case NoteFlag.Cyan:
					return StringDecoder.DecodeString("\u0019");
				case NoteFlag.Green:
					return StringDecoder.DecodeString("\u001D");
				case NoteFlag.Orange:
					return StringDecoder.DecodeString("\u0015");
				case NoteFlag.Purple:
					return StringDecoder.DecodeString("\n");
				case NoteFlag.Red:
					return StringDecoder.DecodeString("\u0008");
				case NoteFlag.Yellow:
					return StringDecoder.DecodeString("\u0003");
				default:
					return string.Empty;
			}
			
        }
        // Only the first letter counts after upper-casing and trimming, so "  green" becomes
        // "GREEN" and sets Green. Null or a blank string sets None, and any other first letter, N
        // included, leaves Flag unchanged.
        set {
            if (value == null) {
				this.Flag = NoteFlag.None;
				return;
			}
			string theData = value.ToUpper().Trim();
			if (theData.Length > 0) {
				if (theData[0] == 'D') {
					this.Flag = NoteFlag.Done;
					return;
				}
				if (theData[0] == 'B') {
					this.Flag = NoteFlag.Blue;
					return;
				}
				if (theData[0] == 'C') {
					this.Flag = NoteFlag.Cyan;
					return;
				}
				if (theData[0] == 'G') {
					this.Flag = NoteFlag.Green;
					return;
				}
				if (theData[0] == 'O') {
					this.Flag = NoteFlag.Orange;
					return;
				}
				if (theData[0] == 'P') {
					this.Flag = NoteFlag.Purple;
					return;
				}
				if (theData[0] == 'R') {
					this.Flag = NoteFlag.Red;
					return;
				}
				if (theData[0] == 'Y') {
					this.Flag = NoteFlag.Yellow;
					return;
				}
			}
			else {
				this.Flag = NoteFlag.None;
			}
        }
    }
    
    public override string Notes {
        get {
            return base.Notes;
        }
        // Stores the rich text first and then rebuilds NoteText from it with StripRtfToText, so
        // both always change together.
        set {
            base.Notes = value;
            this.NoteText = AssignmentCodes.StripRtfToText(value);
        }
    }

    // A note as a result of the advanced find: shown in the notes window, opened in form 220.
    public bool CanDisplayInMainForm {
        get {
            return true;
        }
    }
    
    public int FindDisplayViewContainerId {
        get {
            // 16 if NoteItemId equals ViewContext.Project, else 12 (the notes window).
            if (this.NoteItemId.Equals(ViewContext.Project))
                return 16;
            else
                return 12;
        }
    }
    
    public bool CanOpenInformationForm {
        get {
            return true;
        }
    }
    
    /// <summary>
    /// Returns RecordId as the key together with RecordEditorForm as the editor type.
    /// </summary>
    public void GetInformationFormDetails(out object entityId, out int screenNumber, out Type typeOfForm)
    {
        entityId = this.RecordId;
        screenNumber = 220;
        typeOfForm = typeof(RecordEditorForm);
    }

    /// <summary>Searches the note's fields but NoteText, the plain copy of the Notes the search reads as text already.</summary>
    public override void PerformSearch(ISearchCriteria request, System.Collections.ArrayList fields, string recordDisplayName, string recordTypeDisplayName, string path, object key, object items, object searchFilter)
    {
        // Builds a new list, so the caller's fields list stays unchanged. Each entry is cast to
        // PropertyInfo by the loop.
        System.Collections.ArrayList searched = new System.Collections.ArrayList();
        foreach (System.Reflection.PropertyInfo field in fields)
            if (field.Name != "NoteText")
                searched.Add(field);
        base.PerformSearch(request, searched, recordDisplayName, recordTypeDisplayName, path, key, items, searchFilter);
    }
}
