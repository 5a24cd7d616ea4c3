/*
 * Shows a modal dialog for editing a time window setting held in a ViewContext's options: whether
 * it is active, its start time and its starting weekday. The constructor builds the controls,
 * fills the time editor's list, then copies the current options into the controls. Only the OK
 * button's click writes the controls back into that shared options object. Closing through Cancel
 * leaves the options as they were.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;


public class WeekStartDialog : Form
{
	private UltraCheckEditor optionCheckEditor;
	private Label descriptionLabel;
	private Label valueLabel;
	private TimeComboEditor valueEditor;
	private Label weekStartLabel;
	private RadioButton sundayRadio;
	private RadioButton mondayRadio;
	private RadioButton tuesdayRadio;
	private RadioButton wednesdayRadio;
	private RadioButton thursdayRadio;
	private RadioButton fridayRadio;
	private RadioButton saturdayRadio;
	private UltraButton okButton;
	private UltraButton cancelButton;
	/// <summary>
	/// Holds the options that are read on load and written on OK. It must be set before
	/// LoadSettings runs.
	/// </summary>
	private ViewContext context;

	public WeekStartDialog( ViewContext on )
	{
		this.InitializeComponent();
		valueEditor.RefreshListValues();
		context = on;
		// This call comes after context is assigned, because LoadSettings reads context.Options.
		this.LoadSettings();
	}

	private System.ComponentModel.Container components = null;

	protected void LoadSettings()
	{
		optionCheckEditor.Checked = context.Options.TimeWindow.IsWindowActive;
		valueEditor.SetTime(context.Options.TimeWindow.StartTime);
		// Clearing every radio first leaves only the stored day checked. A StartDay outside the
		// seven cases leaves no radio checked.
		mondayRadio.Checked = false;
		tuesdayRadio.Checked = false;
		this.wednesdayRadio.Checked = false;
		this.thursdayRadio.Checked = false;
		this.fridayRadio.Checked = false;
		this.saturdayRadio.Checked = false;
		sundayRadio.Checked = false;
		switch(context.Options.TimeWindow.StartDay)
		{
			case System.DayOfWeek.Monday:
				mondayRadio.Checked = true;
			break;

			case System.DayOfWeek.Tuesday:
				tuesdayRadio.Checked = true;
			break;

			case System.DayOfWeek.Wednesday:
				this.wednesdayRadio.Checked = true;
			break;

			case System.DayOfWeek.Thursday:
				this.thursdayRadio.Checked = true;
			break;

			case System.DayOfWeek.Friday:
				this.fridayRadio.Checked = true;
			break;

			case System.DayOfWeek.Saturday:
				this.saturdayRadio.Checked = true;
			break;

			case System.DayOfWeek.Sunday:
				sundayRadio.Checked = true;
			break;
		}
	
	}

	protected void SaveSettings()
	{
		context.Options.TimeWindow.IsWindowActive = optionCheckEditor.Checked;
		context.Options.TimeWindow.StartTime = valueEditor.GetTime();
		// Sunday is the fallback, so if no radio is checked the saved start day is Sunday.
		context.Options.TimeWindow.StartDay = DayOfWeek.Sunday;  
		if (mondayRadio.Checked)
		{
			context.Options.TimeWindow.StartDay = DayOfWeek.Monday;  
		}
		else if (tuesdayRadio.Checked)
		{
			context.Options.TimeWindow.StartDay = DayOfWeek.Tuesday;  
		}
		else if (this.wednesdayRadio.Checked)
		{
			context.Options.TimeWindow.StartDay = DayOfWeek.Wednesday;  
		}
		else if (this.thursdayRadio.Checked)
		{
			context.Options.TimeWindow.StartDay = DayOfWeek.Thursday;  
		}
		else if (this.fridayRadio.Checked)
		{
			context.Options.TimeWindow.StartDay = DayOfWeek.Friday;  
		}
		else if (this.saturdayRadio.Checked)
		{
			context.Options.TimeWindow.StartDay = DayOfWeek.Saturday;  
		}
		else if (sundayRadio.Checked)
		{
			context.Options.TimeWindow.StartDay = DayOfWeek.Sunday;  
		}
	}
	
	protected override void Dispose( bool disposing )
	{
		if ( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		this.optionCheckEditor = new UltraCheckEditor();
		this.descriptionLabel = new Label();
		this.valueLabel = new Label();
		this.valueEditor = new TimeComboEditor();
		this.weekStartLabel = new Label();
		this.sundayRadio = new RadioButton();
		this.mondayRadio = new RadioButton();
		this.tuesdayRadio = new RadioButton();
		this.wednesdayRadio = new RadioButton();
		this.thursdayRadio = new RadioButton();
		this.fridayRadio = new RadioButton();
		this.saturdayRadio = new RadioButton();
		this.okButton = new UltraButton();
		this.cancelButton = new UltraButton();
		((System.ComponentModel.ISupportInitialize)(this.valueEditor)).BeginInit();
		base.SuspendLayout();

		optionCheckEditor.Location = new System.Drawing.Point(8, 48);
		optionCheckEditor.Name = StringDecoder.DecodeString("7\u001F4;86?>\u00185\"");
		optionCheckEditor.Size = new System.Drawing.Size(248, 20);
		optionCheckEditor.TabIndex = 1;
		optionCheckEditor.Text = StringDecoder.DecodeString("");
		optionCheckEditor.UseMnemonics = true;

		descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		descriptionLabel.Location = new System.Drawing.Point(8, 8);
		descriptionLabel.Name = StringDecoder.DecodeString("");
		descriptionLabel.Size = new System.Drawing.Size(440, 32);
		descriptionLabel.TabIndex = 0;
		descriptionLabel.Text = StringDecoder.DecodeString("");

		valueLabel.Location = new System.Drawing.Point(256, 48);
		valueLabel.Name = StringDecoder.DecodeString("");
		valueLabel.Size = new System.Drawing.Size(40, 23);
		valueLabel.TabIndex = 2;
		valueLabel.Text = StringDecoder.DecodeString("|\u000E37?`");
		valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

		valueEditor.a(true);
		valueEditor.Location = new System.Drawing.Point(288, 48);
		valueEditor.Name = StringDecoder.DecodeString("7\u0008?,3?-\u000E37?\n391?(");
		valueEditor.Size = new System.Drawing.Size(120, 21);
		valueEditor.TabIndex = 3;
		valueEditor.Text = StringDecoder.DecodeString("");
		
		weekStartLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		weekStartLabel.Location = new System.Drawing.Point(8, 88);
		weekStartLabel.Name = StringDecoder.DecodeString("");
		weekStartLabel.Size = new System.Drawing.Size(440, 23);
		weekStartLabel.TabIndex = 4;
		weekStartLabel.Text = StringDecoder.DecodeString("");
		
		sundayRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		sundayRadio.Location = new System.Drawing.Point(8, 112);
		sundayRadio.Name = StringDecoder.DecodeString("7\t/4>;#\u0008;>35");
		sundayRadio.Size = new System.Drawing.Size(72, 24);
		sundayRadio.TabIndex = 5;
		sundayRadio.Text = StringDecoder.DecodeString("\t/4>;#");
		
		mondayRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		mondayRadio.Location = new System.Drawing.Point(88, 112);
		mondayRadio.Name = StringDecoder.DecodeString("7\u001754>;#\u0008;>35");
		mondayRadio.Size = new System.Drawing.Size(72, 24);
		mondayRadio.TabIndex = 6;
		mondayRadio.Text = StringDecoder.DecodeString("\u001754>;#");
		
		tuesdayRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		tuesdayRadio.Location = new System.Drawing.Point(168, 112);
		tuesdayRadio.Name = StringDecoder.DecodeString("7\u000E/?)>;#\u0008;>35");
		tuesdayRadio.Size = new System.Drawing.Size(72, 24);
		tuesdayRadio.TabIndex = 7;
		tuesdayRadio.Text = StringDecoder.DecodeString("\u000E/?)>;#");
		
		this.wednesdayRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.wednesdayRadio.Location = new System.Drawing.Point(248, 112);
		this.wednesdayRadio.Name = StringDecoder.DecodeString("7\r?>4?)>;#\u0008;>35");
		this.wednesdayRadio.Size = new System.Drawing.Size(88, 24);
		this.wednesdayRadio.TabIndex = 8;
		this.wednesdayRadio.Text = StringDecoder.DecodeString("\r?>4?)>;#");
		
		this.thursdayRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.thursdayRadio.Location = new System.Drawing.Point(344, 112);
		this.thursdayRadio.Name = StringDecoder.DecodeString("7\u000E2/()>;#\u0008;>35");
		this.thursdayRadio.Size = new System.Drawing.Size(88, 24);
		this.thursdayRadio.TabIndex = 9;
		this.thursdayRadio.Text = StringDecoder.DecodeString("\u000E2/()>;#");
		
		this.fridayRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.fridayRadio.Location = new System.Drawing.Point(8, 144);
		this.fridayRadio.Name = StringDecoder.DecodeString("7\u001C(3>;#\u0008;>35");
		this.fridayRadio.Size = new System.Drawing.Size(72, 24);
		this.fridayRadio.TabIndex = 10;
		this.fridayRadio.Text = StringDecoder.DecodeString("\u001C(3>;#");
		
		this.saturdayRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.saturdayRadio.Location = new System.Drawing.Point(88, 144);
		this.saturdayRadio.Name = StringDecoder.DecodeString("7\t;./(>;#\u0008;>35");
		this.saturdayRadio.Size = new System.Drawing.Size(72, 24);
		this.saturdayRadio.TabIndex = 11;
		this.saturdayRadio.Text = StringDecoder.DecodeString("\t;./(>;#");

		okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		okButton.Location = new System.Drawing.Point(144, 176);
		okButton.Name = StringDecoder.DecodeString("7\u00151\u0018/..54");
		okButton.TabIndex = 12;
		okButton.Text = StringDecoder.DecodeString("|\u0015\u0011");
		okButton.Click += new System.EventHandler(this.OkButton_Click);
		
		cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Location = new System.Drawing.Point(240, 176);
		cancelButton.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
		cancelButton.TabIndex = 13;
		cancelButton.Text = StringDecoder.DecodeString("|\u0019;49?6");
		
		base.AcceptButton = okButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		base.CancelButton = cancelButton;
		base.ClientSize = new System.Drawing.Size(458, 205);
		base.Controls.Add(cancelButton);
		base.Controls.Add(okButton);
		base.Controls.Add(sundayRadio);
		base.Controls.Add(weekStartLabel);
		base.Controls.Add(valueEditor);
		base.Controls.Add(valueLabel);
		base.Controls.Add(descriptionLabel);
		base.Controls.Add(optionCheckEditor);
		base.Controls.Add(mondayRadio);
		base.Controls.Add(tuesdayRadio);
		base.Controls.Add(this.wednesdayRadio);
		base.Controls.Add(this.thursdayRadio);
		base.Controls.Add(this.fridayRadio);
		base.Controls.Add(this.saturdayRadio);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringDecoder.DecodeString("\u001D5;6\n(5=(?))\u0008?,3?-\t?..34=)\u001E3;65=");
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringDecoder.DecodeString("");
		((System.ComponentModel.ISupportInitialize)(this.valueEditor)).EndInit();
		base.ResumeLayout(false);
	}
	
	private void OkButton_Click( object sender, System.EventArgs e)
	{
		// Saving before setting DialogResult means the options are already updated by the time the
		// caller sees OK.
		this.SaveSettings();
		base.DialogResult = System.Windows.Forms.DialogResult.OK;
	}
}
