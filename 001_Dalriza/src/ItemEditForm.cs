/*
 * Edits a record's name and description. LoadData runs the base load, then copies the entry from
 * GetRecordInformationForm into the name box and description editor. SaveData runs the base save,
 * then writes both controls back to that entry. Dispose releases the component container before
 * base disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;

public partial class ItemEditForm : RecordTabbedForm.HostFormAccessor
{

  public ItemEditForm()
  {
    components = null;
    this.InitializeComponent();
  }

  protected override void InitializeControls()
  {
    base.InitializeControls();
  }

  protected override void LoadData(bool isNew)
  {
    base.LoadData(isNew);
    TimeChartEntry entry = base.GetRecordInformationForm();
    this.nameTextBox.Text = entry.Name;
    this.descriptionEditor.Text = entry.Description;
  }

  protected override void SaveData()
  {
    base.SaveData();
    TimeChartEntry entry = base.GetRecordInformationForm();
    entry.Name = this.nameTextBox.Text;
    entry.Description = this.descriptionEditor.Text;
  }

  protected override bool ValidateData()
  {
    if (!base.ValidateData()) return false;

    return true;

  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  public string GetRecordTypeCode()
  {
    // Returns the live, unsaved text of the name box, so it reflects edits made since LoadData.
    return nameTextBox.Text;
  }

  private void InitializeComponent()
  {
    this.nameLabel = new System.Windows.Forms.Label();
    this.nameTextBox = new System.Windows.Forms.TextBox();
    this.descriptionLabel = new System.Windows.Forms.Label();
    this.descriptionEditor = new ActionTrackingBase();
    ((System.ComponentModel.ISupportInitialize)(this.descriptionEditor)).BeginInit();
    this.SuspendLayout();
    // 
    // nameLabel
    // 
    this.nameLabel.Location = new System.Drawing.Point(8, 8);
    this.nameLabel.Name = "_resultAreaCategoryName";
    this.nameLabel.Size = new System.Drawing.Size(40, 23);
    StatusBarHelper.SetStatusBarText(this.nameLabel, "");
    this.nameLabel.TabIndex = 0;
    this.nameLabel.Text = StringDecoder.DecodeString("|\u0014;7?`");
    this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // nameTextBox
    // 
    this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right);
    this.nameTextBox.Location = new System.Drawing.Point(48, 8);
    this.nameTextBox.Name = StringDecoder.DecodeString("7\u0014;7?\u001F>3.5(");
    this.nameTextBox.Size = new System.Drawing.Size(288, 20);
    StatusBarHelper.SetStatusBarText(this.nameTextBox, "");
    this.nameTextBox.TabIndex = 1;
    this.nameTextBox.Text = "";
    // 
    // descriptionLabel
    // 
    this.descriptionLabel.Location = new System.Drawing.Point(8, 40);
    this.descriptionLabel.Name = "_resultAreaCategoryDescription";
    this.descriptionLabel.Size = new System.Drawing.Size(64, 18);
    StatusBarHelper.SetStatusBarText(this.descriptionLabel, "");
    this.descriptionLabel.TabIndex = 2;
    this.descriptionLabel.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
    // 
    // descriptionEditor
    // 
    this.descriptionEditor.AcceptsReturn = true;
    this.descriptionEditor.AlwaysInEditMode = true;
    this.descriptionEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
      | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
    this.descriptionEditor.Location = new System.Drawing.Point(8, 56);
    this.descriptionEditor.Multiline = true;
    this.descriptionEditor.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
    this.descriptionEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
    this.descriptionEditor.a(System.Windows.Forms.ScrollBars.Vertical);
    this.descriptionEditor.Size = new System.Drawing.Size(328, 152);
    StatusBarHelper.SetStatusBarText(this.descriptionEditor, "");
    this.descriptionEditor.TabIndex = 3;
    // 
    // ItemEditForm
    // 
    this.Controls.Add(this.nameLabel);
    this.Controls.Add(this.nameTextBox);
    this.Controls.Add(this.descriptionEditor);
    this.Controls.Add(this.descriptionLabel);
    this.Name = "ResultAreaCategoryPropsPage";
    this.Size = new System.Drawing.Size(344, 216);
    StatusBarHelper.SetStatusBarText(this, "");
    ((System.ComponentModel.ISupportInitialize)(this.descriptionEditor)).EndInit();
    this.ResumeLayout(false);

  }
}
