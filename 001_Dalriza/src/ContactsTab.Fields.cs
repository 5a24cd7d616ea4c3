using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

// The designer fields of ContactsTab that its code sets up and uses.
public partial class ContactsTab
{
	private NoteItemView contactsGrid;
}
