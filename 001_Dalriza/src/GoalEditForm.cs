/*
 * An editing panel for a goal record. The constructor builds the designer controls, then a spring
 * layout manager that arranges the entry and purpose panels inside the description panel.
 * InitializeControls fills the motivation combo with four motivation types. LoadData copies the
 * record's fields into the controls, and SaveData copies them back. SaveData writes the motivation
 * type and result area only when the combo's selected value has the expected type, so an unmatched
 * selection leaves the record's value as it was. ValidateData adds no checks beyond the base
 * class.
 */
#pragma warning disable 1591

using System;

using System.ComponentModel;
using System.Windows.Forms;

using Dalriza.Achieve;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

/// <summary>
/// Summary description for GoalEditForm.
/// </summary>
public class GoalEditForm : RecordMainForm.MainFormAccessor
{

	#region Constructors

	// constructors //

	/// <summary>
	/// Constructs a new instance of the GoalEditForm class.
	/// </summary>
	public GoalEditForm()
	{
		_components = null;

		// This call is required by the Windows.Forms Designer.
		InitializeComponent();

#pragma warning disable 1029

		// InitializeComponent must run before this, because the panels handed to the manager are
		// created there.
		_defaultFocusController = new SpringLayoutManager(_components);

		_defaultFocusController.GroupOrientation = Dalriza.Common.Layout.SpringerOrientation.Vertical;

		_defaultFocusController.ContainerControl = _descriptionControls;
		_defaultFocusController.AddControl(_entryControls, 1);
		_defaultFocusController.AddControl(_purposeControls, 1);
#pragma warning restore 1029
	}

	#endregion

	#region Database Data Transfer Methods

	// data transfer methods //

	/// <summary>
	/// Inserts database information into controls.  
	/// </summary>  
	protected override void InitializeControls()
	{
#pragma warning disable 1029
		base.InitializeControls();

		// Clearing first keeps a repeated initialization from adding the four motivation items a
		// second time.
		_motivationTypeCombo.Items.Clear();

		_motivationTypeCombo.Items.Add(MotivationType.DontWantAndDontHave, ResultAreaWish.GetMotivationDescription(MotivationType.DontWantAndDontHave));
		_motivationTypeCombo.Items.Add(MotivationType.DontWantAndHave, ResultAreaWish.GetMotivationDescription(MotivationType.DontWantAndHave));
		_motivationTypeCombo.Items.Add(MotivationType.WantAndDontHave, ResultAreaWish.GetMotivationDescription(MotivationType.WantAndDontHave));
		_motivationTypeCombo.Items.Add(MotivationType.WantAndHave, ResultAreaWish.GetMotivationDescription(MotivationType.WantAndHave));

		// Runs after the list is rebuilt, so it works against the four new entries.
		_motivationTypeCombo.RefreshValueFromDisplayCache();
#pragma warning restore 1029
	}

	/// <summary>
	/// Transfers data from the record into the controls; the result area list is filled from the data.
	/// </summary>  
	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		ResultAreaWish dream = base.GetRecordInformationForm();

		// The result area list is filled only on the first load; later reloads keep the existing
		// items, which would otherwise be added again as duplicates.
		if (initialLoad)
		{
			foreach (ResultArea area in GetMainDatabase().MasterResultAreas.Select(null))
			{
				_resultAreaCombo.Items.Add(area.RecordId, area.Name);
			}
		}

