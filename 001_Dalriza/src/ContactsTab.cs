/*
 * A contacts tab whose one grid is registered with the base page. On save, pending grid edits are
 * committed first, and then every contact in a snapshot of the contacts collection is verified in
 * turn.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

public partial class ContactsTab : RecordEditorForm2.RecordFormBase
{
  public ContactsTab()
  {
    components = null;
    InitializeComponent();
  }

  protected override void InitializeControls()
  {
    base.InitializeControls();
    RegisterRecordGrid(contactsGrid);
  }

  protected override void SaveData()
  {
    base.SaveData();
    ((UltraGridBase)contactsGrid).UpdateData();
    // This runs after UpdateData, so values still being edited in the grid reach the contacts
    // before VerifyContact checks them.
    ArrayList snapshot = ((RecordCollection2)contacts).Snapshot();
    foreach (ProjectContact2 contact in snapshot)
    {
      contact.VerifyContact();
    }
  }

  protected override bool ValidateData()
  {
    if (!base.ValidateData())
    {
      return false;
    }

    return true;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    contactsGrid = new NoteItemView();
    ((ISupportInitialize)contactsGrid).BeginInit();
    SuspendLayout();
    ((Control)contactsGrid).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    ((UltraGridBase)contactsGrid).DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
    contactsGrid.SetLayoutKey(StringDecoder.DecodeString(""));
    ((Control)contactsGrid).Location = new System.Drawing.Point(8, 8);
    ((Control)contactsGrid).Name = StringDecoder.DecodeString("7\u001954.;9.)\u001D(3>");
    contactsGrid.SetCaption(StringDecoder.DecodeString("\u001954.;9.)"));
    contactsGrid.SetShowGroupBy(true);
    contactsGrid.SetShowFilter(true);
    ((Control)contactsGrid).Size = new System.Drawing.Size(552, 256);
    StatusBarHelper.SetStatusBarText(contactsGrid, StringDecoder.DecodeString(""));
    ((Control)contactsGrid).TabIndex = 0;
    ((Control)contactsGrid).Text = StringDecoder.DecodeString("\u001954.;9.)");
    Controls.Add(contactsGrid);
    Name = StringDecoder.DecodeString("\u000E\u0013\u001954.;9.)\n;=?");
    Size = new System.Drawing.Size(568, 272);
    StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
    ((ISupportInitialize)contactsGrid).EndInit();
    ResumeLayout(false);
  }
}
