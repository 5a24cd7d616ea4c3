/*
 * Shows a fixed-size, centred dialog asking which module to open. Three buttons close it with Yes,
 * Cancel or No for the caller to read; the fourth launches its module directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

public class ConfirmDialog : Form
{
	#region Windows generated Vars
    private Label program_adm_name_label;
    private UltraButton start_up_training_programs_button;
    private UltraButton second_chance_probation_programs_button;
    private UltraButton placements_closures_suspensions_button;
    private UltraButton student_learning_maps_button;
    private System.ComponentModel.Container components = null;
    #endregion
    public ConfirmDialog()
	{
		InitializeComponent();
	}
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	private void InitializeComponent()
	{
        this.program_adm_name_label = new System.Windows.Forms.Label();
        this.start_up_training_programs_button = new Infragistics.Win.Misc.UltraButton();
        this.second_chance_probation_programs_button = new Infragistics.Win.Misc.UltraButton();
        this.placements_closures_suspensions_button = new Infragistics.Win.Misc.UltraButton();
        this.student_learning_maps_button = new Infragistics.Win.Misc.UltraButton();
        this.SuspendLayout();
        // 
        // program_adm_name_label
        // 
        this.program_adm_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.program_adm_name_label.Location = new System.Drawing.Point(8, 8);
        this.program_adm_name_label.Name = "program_adm_name_label";
        this.program_adm_name_label.Size = new System.Drawing.Size(568, 112);
        this.program_adm_name_label.TabIndex = 0;
        this.program_adm_name_label.Text = "Which module would you like to access?";
        // 
        // start_up_training_programs_button
        // 
        this.start_up_training_programs_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.start_up_training_programs_button.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.start_up_training_programs_button.Location = new System.Drawing.Point(24, 128);
        this.start_up_training_programs_button.Name = StringDecoder.DecodeString("7\u0003?)\u0018/..54");
        this.start_up_training_programs_button.Size = new System.Drawing.Size(152, 23);
        this.start_up_training_programs_button.TabIndex = 1;
        this.start_up_training_programs_button.Text = "Start-Up Training Programs";
        // 
        // second_chance_probation_programs_button
        // 
        this.second_chance_probation_programs_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.second_chance_probation_programs_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.second_chance_probation_programs_button.Location = new System.Drawing.Point(216, 128);
        this.second_chance_probation_programs_button.Name = StringDecoder.DecodeString("7\u00145\u0016;.?(\u0018/..54");
        this.second_chance_probation_programs_button.Size = new System.Drawing.Size(152, 23);
        this.second_chance_probation_programs_button.TabIndex = 2;
        this.second_chance_probation_programs_button.Text = "Second Chance Probation";
        // 
        // placements_closures_suspensions_button
        // 
        this.placements_closures_suspensions_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.placements_closures_suspensions_button.DialogResult = System.Windows.Forms.DialogResult.No;
        this.placements_closures_suspensions_button.Location = new System.Drawing.Point(408, 128);
        this.placements_closures_suspensions_button.Name = StringDecoder.DecodeString("7\u00145\u00145.\u001B=;34\u0018/..54");
        this.placements_closures_suspensions_button.Size = new System.Drawing.Size(152, 23);
        this.placements_closures_suspensions_button.TabIndex = 3;
        this.placements_closures_suspensions_button.Text = "Placements, Closures, Suspensions";
        // 
        // student_learning_maps_button
        // 
        this.student_learning_maps_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.student_learning_maps_button.Location = new System.Drawing.Point(216, 160);
        this.student_learning_maps_button.Name = StringDecoder.DecodeString("7\u0016?;(4\u00175(?\u0018/..54");
        this.student_learning_maps_button.Size = new System.Drawing.Size(152, 23);
        this.student_learning_maps_button.TabIndex = 4;
        this.student_learning_maps_button.Text = "Student Learning Maps";
        this.student_learning_maps_button.Click += new System.EventHandler(this.student_learning_maps_button_Click);
        // 
        // ConfirmDialog
        // 
        this.AcceptButton = this.start_up_training_programs_button;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.second_chance_probation_programs_button;
        this.ClientSize = new System.Drawing.Size(584, 196);
        this.Controls.Add(this.start_up_training_programs_button);
        this.Controls.Add(this.program_adm_name_label);
        this.Controls.Add(this.second_chance_probation_programs_button);
        this.Controls.Add(this.placements_closures_suspensions_button);
        this.Controls.Add(this.student_learning_maps_button);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.DecodeString("\u00145.?\t*;9?\u001E/*639;.354\u00145.3<39;.354\u001E3;65=");
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Program Administration";
        this.ResumeLayout(false);

	}
    /// <summary>
    /// This button sets no DialogResult, so clicking it leaves the dialog open after the launch
    /// call.
    /// </summary>
    private void student_learning_maps_button_Click(object o, EventArgs e)
    {
        SyncItemRecord.LaunchProgramAdministration_Program(var.vnoString);
    }

}
