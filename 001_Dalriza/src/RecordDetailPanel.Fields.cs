using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// The designer part of the general page of the links and files form (210): the boxes of a file
/// item's title, place, folder, kinds, categories, keywords, dates, purge flag and description.
/// </summary>
public partial class RecordDetailPanel
{
	private System.ComponentModel.IContainer disposer;
	private UltraTextEditor titletextBox;
	private UltraComboEditor locationitemComboBox;
	private UltraComboEditor folderComboBox;
	private UltraComboEditor organizerTypeComboBox;
	private UltraComboEditor typeComboBox;
	private UltraTextEditor categoriestextBox;
	private UltraTextEditor keywordstextBox;
	private DateTimeInput creationdateinfoPanel;
	private DateTimeInput lastuseddateinfoPanel;
	private DateTimeInput reviewdateinfoPanel;
	private CheckBox needspurgingcheckbox;
	private UltraTextEditor descriptiontextBox;

	private void InitializeComponent()
	{
		this.titletextBox = new UltraTextEditor();
		this.locationitemComboBox = new UltraComboEditor();
		this.folderComboBox = new UltraComboEditor();
		this.organizerTypeComboBox = new UltraComboEditor();
		this.typeComboBox = new UltraComboEditor();
		this.categoriestextBox = new UltraTextEditor();
		this.keywordstextBox = new UltraTextEditor();
		this.creationdateinfoPanel = new DateTimeInput();
		this.lastuseddateinfoPanel = new DateTimeInput();
		this.reviewdateinfoPanel = new DateTimeInput();
		this.needspurgingcheckbox = new CheckBox();
		this.descriptiontextBox = new UltraTextEditor();
		this.SuspendLayout();
		Control[] rows = new Control[] { this.titletextBox, this.locationitemComboBox, this.folderComboBox,
			this.organizerTypeComboBox, this.typeComboBox, this.categoriestextBox, this.keywordstextBox,
			this.creationdateinfoPanel, this.lastuseddateinfoPanel, this.reviewdateinfoPanel, this.needspurgingcheckbox };
		// Each box beside its label; the purge check box carries its own text.
		string[] captions = { "Title", "Location", "Folder", "Folder type", "Type", "Categories", "Keywords",
			"Created", "Last used", "Review", null, "Description" };
		for (int i = 0; i < captions.Length; i++)
		{
			if (captions[i] != null)
			{
				Label caption = new Label();
				caption.Text = captions[i];
				caption.Location = new Point(8, 11 + i * 28);
				caption.Size = new Size(96, 16);
				this.Controls.Add(caption);
			}
		}
		for (int i = 0; i < rows.Length; i++)
		{
			rows[i].Location = new Point(112, 8 + i * 28);
			rows[i].Size = new Size(360, 22);
			rows[i].TabIndex = i;
			this.Controls.Add(rows[i]);
		}
		this.needspurgingcheckbox.Text = "Needs purging";
		this.descriptiontextBox.Multiline = true;
		this.descriptiontextBox.Location = new Point(112, 8 + rows.Length * 28);
		this.descriptiontextBox.Size = new Size(360, 96);
		this.descriptiontextBox.TabIndex = rows.Length;
		this.Controls.Add(this.descriptiontextBox);
		this.Size = new Size(484, 420);
		this.ResumeLayout(false);
	}
}
