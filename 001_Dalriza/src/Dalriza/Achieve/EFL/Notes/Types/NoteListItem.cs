/*
 * Extends Note as a list item that converts a note's flag to and from a color and a short text
 * form, and stores keywords in filtered form. Three constructors build it from a PlannerDatabase,
 * from another NoteListItem, or from a DataRow. The first two also call RecordTypeCode, while the
 * DataRow constructor does not. Notes only passes through to the base.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.EFL;
namespace Dalriza.Achieve.EFL.Notes.Types
{
	[ColumnName("Title")]
    [ColumnName("Notes")]
    public class NoteListItem
		: Note
	{
		public NoteListItem(PlannerDatabase otherDataRecord)
			: base(otherDataRecord)
		{
            RecordTypeCode();
		}
		public NoteListItem(NoteListItem otherRecord)
			: base(otherRecord)
		{
            RecordTypeCode();
		}
        public NoteListItem(DataRow dataRow)
            : base(dataRow)
		{
		}
		/// <summary>
		/// None and any value not listed fall through to Black, so unflagged notes are drawn in
		/// black.
		/// </summary>
		public static System.Drawing.Color FlagColor(NoteFlag flag)
		{
			switch (flag)
			{
				case NoteFlag.Blue:
					return Color.Blue;
				case NoteFlag.Cyan:
					return Color.DarkCyan;
				case NoteFlag.Done:
					return Color.DarkGray;
				case NoteFlag.Green:
					return Color.DarkGreen;
				case NoteFlag.Orange:
					return Color.DarkOrange;
				case NoteFlag.Purple:
					return Color.Purple;
				case NoteFlag.Red:
					return Color.Red;
				case NoteFlag.Yellow:
					return Color.Gold;
			}
			return Color.Black;
		}
        public override string Keywords
        {
            get
            {
                return base.Keywords;
            }
            set
            {
                // The value goes through KeywordFilter.LowerCaseUniqueSortedLines before the base
                // stores it, so reading Keywords back returns the filtered form rather than the
                // raw input.
                base.Keywords = KeywordFilter.LowerCaseUniqueSortedLines(value);
            }
        }
		[RecurringCalendarEvent("AbbreviatedFlagText")]
        public virtual string AbbreviatedFlagText
		{
			get
			{
				// None and any unlisted flag give an empty string, and every other flag gives its
				// own decoded string.
				switch (Flag)
				{
					case NoteFlag.None: return string.Empty;
					case NoteFlag.Done: return StringDecoder.DecodeString("\u001E");
					case NoteFlag.Blue: return StringDecoder.DecodeString("\u0018");
					case NoteFlag.Cyan: return StringDecoder.DecodeString("\u0019");
					case NoteFlag.Green: return StringDecoder.DecodeString("\u001D");
					case NoteFlag.Orange: return StringDecoder.DecodeString("\u0015");
					case NoteFlag.Purple: return StringDecoder.DecodeString("\n");
					case NoteFlag.Red: return StringDecoder.DecodeString("\u0008");
					case NoteFlag.Yellow: return StringDecoder.DecodeString("\u0003");
					default: return string.Empty;
				}
			}
			set
			{
				if (value == null)
				{
					Flag = NoteFlag.None;
					return;
				}

				// Only the first character counts after upper-casing and trimming: " green"
				// becomes "GREEN" and sets Green, and "Gold" also sets Green. A first letter not
				// tested below, such as "X", leaves Flag unchanged, and only null or blank input
				// clears it to None.
				string valueUpper = value.ToUpper().Trim();
				if (valueUpper.Length > 0)
				{
					if (valueUpper[0] == 'D') 
					{
						Flag = NoteFlag.Done;
						return;
					}
					if (valueUpper[0] == 'B') 
					{
						Flag = NoteFlag.Blue;
						return;
					}
					if (valueUpper[0] == 'C') 
					{
						Flag = NoteFlag.Cyan;
						return;
					}
					if (valueUpper[0] == 'G') 
					{
						Flag = NoteFlag.Green;
						return;
					}
					if (valueUpper[0] == 'O') 
					{
						Flag = NoteFlag.Orange;
						return;
					}
					if (valueUpper[0] == 'P') 
					{
						Flag = NoteFlag.Purple;
						return;
					}
					if (valueUpper[0] == 'R') 
					{
						Flag = NoteFlag.Red;
						return;
					}
					if (valueUpper[0] == 'Y') 
					{
						Flag = NoteFlag.Yellow;
						return;
					}
				}
				else
				{
					Flag = NoteFlag.None;
				}
			}
		}
        public override string Notes
        {
            get
            {
                return base.Notes;
            }
            set
            {
                base.Notes = value;
            }
        }
		/// <summary>
		/// A nested Note.NoteDescriptor subtype whose constructor takes no arguments and does
		/// nothing.
		/// </summary>
		public class BaseRecordPlaceholder
			: Note.NoteDescriptor
		{
			public BaseRecordPlaceholder()
			{
			}
		}
	}
}