		_titleField.Text = dream.Title;
		_descriptionField.Text = dream.Description;
		_purposeField.Text = dream.Purpose;
		_motivationTypeCombo.SelectMatchingItem(dream.Type, 0);
		_resultAreaCombo.SelectMatchingItem(dream.ResultAreaId, 0);
		_priorityField.Text = dream.PriorityText;
	}

	/// <summary>
	/// Transfers data from controls into database.
	/// </summary>  
	protected override void SaveData()
	{
		base.SaveData();

		ResultAreaWish dream = base.GetRecordInformationForm();

		// set any values //

		dream.Title = _titleField.Text;
		dream.Description = _descriptionField.Text;
		dream.Purpose = _purposeField.Text;

		// The value is checked before the cast, so a selection that is not a MotivationType is
		// skipped instead of throwing InvalidCastException.
		if (_motivationTypeCombo.GetSelectedValue() is MotivationType)
		{
			dream.Type = (MotivationType)_motivationTypeCombo.GetSelectedValue();
		}

		// The result area combo uses DropDown style, so its value may not be a Guid; only a Guid
		// is written to the record.
		if (_resultAreaCombo.GetSelectedValue() is Guid)
		{
			dream.ResultAreaId = (Guid)_resultAreaCombo.GetSelectedValue();
		}

		// Priority goes to the record as raw text, and the record's PriorityText handles it from
		// there.
		dream.PriorityText = _priorityField.Text;
	}

	/// <summary>
	/// Validates data being saved into database.  
	/// </summary>  
	protected override bool ValidateData()
	{

		// Only the base validation decides the result.
		if (!base.ValidateData())
		{
			return false;
		}


		return true;
	}
	#endregion

	#region Other Methods

	/// <summary>
	/// Cleans up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Components are released only on an explicit dispose, while base.Dispose runs in both
		// cases.
		if (disposing)
		{
			if (_components != null)
			{
				_components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#endregion

	#region GoalEditForm Properties

	// properties //

	/// <summary>
	/// Gets the title of the dream being edited.  
	/// </summary>
	public new string GetRecordTypeCode()
	{
		// Returns the title text currently typed in the field, not a numeric code, and hides the
		// inherited member through new.
		return _titleField.Text;
	}

	#endregion

	#region Initialize Component

	// initialization methods //

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		TextLabel0 = new System.Windows.Forms.Label();
		_titleField = new System.Windows.Forms.TextBox();
		_motivationTypeCombo_label = new System.Windows.Forms.Label();
		_resultAreaCombo = new ChartSelectorCombo();
		this.TextLabel1 = new System.Windows.Forms.Label();
		_priorityField = new System.Windows.Forms.TextBox();
		this.TextLabel2 = new System.Windows.Forms.Label();
		_motivationTypeCombo = new ChartSelectorCombo();
		_descriptionControls = new System.Windows.Forms.Panel();
		_purposeControls = new System.Windows.Forms.Panel();
		_purposeField = new ActionTrackingBase();
		this.TextLabel4 = new System.Windows.Forms.Label();
		_entryControls = new System.Windows.Forms.Panel();
		_descriptionField = new ActionTrackingBase();
		this.TextLabel3 = new System.Windows.Forms.Label();
		_descriptionControls.SuspendLayout();
		_purposeControls.SuspendLayout();
		_entryControls.SuspendLayout();
		this.SuspendLayout();
		// 
		// TextLabel0
		// 
		TextLabel0.Location = new System.Drawing.Point(8, 8);
		TextLabel0.Name = "TextLabel0";
		TextLabel0.Size = new System.Drawing.Size(32, 23);
		StatusBarHelper.SetStatusBarText(TextLabel0, "");
		TextLabel0.TabIndex = 0;
		TextLabel0.Text = StringDecoder.DecodeString("|\u000E3.6?`");
		TextLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _titleField
		// 
		_titleField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		_titleField.Location = new System.Drawing.Point(56, 8);
		_titleField.Name = StringDecoder.DecodeString("7\u000E3.6?\u001F>3.5(");
		_titleField.Size = new System.Drawing.Size(152, 20);
		StatusBarHelper.SetStatusBarText(_titleField, "");
		_titleField.TabIndex = 1;
		_titleField.Text = "";
		// 
		// _motivationTypeCombo_label
		// 
		_motivationTypeCombo_label.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		_motivationTypeCombo_label.Location = new System.Drawing.Point(216, 8);
		_motivationTypeCombo_label.Name = "_motivationTypeCombo_label";
		_motivationTypeCombo_label.Size = new System.Drawing.Size(72, 23);
		StatusBarHelper.SetStatusBarText(_motivationTypeCombo_label, "");
		_motivationTypeCombo_label.TabIndex = 2;
		_motivationTypeCombo_label.Text = StringDecoder.DecodeString("|\u0008?)/6.z\u001B(?;`");
		_motivationTypeCombo_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _resultAreaCombo
		// 
		_resultAreaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		_resultAreaCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		_resultAreaCombo.Location = new System.Drawing.Point(280, 8);
		_resultAreaCombo.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u001F>3.5(");
		StatusBarHelper.SetStatusBarText(_resultAreaCombo, "");
		_resultAreaCombo.TabIndex = 3;
		// 
		// TextLabel1
		// 
		this.TextLabel1.Location = new System.Drawing.Point(8, 40);
		this.TextLabel1.Name = "TextLabel1";
		this.TextLabel1.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.TextLabel1, "");
		this.TextLabel1.TabIndex = 4;
		this.TextLabel1.Text = StringDecoder.DecodeString("|\n(35(3.#`");
		this.TextLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _priorityField
		// 
		_priorityField.Location = new System.Drawing.Point(56, 40);
		_priorityField.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
		_priorityField.Size = new System.Drawing.Size(64, 20);
		StatusBarHelper.SetStatusBarText(_priorityField, "");
		_priorityField.TabIndex = 5;
		_priorityField.Text = "";
		// 
		// TextLabel2
		// 
		this.TextLabel2.Location = new System.Drawing.Point(136, 40);
		this.TextLabel2.Name = "TextLabel2";
		this.TextLabel2.Size = new System.Drawing.Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.TextLabel2, "");
		this.TextLabel2.TabIndex = 6;
		this.TextLabel2.Text = StringDecoder.DecodeString("\u000E|#*?`");
		this.TextLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _motivationTypeCombo
		// 
		_motivationTypeCombo.Location = new System.Drawing.Point(176, 40);
		_motivationTypeCombo.Name = StringDecoder.DecodeString("7\u00175.3,;.354\u000E#*?\u001F>3.5(");
		StatusBarHelper.SetStatusBarText(_motivationTypeCombo, "");
		_motivationTypeCombo.TabIndex = 7;
		// 
		// _descriptionControls
		// 
		_descriptionControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
		_descriptionControls.Controls.Add(_purposeControls);
		_descriptionControls.Controls.Add(_entryControls);
		_descriptionControls.Location = new System.Drawing.Point(0, 72);
		_descriptionControls.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		_descriptionControls.Size = new System.Drawing.Size(432, 208);
		StatusBarHelper.SetStatusBarText(_descriptionControls, "");
		_descriptionControls.TabIndex = 8;
		// 
		// _purposeControls
		// 
		_purposeControls.Controls.Add(_purposeField);
		_purposeControls.Controls.Add(this.TextLabel4);
		_purposeControls.Location = new System.Drawing.Point(0, 96);
		_purposeControls.Name = StringDecoder.DecodeString("7\n/(*5)?\n;4?6");
		_purposeControls.Size = new System.Drawing.Size(432, 96);
		StatusBarHelper.SetStatusBarText(_purposeControls, "");
		_purposeControls.TabIndex = 1;
		// 
		// _purposeField
		// 
		_purposeField.AcceptsReturn = true;
		_purposeField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
		_purposeField.Location = new System.Drawing.Point(8, 32);
		_purposeField.Multiline = true;
		_purposeField.Name = StringDecoder.DecodeString("7\n/(*5)?\u001F>3.5(");
		_purposeField.Size = new System.Drawing.Size(416, 56);
		StatusBarHelper.SetStatusBarText(_purposeField, "");
		_purposeField.TabIndex = 1;
		_purposeField.Text = "";
		// 
		// TextLabel4
		// 
		this.TextLabel4.Location = new System.Drawing.Point(8, 8);
		this.TextLabel4.Name = "TextLabel4";
		this.TextLabel4.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.TextLabel4, "");
		this.TextLabel4.TabIndex = 0;
		this.TextLabel4.Text = StringDecoder.DecodeString("|\n/(*5)?`");
		this.TextLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _entryControls
		// 
		_entryControls.Controls.Add(_descriptionField);
		_entryControls.Controls.Add(this.TextLabel3);
		_entryControls.Location = new System.Drawing.Point(0, 8);
		_entryControls.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\n;4?6");
		_entryControls.Size = new System.Drawing.Size(432, 80);
		StatusBarHelper.SetStatusBarText(_entryControls, "");
		_entryControls.TabIndex = 0;
		// 
		// _descriptionField
		// 
		_descriptionField.AcceptsReturn = true;
		_descriptionField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
		_descriptionField.Location = new System.Drawing.Point(8, 32);
		_descriptionField.Multiline = true;
		_descriptionField.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		_descriptionField.Size = new System.Drawing.Size(416, 48);
		StatusBarHelper.SetStatusBarText(_descriptionField, "");
		_descriptionField.TabIndex = 1;
		_descriptionField.Text = "";
		// 
		// TextLabel3
		// 
		this.TextLabel3.Location = new System.Drawing.Point(8, 8);
		this.TextLabel3.Name = "TextLabel3";
		this.TextLabel3.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.TextLabel3, "");
		this.TextLabel3.TabIndex = 0;
		this.TextLabel3.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		this.TextLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// GoalEditForm
		// 
		this.Controls.Add(_descriptionControls);
		this.Controls.Add(_motivationTypeCombo);
		this.Controls.Add(this.TextLabel2);
		this.Controls.Add(_priorityField);
		this.Controls.Add(this.TextLabel1);
		this.Controls.Add(_resultAreaCombo);
		this.Controls.Add(_motivationTypeCombo_label);
		this.Controls.Add(_titleField);
		this.Controls.Add(TextLabel0);
		this.Name = StringDecoder.DecodeString("\r\u0013\u001D?4?(;6\n;=?");
		this.Size = new System.Drawing.Size(432, 280);
		StatusBarHelper.SetStatusBarText(this, "");
		_descriptionControls.ResumeLayout(false);
		_purposeControls.ResumeLayout(false);
		_entryControls.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	private System.Windows.Forms.Label TextLabel0;
	private System.Windows.Forms.TextBox _titleField;
	private System.Windows.Forms.Label _motivationTypeCombo_label;
	private ChartSelectorCombo _resultAreaCombo;
	private System.Windows.Forms.Label TextLabel1;
	private System.Windows.Forms.TextBox _priorityField;
	private System.Windows.Forms.Label TextLabel2;
	private ChartSelectorCombo _motivationTypeCombo;
	private System.Windows.Forms.Panel _descriptionControls;
	private System.Windows.Forms.Panel _purposeControls;
	private ActionTrackingBase _purposeField;
	private System.Windows.Forms.Label TextLabel4;
	private System.Windows.Forms.Panel _entryControls;
	private ActionTrackingBase _descriptionField;
	private System.Windows.Forms.Label TextLabel3;
	private System.ComponentModel.Container _components;
	private SpringLayoutManager _defaultFocusController;

	#endregion

}
