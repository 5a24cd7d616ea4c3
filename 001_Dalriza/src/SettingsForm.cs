/*
 * A settings page with header fields, plus two stacked panels inside Panel1 that a spring layout
 * sizes with equal weights. ValidateData accepts the page only if the base check passes and the
 * numeric box holds an integer within the limits passed to ValidateInt32. GetParentForm is
 * redeclared to return the id text box's contents.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Dalriza.Common.Layout;

public partial class SettingsForm : RecordDetailForm.ParentFormAccessor
{
	#region windows generated stuff
	private System.ComponentModel.IContainer components;
	private SpringLayout springLayout;
	private System.Windows.Forms.Label Label_Status;
	private System.Windows.Forms.TextBox TextBox_Id;
	private System.Windows.Forms.Label Label_Type;
	private ChartSelectorCombo ComboBoxType;
	private System.Windows.Forms.Panel Panel1;
	private System.Windows.Forms.Panel Panel2;
	private System.Windows.Forms.Panel Panel3;
	private System.Windows.Forms.Label Label8;
	private ChartSelectorCombo ComboBoxSource;
	private System.Windows.Forms.Label Label5;
	private System.Windows.Forms.Button ButtonOpenTime;
	private System.Windows.Forms.Label Label3;
	private ProjectGoal TimeLabelStartTime;
	private System.Windows.Forms.Label Label6;
	private TrackingEntry NumericBoxValue;
	private System.Windows.Forms.Label Label1;
	private System.Windows.Forms.Label Label7;
	private System.Windows.Forms.TextBox TextBox2;
	protected TrackingRecord PromisedConsigneeInformation;
	protected TrackingRecord ByCausesOfIncident;
	#endregion
	public SettingsForm() : base()
	{ 
		components = null;
		InitializeComponent();

		springLayout = new SpringLayout(components);
		springLayout.ControlSpringerOrientation = SpringerOrientation.Horizontal;

		// The layout is anchored on Panel1 rather than the form, so only Panel3 and Panel2 are
		// sprung, while the header controls keep their anchors.
		springLayout.SetControl(Panel1);
		springLayout.AddControl(Panel3, 1d);
		springLayout.AddControl(Panel2, 1d);
	}
	#region Methods
	protected override void InitializeControls()
	{
		base.InitializeControls();
	}

	protected override bool ValidateData()
	{
		// The base check runs first and fails fast; the range check is reached only if it passes.
		if (!base.ValidateData())
			return false;

		// Passes 100 and 0 as the limits for the numeric box.
		if (!ValidateInt32(NumericBoxValue, StringDecoder.DecodeString("\u00137*5(.;49?"), 100, 0))
			return false;

		return true;
	}
	#endregion Methods
	#region Dispose
	protected override void Dispose (bool on)
	{
		if (on && components != null) 
		{
			components.Dispose();
		}
		base.Dispose(on);
	}
	#endregion
	/// <summary>
	/// Because of `new`, this hides rather than overrides the base member. A call made through a
	/// base-typed reference gets the base version, not this text.
	/// </summary>
	public new string GetParentForm()
	{
		return TextBox_Id.Text;
	}
	#region Initialize Panel Components
	/// <summary>
	/// Each control that supports ISupportInitialize gets BeginInit before its setup and EndInit
	/// after it. ButtonOpenTime's Click is wired here to ButtonOpenTime_Click.
	/// </summary>
	private void InitializeComponent() 
	{
		this.Label_Status = new System.Windows.Forms.Label();
		this.TextBox_Id = new System.Windows.Forms.TextBox();
		this.Label_Type = new System.Windows.Forms.Label();
		this.ComboBoxType = new ChartSelectorCombo();
		this.Panel1 = new System.Windows.Forms.Panel();
		this.Panel2 = new System.Windows.Forms.Panel();
		this.ComboBoxSource = new ChartSelectorCombo();
		this.Label5 = new System.Windows.Forms.Label();
		this.TimeLabelStartTime = new ProjectGoal();
		this.ButtonOpenTime = new System.Windows.Forms.Button();
		this.Label6 = new System.Windows.Forms.Label();
		this.Label8 = new System.Windows.Forms.Label();
		this.NumericBoxValue = new TrackingEntry();
		this.Label3 = new System.Windows.Forms.Label();
		this.PromisedConsigneeInformation = new TrackingRecord();
		this.Panel3 = new System.Windows.Forms.Panel();
		this.ByCausesOfIncident = new TrackingRecord();
		this.Label1 = new System.Windows.Forms.Label();
		this.Label7 = new System.Windows.Forms.Label();
		this.TextBox2 = new System.Windows.Forms.TextBox();
		((System.ComponentModel.ISupportInitialize)(this.ComboBoxType)).BeginInit();
		this.Panel1.SuspendLayout();
		this.Panel2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ComboBoxSource)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.PromisedConsigneeInformation)).BeginInit();
		this.Panel3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ByCausesOfIncident)).BeginInit();
		this.SuspendLayout();
		// 
		// Label_Status
		// 
		this.Label_Status.Location = new System.Drawing.Point(8, 8);
		this.Label_Status.Name = StringDecoder.DecodeString("7\u0014;7?\u0016;8?6");
		this.Label_Status.Size = new System.Drawing.Size(40, 20);
		StatusBarHelper.SetStatusBarText(this.Label_Status, "");
		this.Label_Status.TabIndex = 0;
		this.Label_Status.Text = StringDecoder.DecodeString("|\u0014;7?`");
		this.Label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// TextBox_Id
		// 
		this.TextBox_Id.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.TextBox_Id.Location = new System.Drawing.Point(48, 8);
		this.TextBox_Id.Name = StringDecoder.DecodeString("7\u0014;7?\u001F>3.5(");
		this.TextBox_Id.Size = new System.Drawing.Size(272, 20);
		StatusBarHelper.SetStatusBarText(this.TextBox_Id, "");
		this.TextBox_Id.TabIndex = 1;
		this.TextBox_Id.Text = "";
		// 
		// Label_Type
		// 
		this.Label_Type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.Label_Type.Location = new System.Drawing.Point(328, 8);
		this.Label_Type.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u0016;8?6");
		this.Label_Type.Size = new System.Drawing.Size(56, 21);
		StatusBarHelper.SetStatusBarText(this.Label_Type, "");
		this.Label_Type.TabIndex = 2;
		this.Label_Type.Text = StringDecoder.DecodeString("\u0019;.?=5(|#`");
		this.Label_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ComboBoxType
		// 
		this.ComboBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.ComboBoxType.AutoCompleteList = true;
		this.ComboBoxType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.ComboBoxType.Location = new System.Drawing.Point(384, 8);
		this.ComboBoxType.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u001F>3.5(");
		this.ComboBoxType.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(this.ComboBoxType, "");
		this.ComboBoxType.TabIndex = 3;
		// 
		// Panel1
		// 
		this.Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.Panel1.Controls.Add(this.Panel2);
		this.Panel1.Controls.Add(this.Panel3);
		this.Panel1.Location = new System.Drawing.Point(0, 32);
		this.Panel1.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		this.Panel1.Size = new System.Drawing.Size(640, 208);
		StatusBarHelper.SetStatusBarText(this.Panel1, "");
		this.Panel1.TabIndex = 6;
		// 
		// Panel2
		// 
		this.Panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.Panel2.Controls.Add(this.ComboBoxSource);
		this.Panel2.Controls.Add(this.Label5);
		this.Panel2.Controls.Add(this.TimeLabelStartTime);
		this.Panel2.Controls.Add(this.ButtonOpenTime);
		this.Panel2.Controls.Add(this.Label6);
		this.Panel2.Controls.Add(this.Label8);
		this.Panel2.Controls.Add(this.NumericBoxValue);
		this.Panel2.Controls.Add(this.Label3);
		this.Panel2.Controls.Add(this.PromisedConsigneeInformation);
		this.Panel2.Location = new System.Drawing.Point(0, 72);
		this.Panel2.Name = StringDecoder.DecodeString("7\u00137*5(.;49?\n;4?6");
		this.Panel2.Size = new System.Drawing.Size(640, 136);
		StatusBarHelper.SetStatusBarText(this.Panel2, "");
		this.Panel2.TabIndex = 1;
		// 
		// ComboBoxSource
		// 
		this.ComboBoxSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.ComboBoxSource.AutoCompleteList = true;
		this.ComboBoxSource.Location = new System.Drawing.Point(432, 8);
		this.ComboBoxSource.Name = StringDecoder.DecodeString("7\u001E?<;/6.\u0008?)5/(9?\u001F>3.5(");
		this.ComboBoxSource.Size = new System.Drawing.Size(200, 21);
		this.ComboBoxSource.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(this.ComboBoxSource, "");
		this.ComboBoxSource.TabIndex = 6;
		// 
		// Label5
		// 
		this.Label5.Location = new System.Drawing.Point(344, 8);
		this.Label5.Name = "Label5";
		StatusBarHelper.SetStatusBarText(this.Label5, "");
		this.Label5.TabIndex = 5;
		this.Label5.Text = "Isolated";
		this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// TimeLabelStartTime
		// 
		this.TimeLabelStartTime.BarColor = System.Drawing.Color.Black;
		this.TimeLabelStartTime.SetUseBaseValues(false);
		this.TimeLabelStartTime.Location = new System.Drawing.Point(160, 8);
		this.TimeLabelStartTime.Name = StringDecoder.DecodeString("7\u0016;8?6\t;7*6?(");
		this.TimeLabelStartTime.Size = new System.Drawing.Size(104, 20);
		StatusBarHelper.SetStatusBarText(this.TimeLabelStartTime, "");
		this.TimeLabelStartTime.StripeStyle = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;
		this.TimeLabelStartTime.TabIndex = 3;
		this.TimeLabelStartTime.TabStop = false;
		// 
		// ButtonOpenTime
		// 
		this.ButtonOpenTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.ButtonOpenTime.Location = new System.Drawing.Point(272, 8);
		this.ButtonOpenTime.Name = StringDecoder.DecodeString("7\u001F>3.\u0016;8?6\u0018/..54");
		this.ButtonOpenTime.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.ButtonOpenTime, "");
		this.ButtonOpenTime.TabIndex = 4;
		this.ButtonOpenTime.Text = StringDecoder.DecodeString("|\u001F>3.ttt");
		this.ButtonOpenTime.Click += new System.EventHandler(this.ButtonOpenTime_Click);
		// 
		// Label6
		// 
		this.Label6.Location = new System.Drawing.Point(120, 8);
		this.Label6.Name = StringDecoder.DecodeString("7\t;7*6?(\u0016;8?6");
		this.Label6.Size = new System.Drawing.Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.Label6, "");
		this.Label6.TabIndex = 2;
		this.Label6.Text = StringDecoder.DecodeString("|\u0016;8?6`");
		this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// Label8
		// 
		this.Label8.Location = new System.Drawing.Point(8, 32);
		this.Label8.Name = StringDecoder.DecodeString("7\u0008?;)54\u0016;8?6");
		this.Label8.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.Label8, "");
		this.Label8.TabIndex = 7;
		this.Label8.Text = StringDecoder.DecodeString("|\u0008?;)54`");
		this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// NumericBoxValue
		// 
		this.NumericBoxValue.DefaultValue = 0d;
		this.NumericBoxValue.Location = new System.Drawing.Point(72, 8);
		this.NumericBoxValue.Name = StringDecoder.DecodeString("7\u00137*5(.;49?\u001F>3.5(");
		this.NumericBoxValue.Size = new System.Drawing.Size(40, 20);
		StatusBarHelper.SetStatusBarText(this.NumericBoxValue, "");
		this.NumericBoxValue.TabIndex = 1;
		this.NumericBoxValue.Text = StringDecoder.DecodeString("j");
		this.NumericBoxValue.DecimalPlaces = 0;
		// 
		// Label3
		// 
		this.Label3.Location = new System.Drawing.Point(8, 8);
		this.Label3.Name = StringDecoder.DecodeString("7\u00137*5(.;49?\u0016;8?6");
		this.Label3.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.Label3, "");
		this.Label3.TabIndex = 0;
		this.Label3.Text = StringDecoder.DecodeString("|\u00137*5(.;49?`");
		this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// PromisedConsigneeInformation
		// 
		this.PromisedConsigneeInformation.AcceptsReturn = true;
		this.PromisedConsigneeInformation.AlwaysInEditMode = true;
		this.PromisedConsigneeInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.PromisedConsigneeInformation.Location = new System.Drawing.Point(8, 56);
		this.PromisedConsigneeInformation.Multiline = true;
		this.PromisedConsigneeInformation.Name = StringDecoder.DecodeString("7\u0008?;)54\u001F>3.5(");
		this.PromisedConsigneeInformation.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.PromisedConsigneeInformation.ScrollbarStyle = System.Windows.Forms.ScrollBars.Vertical;
		this.PromisedConsigneeInformation.Size = new System.Drawing.Size(624, 76);
		StatusBarHelper.SetStatusBarText(this.PromisedConsigneeInformation, "");
		this.PromisedConsigneeInformation.TabIndex = 8;
		// 
		// Panel3
		// 
		this.Panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.Panel3.Controls.Add(this.ByCausesOfIncident);
		this.Panel3.Controls.Add(this.Label1);
		this.Panel3.Location = new System.Drawing.Point(0, 0);
		this.Panel3.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\n;4?6");
		this.Panel3.Size = new System.Drawing.Size(640, 72);
		StatusBarHelper.SetStatusBarText(this.Panel3, "");
		this.Panel3.TabIndex = 0;
		// 
		// ByCausesOfIncident
		// 
		this.ByCausesOfIncident.AcceptsReturn = true;
		this.ByCausesOfIncident.AlwaysInEditMode = true;
		this.ByCausesOfIncident.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.ByCausesOfIncident.Location = new System.Drawing.Point(8, 24);
		this.ByCausesOfIncident.Multiline = true;
		this.ByCausesOfIncident.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.ByCausesOfIncident.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.ByCausesOfIncident.ScrollbarStyle = System.Windows.Forms.ScrollBars.Vertical;
		this.ByCausesOfIncident.Size = new System.Drawing.Size(624, 40);
		StatusBarHelper.SetStatusBarText(this.ByCausesOfIncident, "");
		this.ByCausesOfIncident.TabIndex = 1;
		// 
		// Label1
		// 
		this.Label1.Location = new System.Drawing.Point(8, 0);
		this.Label1.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u0016;8?6");
		this.Label1.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.Label1, "");
		this.Label1.TabIndex = 0;
		this.Label1.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// Label7
		// 
		this.Label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.Label7.Location = new System.Drawing.Point(536, 8);
		this.Label7.Name = "";
		this.Label7.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.Label7, "");
		this.Label7.TabIndex = 4;
		this.Label7.Text = StringDecoder.DecodeString("|\n(35(3.#`");
		this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// TextBox2
		// 
		this.TextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.TextBox2.Location = new System.Drawing.Point(576, 8);
		this.TextBox2.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
		this.TextBox2.Size = new System.Drawing.Size(56, 20);
		StatusBarHelper.SetStatusBarText(this.TextBox2, "");
		this.TextBox2.TabIndex = 5;
		this.TextBox2.Text = "";
		// 
		// SettingsForm
		// 
		this.Controls.Add(this.TextBox2);
		this.Controls.Add(this.Label7);
		this.Controls.Add(this.Panel1);
		this.Controls.Add(this.ComboBoxType);
		this.Controls.Add(this.Label_Type);
		this.Controls.Add(this.TextBox_Id);
		this.Controls.Add(this.Label_Status);
		this.Name = StringDecoder.DecodeString("\u0008\u001B\u0013\u001D?4?(;6\n;=?");
		this.Size = new System.Drawing.Size(640, 240);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.ComboBoxType)).EndInit();
		this.Panel1.ResumeLayout(false);
		this.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.ComboBoxSource)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.PromisedConsigneeInformation)).EndInit();
		this.Panel3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.ByCausesOfIncident)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
