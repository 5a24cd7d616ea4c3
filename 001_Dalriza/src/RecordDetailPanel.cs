/*
 * Edits one FileItem record as a part of RecordEditForm. LoadData reads every FileItem row of the
 * main database and fills the location, folder and type combo boxes with the distinct values
 * found. It then copies the current record's fields into the controls, and SaveData writes the
 * controls back to that same record. The record is reached through GetInformationForm on the host
 * form, so the panel must sit on a RecordEditForm before either method runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Dalriza;
using Dalriza.Achieve;
using Dalriza.Achieve.DWP;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

public partial class RecordDetailPanel:RecordEditForm.RecordEditFormPart  {
	public RecordDetailPanel() {
		disposer=null;
		
		this.InitializeComponent();
	}

	protected override void InitializeControls() {
		base.InitializeControls();

		// The list is cleared first so that repeated initialization does not add the FolderType
		// items twice.
		organizerTypeComboBox.Items.Clear();

		EnumBinder.AddCustomizedItems(organizerTypeComboBox,typeof(Dalriza.Achieve.EFL.FolderType));
	}

	protected override void LoadData(bool insert) {
		base.LoadData(insert);

		// Each hashtable remembers the values already added to its combo box, so a value shared by
		// many records appears once. For records with locations A, B, A, the list becomes A, B in
		// first-seen order.
		Hashtable plocations=new Hashtable();
		Hashtable pfolders=new Hashtable();
		Hashtable ptypes=new Hashtable();

		// The rows are taken as a FileItem array before the three combo boxes are cleared and
		// refilled.
		FileItem[] porganizers=(FileItem[]) ((DataSetBase) GetMainDatabase()).TableOf(DataSetBase.RecordType.FileItemsTable).Select((Dalriza.Record.RecordSelectCriteria) null).ToArray(typeof(FileItem));

		locationitemComboBox.Items.Clear();
		folderComboBox.Items.Clear();
		typeComboBox.Items.Clear();

		foreach (FileItem i_organizer in porganizers) {
			String plocation=i_organizer.Location;
			String pfolder=i_organizer.Folder;
			String ptype=i_organizer.Type;

			// Location, Folder and Type must not be null here, because Hashtable.ContainsKey
			// throws on a null key.
			if (!plocations.ContainsKey(plocation)) {
				plocations[plocation]=true;
				locationitemComboBox.Items.Add(plocation,plocation);
			}

			if (!pfolders.ContainsKey(pfolder)) {
				pfolders[pfolder]=true;
				folderComboBox.Items.Add(pfolder,pfolder);
			}

			if (!ptypes.ContainsKey(ptype)) {
				ptypes[ptype]=true;
				typeComboBox.Items.Add(ptype,ptype);
			}
		}

		FileItem porganizer=base.GetInformationForm();

		titletextBox.Text=porganizer.Title;
		locationitemComboBox.Text=porganizer.Location;
		folderComboBox.Text=porganizer.Folder;
		organizerTypeComboBox.SelectMatchingItem(porganizer.FolderType,0);
		typeComboBox.Text=porganizer.Type;
		categoriestextBox.Text=porganizer.Categories;
		keywordstextBox.Text=porganizer.Keywords;
		// Each date panel gets the value together with its Has flag, so a record without that date
		// can be shown as empty.
		creationdateinfoPanel.SetDate(porganizer.CreationDate,porganizer.HasCreationDate);
		lastuseddateinfoPanel.SetDate(porganizer.LastUseDate,porganizer.HasLastUseDate);
		reviewdateinfoPanel.SetDate(porganizer.ReviewDate,porganizer.HasReviewDate);
		needspurgingcheckbox.Checked=porganizer.NeedsPurging;
		descriptiontextBox.Text=porganizer.Description;
	}

	protected override void SaveData() {
		base.SaveData();

		FileItem porganizer=base.GetInformationForm();

		porganizer.Title=titletextBox.Text;
		porganizer.Location=locationitemComboBox.Text;
		porganizer.Folder=folderComboBox.Text;
		// FolderType is overwritten only when an item is selected; otherwise the record keeps its
		// previous value.
		if (organizerTypeComboBox.SelectedItemValue!=null) {
			porganizer.FolderType=(Dalriza.Achieve.EFL.FolderType) organizerTypeComboBox.SelectedItemValue;
		}
		porganizer.Type=typeComboBox.Text;
		porganizer.Categories=categoriestextBox.Text;
		porganizer.Keywords=keywordstextBox.Text;
		// CreationDate is left unchanged when its panel has no date, while LastUseDate and
		// ReviewDate below are set to DateTime.MinValue in that case.
		if (creationdateinfoPanel.HasDate) {
			porganizer.CreationDate=creationdateinfoPanel.Value;
		}
		if (lastuseddateinfoPanel.HasDate) {
			porganizer.LastUseDate=lastuseddateinfoPanel.Value;
		} else {
			porganizer.LastUseDate=DateTime.MinValue;
		}
		if (reviewdateinfoPanel.HasDate) {
			porganizer.ReviewDate=reviewdateinfoPanel.Value;
		} else {
			porganizer.ReviewDate=DateTime.MinValue;
		}
		porganizer.NeedsPurging=needspurgingcheckbox.Checked;
		porganizer.Description=descriptiontextBox.Text;
	}

	/// <summary>
	/// Only the base validation applies; this panel adds no checks of its own.
	/// </summary>
	protected override bool ValidateData() {
		if (!base.ValidateData()) {
			return false;
		}

		return true;
	}

	protected override void Dispose(bool disposing) {
		if (disposing) {
			// The constructor sets disposer to null, so it is disposed only if something assigns
			// it later.
			if (disposer!=null) {
				disposer.Dispose();
			}
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Returns the title text box content, which RecordEditForm.UpdateCaption uses to build the
	/// window caption.
	/// </summary>
	public new String IsDetailsEnabled() {
		return titletextBox.Text;
	}
}
