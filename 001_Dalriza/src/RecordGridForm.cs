/*
 * A tab page that shows the record's contacts in a single grid. InitializeControls registers the
 * grid after base setup. SaveData writes the grid's pending edits to the records and then verifies
 * each contact. Opening a grid row edits that contact in a modal dialog and refreshes the grid.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

public partial class RecordGridForm : RecordDetailForm4.ParentFormTab
{
	#region Form Variables
	private System.ComponentModel.IContainer components;
	private NoteItemView contactsGrid;
	#endregion
	#region Constructors
	public RecordGridForm()
	{
		components = null;
		InitializeComponent();
	}
	#endregion
	#region Form Method Override
	protected override void InitializeControls()
	{
		base.InitializeControls();
		RegisterRecordGrid(contactsGrid);
	}
	#endregion
	#region Save Data/Record Method
	protected override void SaveData()
	{
		// Pending grid edits are committed before the snapshot is taken, so the verification sees
		// them.
		base.SaveData();
		contactsGrid.UpdateData();
		ArrayList contacts = contactRecords.Snapshot();
		// Every item must be a ProjectContact, or the foreach cast throws.
		foreach (ProjectContact contact in contacts)
		{
			contact.VerifyContact();
		}
	}
	#endregion
	#region Validate Data/Field Method
	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}
		return true;
	}
	#endregion
	#region Grid Methods
	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		// Rows opened in any other grid are ignored here.
		if (grid == contactsGrid)
		{
			ProjectContact contact = (ProjectContact)contactsGrid.GetRecordFromRow(row);
			if (contact != null)
			{
				// The dialog is disposed whether or not it is accepted; the contact changes only
				// when the dialog returns OK.
				using (RecordEditDialog3 dialog = new RecordEditDialog3())
				{
					dialog.LoadRecord(contact);
					if (DialogHelper.ShowDialog(dialog, null) == DialogResult.OK)
					{
						dialog.SaveRecord(contact);
						contactsGrid.Refresh();
					}
				}
			}
		}
	}
	#endregion
	#region Dispose
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion
	#region Layout
	private void InitializeComponent()
	{
		this.contactsGrid = new NoteItemView();
		((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).BeginInit();
		this.SuspendLayout();
		//
		// contactsGrid
		//
		this.contactsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
		this.contactsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.contactsGrid.SetToolTip(StringDecoder.DecodeString(""));
		this.contactsGrid.Location = new System.Drawing.Point(8, 8);
		this.contactsGrid.Name = StringDecoder.DecodeString("7\u001954.;9.)\u001D(3>");
		this.contactsGrid.SetCaption(StringDecoder.DecodeString("\u001954.;9.)"));
		this.contactsGrid.SetShowCaption(true);
		this.contactsGrid.ShowRowNumbers = true;
		this.contactsGrid.Size = new System.Drawing.Size(552, 256);
		StatusBarHelper.SetStatusBarText(this.contactsGrid, StringDecoder.DecodeString(""));
		this.contactsGrid.TabIndex = 0;
		this.contactsGrid.Text = StringDecoder.DecodeString("\u001954.;9.)");
		//
		// RecordGridForm
		//
		this.Controls.Add(this.contactsGrid);
		this.Name = StringDecoder.DecodeString("\n\u0013\u001954.;9.)\n;=?");
		this.Size = new System.Drawing.Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}
