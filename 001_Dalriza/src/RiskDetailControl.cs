/*
 * Edits a result area's name, priority text, description, importance with its reason, category,
 * label colouring and default resource, as one panel of a record detail form. LoadData copies the
 * record into the editors and fills both combo lists from the main database, but only on the
 * initial load. SaveData copies the editors back. ValidateData adds an integer check on the
 * importance text to the base checks. The label sample control holds the label colours across
 * loading, the edit dialog and saving.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dalriza.Common.Layout;

public class RiskDetailControl : RecordDetailForm.RecordDetailPanel
{
	private Label nameLabel;
	private TextBox nameEditor;
	private Label categoryLabel;
	private ChartSelectorCombo categoryEditor;
	private Panel contentPanel;
	private Panel descriptionPanel;
	private ActionTrackingBase descriptionEditor;
	private Label descriptionLabel;
	private Panel importancePanel;
	private ActionTracking importanceEditor;
	private ActionTrackingBase reasonEditor;
	private Label importanceLabel;
	private Label reasonLabel;
	private Label labelColorLabel;
	private Button editLabelButton;
	private HatchPreviewControl labelSample;
	private Label resourceLabel;
	private ChartSelectorCombo defaultResourceEditor;
	private Label priorityLabel;
	private TextBox priorityEditor;
	private IContainer components;
	private SpringLayoutManager springLayout;

	public RiskDetailControl()
	{
		components = null;
		InitializeComponent();
		springLayout = new SpringLayoutManager(components);
		springLayout.SetOrientation(SpringerOrientation.Vertical);
		// Only the description and importance panels inside contentPanel take part in the vertical
		// layout, each added with the value 1. The outer controls are not managed by it.
		springLayout.SetContainer(contentPanel);
		springLayout.AddControl(descriptionPanel, 1d);
		springLayout.AddControl(importancePanel, 1d);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		ResultArea record = GetResultArea();
		// Combo items are added only on the initial load. Later reloads just reselect items and do
		// not add the same entries again.
		if (initialLoad)
		{
			foreach (Category category in GetMainDatabase().MasterCategories.Select(null))
				categoryEditor.Items.Add(category.RecordId, category.Name);
			foreach (Resource2 resource in GetMainDatabase().MasterResources.Select(null))
				defaultResourceEditor.Items.Add(resource.RecordId, resource.ResourceName);
		}
		nameEditor.Text = record.Name;
		priorityEditor.Text = record.PriorityText;
		descriptionEditor.Text = record.Description;
		importanceEditor.Text = record.Importance.ToString();
		reasonEditor.Text = record.ImportanceReason;
		categoryEditor.SelectMatchingItem(record.CategoryId, 0);
		labelSample.SetForeColor(record.LabelDataRecord.ForeColor);
		labelSample.SetUseBaseValues(record.LabelDataRecord.IsHatch);
		if (record.LabelDataRecord.IsHatch)
		{
			labelSample.SetBackColor(record.LabelDataRecord.BackColor);
			labelSample.SetHatchStyle(record.LabelDataRecord.HatchStyle);
		}
		defaultResourceEditor.SelectMatchingItem(record.DefaultResourceId, 0);
	}

	protected override void SaveData()
	{
		base.SaveData();
		ResultArea record = GetResultArea();
		record.Name = nameEditor.Text;
		record.PriorityText = priorityEditor.Text;
		record.Description = descriptionEditor.Text;
		record.Importance = NumericParser.ParseInt32(importanceEditor.Text, 0);
		record.ImportanceReason = reasonEditor.Text;
		// With no category selected, the id is cleared to Guid.Empty. An empty resource selection
		// below instead leaves DefaultResourceId at its previous value.
		if (categoryEditor.SelectedItem != null)
		{
			record.CategoryId = (System.Guid)categoryEditor.GetSelectedValue();
		}
		else
		{
			record.CategoryId = System.Guid.Empty;
		}
		record.LabelDataRecord.ForeColor = labelSample.GetForeColor();
		record.LabelDataRecord.IsHatch = labelSample.GetIsHatch();
		// Back colour and hatch style are stored only for hatched labels, so an unhatched record
		// keeps its earlier values for them.
		if (labelSample.GetIsHatch())
		{
			record.LabelDataRecord.BackColor = labelSample.GetBackColor();
			record.LabelDataRecord.HatchStyle = labelSample.GetHatchStyle();
		}
		if (defaultResourceEditor.HasSelection())
		{
			record.DefaultResourceId = (System.Guid)defaultResourceEditor.GetSelectedValue();
		}
	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}
		if (!ValidateInt32(importanceEditor, StringDecoder.DecodeString("\u00137*5(.;49?"), 100, 0))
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

	/// <summary>
	/// Returns the name as currently typed, which can differ from the record until SaveData runs.
	/// </summary>
	public string GetRecordTypeCode()
	{
		return nameEditor.Text;
	}

	private void InitializeComponent()
	{
		nameLabel = new Label();
		nameEditor = new TextBox();
		categoryLabel = new Label();
		categoryEditor = new ChartSelectorCombo();
		contentPanel = new Panel();
		importancePanel = new Panel();
		defaultResourceEditor = new ChartSelectorCombo();
		resourceLabel = new Label();
		labelSample = new HatchPreviewControl();
		editLabelButton = new Button();
		labelColorLabel = new Label();
		reasonLabel = new Label();
		importanceEditor = new ActionTracking();
		importanceLabel = new Label();
		reasonEditor = new ActionTrackingBase();
		descriptionPanel = new Panel();
		descriptionEditor = new ActionTrackingBase();
		descriptionLabel = new Label();
		priorityLabel = new Label();
		priorityEditor = new TextBox();
		((ISupportInitialize)categoryEditor).BeginInit();
		contentPanel.SuspendLayout();
		importancePanel.SuspendLayout();
		((ISupportInitialize)defaultResourceEditor).BeginInit();
		((ISupportInitialize)reasonEditor).BeginInit();
		descriptionPanel.SuspendLayout();
		((ISupportInitialize)descriptionEditor).BeginInit();
		SuspendLayout();
		nameLabel.Location = new Point(8, 8);
		nameLabel.Name = StringDecoder.DecodeString("7\u0014;7?\u0016;8?6");
		nameLabel.Size = new Size(40, 20);
		StatusBarHelper.SetStatusBarText(nameLabel, StringDecoder.DecodeString(""));
		nameLabel.TabIndex = 0;
		nameLabel.Text = StringDecoder.DecodeString("|\u0014;7?`");
		nameLabel.TextAlign = ContentAlignment.MiddleLeft;
		nameEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		nameEditor.Location = new Point(48, 8);
		nameEditor.Name = StringDecoder.DecodeString("7\u0014;7?\u001F>3.5(");
		nameEditor.Size = new Size(272, 20);
		StatusBarHelper.SetStatusBarText(nameEditor, StringDecoder.DecodeString(""));
		nameEditor.TabIndex = 1;
		nameEditor.Text = StringDecoder.DecodeString("");
		categoryLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		categoryLabel.Location = new Point(328, 8);
		categoryLabel.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u0016;8?6");
		categoryLabel.Size = new Size(56, 21);
		StatusBarHelper.SetStatusBarText(categoryLabel, StringDecoder.DecodeString(""));
		categoryLabel.TabIndex = 2;
		categoryLabel.Text = StringDecoder.DecodeString("\u0019;.?=5(|#`");
		categoryLabel.TextAlign = ContentAlignment.MiddleLeft;
		categoryEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		categoryEditor.SetAllowNull(true);
		categoryEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		categoryEditor.Location = new Point(384, 8);
		categoryEditor.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u001F>3.5(");
		categoryEditor.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(categoryEditor, StringDecoder.DecodeString(""));
		categoryEditor.TabIndex = 3;
		contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		contentPanel.Controls.Add(importancePanel);
		contentPanel.Controls.Add(descriptionPanel);
		contentPanel.Location = new Point(0, 32);
		contentPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		contentPanel.Size = new Size(640, 208);
		StatusBarHelper.SetStatusBarText(contentPanel, StringDecoder.DecodeString(""));
		contentPanel.TabIndex = 6;
		importancePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		importancePanel.Controls.Add(defaultResourceEditor);
		importancePanel.Controls.Add(resourceLabel);
		importancePanel.Controls.Add(labelSample);
		importancePanel.Controls.Add(editLabelButton);
		importancePanel.Controls.Add(labelColorLabel);
		importancePanel.Controls.Add(reasonLabel);
		importancePanel.Controls.Add(importanceEditor);
		importancePanel.Controls.Add(importanceLabel);
		importancePanel.Controls.Add(reasonEditor);
		importancePanel.Location = new Point(0, 72);
		importancePanel.Name = StringDecoder.DecodeString("7\u00137*5(.;49?\n;4?6");
		importancePanel.Size = new Size(640, 136);
		StatusBarHelper.SetStatusBarText(importancePanel, StringDecoder.DecodeString(""));
		importancePanel.TabIndex = 1;
		defaultResourceEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		defaultResourceEditor.SetAllowNull(true);
		defaultResourceEditor.Location = new Point(432, 8);
		defaultResourceEditor.Name = StringDecoder.DecodeString("7\u001E?<;/6.\u0008?)5/(9?\u001F>3.5(");
		defaultResourceEditor.Size = new Size(200, 21);
		defaultResourceEditor.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(defaultResourceEditor, StringDecoder.DecodeString(""));
		defaultResourceEditor.TabIndex = 6;
		resourceLabel.Location = new Point(344, 8);
		resourceLabel.Name = StringDecoder.DecodeString("");
		StatusBarHelper.SetStatusBarText(resourceLabel, StringDecoder.DecodeString(""));
		resourceLabel.TabIndex = 5;
		resourceLabel.Text = StringDecoder.DecodeString("");
		resourceLabel.TextAlign = ContentAlignment.MiddleLeft;
		labelSample.SetBorderColor(Color.Black);
		labelSample.SetUseBaseValues(false);
		labelSample.Location = new Point(160, 8);
		labelSample.Name = StringDecoder.DecodeString("7\u0016;8?6\t;7*6?(");
		labelSample.Size = new Size(104, 20);
		StatusBarHelper.SetStatusBarText(labelSample, StringDecoder.DecodeString(""));
		labelSample.SetHatchStyle(HatchStyle.ForwardDiagonal);
		labelSample.TabIndex = 3;
		labelSample.TabStop = false;
		editLabelButton.FlatStyle = FlatStyle.System;
		editLabelButton.Location = new Point(272, 8);
		editLabelButton.Name = StringDecoder.DecodeString("7\u001F>3.\u0016;8?6\u0018/..54");
		editLabelButton.Size = new Size(64, 23);
		StatusBarHelper.SetStatusBarText(editLabelButton, StringDecoder.DecodeString(""));
		editLabelButton.TabIndex = 4;
		editLabelButton.Text = StringDecoder.DecodeString("|\u001F>3.ttt");
		editLabelButton.Click += new System.EventHandler(editLabelButton_Click);
		labelColorLabel.Location = new Point(120, 8);
		labelColorLabel.Name = StringDecoder.DecodeString("7\t;7*6?(\u0016;8?6");
		labelColorLabel.Size = new Size(40, 23);
		StatusBarHelper.SetStatusBarText(labelColorLabel, StringDecoder.DecodeString(""));
		labelColorLabel.TabIndex = 2;
		labelColorLabel.Text = StringDecoder.DecodeString("|\u0016;8?6`");
		labelColorLabel.TextAlign = ContentAlignment.MiddleLeft;
		reasonLabel.Location = new Point(8, 32);
		reasonLabel.Name = StringDecoder.DecodeString("7\u0008?;)54\u0016;8?6");
		reasonLabel.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(reasonLabel, StringDecoder.DecodeString(""));
		reasonLabel.TabIndex = 7;
		reasonLabel.Text = StringDecoder.DecodeString("|\u0008?;)54`");
		reasonLabel.TextAlign = ContentAlignment.MiddleLeft;
		importanceEditor.SetValue(0d);
		importanceEditor.Location = new Point(72, 8);
		importanceEditor.Name = StringDecoder.DecodeString("7\u00137*5(.;49?\u001F>3.5(");
		importanceEditor.Size = new Size(40, 20);
		StatusBarHelper.SetStatusBarText(importanceEditor, StringDecoder.DecodeString(""));
		importanceEditor.TabIndex = 1;
		importanceEditor.Text = StringDecoder.DecodeString("j");
		importanceEditor.SetDecimalPlaces(0);
		importanceLabel.Location = new Point(8, 8);
		importanceLabel.Name = StringDecoder.DecodeString("7\u00137*5(.;49?\u0016;8?6");
		importanceLabel.Size = new Size(64, 23);
		StatusBarHelper.SetStatusBarText(importanceLabel, StringDecoder.DecodeString(""));
		importanceLabel.TabIndex = 0;
		importanceLabel.Text = StringDecoder.DecodeString("|\u00137*5(.;49?`");
		importanceLabel.TextAlign = ContentAlignment.MiddleLeft;
		reasonEditor.AcceptsReturn = true;
		reasonEditor.AlwaysInEditMode = true;
		reasonEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		reasonEditor.Location = new Point(8, 56);
		reasonEditor.Multiline = true;
		reasonEditor.Name = StringDecoder.DecodeString("7\u0008?;)54\u001F>3.5(");
		reasonEditor.Scrollbars = ScrollBars.Vertical;
		reasonEditor.SetAutoScrollbars(ScrollBars.Vertical);
		reasonEditor.Size = new Size(624, 76);
		StatusBarHelper.SetStatusBarText(reasonEditor, StringDecoder.DecodeString(""));
		reasonEditor.TabIndex = 8;
		descriptionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		descriptionPanel.Controls.Add(descriptionEditor);
		descriptionPanel.Controls.Add(descriptionLabel);
		descriptionPanel.Location = new Point(0, 0);
		descriptionPanel.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\n;4?6");
		descriptionPanel.Size = new Size(640, 72);
		StatusBarHelper.SetStatusBarText(descriptionPanel, StringDecoder.DecodeString(""));
		descriptionPanel.TabIndex = 0;
		descriptionEditor.AcceptsReturn = true;
		descriptionEditor.AlwaysInEditMode = true;
		descriptionEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		descriptionEditor.Location = new Point(8, 24);
		descriptionEditor.Multiline = true;
		descriptionEditor.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		descriptionEditor.Scrollbars = ScrollBars.Vertical;
		descriptionEditor.SetAutoScrollbars(ScrollBars.Vertical);
		descriptionEditor.Size = new Size(624, 40);
		StatusBarHelper.SetStatusBarText(descriptionEditor, StringDecoder.DecodeString(""));
		descriptionEditor.TabIndex = 1;
		descriptionLabel.Location = new Point(8, 0);
		descriptionLabel.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u0016;8?6");
		descriptionLabel.Size = new Size(64, 23);
		StatusBarHelper.SetStatusBarText(descriptionLabel, StringDecoder.DecodeString(""));
		descriptionLabel.TabIndex = 0;
		descriptionLabel.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
		priorityLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		priorityLabel.Location = new Point(536, 8);
		priorityLabel.Name = StringDecoder.DecodeString("");
		priorityLabel.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(priorityLabel, StringDecoder.DecodeString(""));
		priorityLabel.TabIndex = 4;
		priorityLabel.Text = StringDecoder.DecodeString("|\n(35(3.#`");
		priorityLabel.TextAlign = ContentAlignment.MiddleLeft;
		priorityEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		priorityEditor.Location = new Point(576, 8);
		priorityEditor.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
		priorityEditor.Size = new Size(56, 20);
		StatusBarHelper.SetStatusBarText(priorityEditor, StringDecoder.DecodeString(""));
		priorityEditor.TabIndex = 5;
		priorityEditor.Text = StringDecoder.DecodeString("");
		Controls.Add(priorityEditor);
		Controls.Add(priorityLabel);
		Controls.Add(contentPanel);
		Controls.Add(categoryEditor);
		Controls.Add(categoryLabel);
		Controls.Add(nameEditor);
		Controls.Add(nameLabel);
		Name = StringDecoder.DecodeString("\u0008\u001B\u0013\u001D?4?(;6\n;=?");
		Size = new Size(640, 240);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((ISupportInitialize)categoryEditor).EndInit();
		contentPanel.ResumeLayout(false);
		importancePanel.ResumeLayout(false);
		((ISupportInitialize)defaultResourceEditor).EndInit();
		((ISupportInitialize)reasonEditor).EndInit();
		descriptionPanel.ResumeLayout(false);
		((ISupportInitialize)descriptionEditor).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// While the dialog is open, labelSample is set as the current undo control. The dialog is
	/// seeded from the sample, and its preview is copied back only on OK. The undo control is reset
	/// to null whether or not the user accepted.
	/// </summary>
	private void editLabelButton_Click(object sender, System.EventArgs e)
	{
		using (HatchColorDialog dialog = new HatchColorDialog())
		{
			SetCurrentUndoControl(labelSample);
			dialog.ApplyPreview(labelSample);
			if (DialogHelper.ShowDialog(dialog, null) == DialogResult.OK)
			{
				labelSample.CopyFrom(dialog.Preview);
			}
			SetCurrentUndoControl(null);
		}
	}
}
