/*
 * Edits one Risk record in a dialog. LoadRisk copies the record's title, priority text, severity,
 * probability and four multi-line text fields into the controls, and SaveRisk copies the same
 * eight values back. The constructor builds the controls and then registers the four text panels
 * with a vertical SpringerLayout, with Panel3 as the header. The OK and Cancel buttons only set
 * the dialog result, and the form never calls LoadRisk or SaveRisk itself, so the caller loads the
 * record before showing the dialog and saves it afterwards.
 */
using Dalriza.Common.Layout;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

public class RiskEditForm: SyncSettingsForm
{
  private System.Windows.Forms.Label lbTitle;
  private System.Windows.Forms.TextBox tbTitle;
  private System.Windows.Forms.Label lbPriority;
  private System.Windows.Forms.TextBox tbPriority;
  private System.Windows.Forms.Panel Panel3;
  private System.Windows.Forms.Label lbDescription;
  private ActionTrackingBase tbDescription;
  private System.Windows.Forms.Panel pnDescription;
  private System.Windows.Forms.Label lbDetection;
  private System.Windows.Forms.Label lbPrevention;
  private Infragistics.Win.Misc.UltraButton btOK;
  private Infragistics.Win.Misc.UltraButton btCancel;
  private System.Windows.Forms.Label lbSeverity;
  private ActionTracking cbSeverity;
  private System.Windows.Forms.Label lbProbability;
  private ActionTracking cbProbability;
  private System.Windows.Forms.Panel pnPrevention;
  private ActionTrackingBase tbPrevention;
  private System.Windows.Forms.Panel pnDetection;
  private ActionTrackingBase tbDetection;
  private System.Windows.Forms.Panel pnMitigation;
  private ActionTrackingBase tbMitigation;
  private System.Windows.Forms.Label lbMitigation;
  private SpringerLayout panelHelper;
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.Container components = null;

  public RiskEditForm()
  {
    //
    // Required for Windows Form Designer support
    //
    InitializeComponent();

    // This must run after InitializeComponent, because Panel3 and the four panels are only created
    // there; each panel is added with the same weight of 1.0.
    panelHelper = new SpringerLayout(this.components);
    panelHelper.SetOrientation(SpringerOrientation.Vertical);
    panelHelper.SetHeaderPanel(Panel3);
    panelHelper.AddControl(pnDescription, 1.0);
    panelHelper.AddControl(pnDetection, 1.0);
    panelHelper.AddControl(pnPrevention, 1.0);
    panelHelper.AddControl(pnMitigation, 1.0);
  }
  
  /// <summary>
  /// rec must not be null, since every field is read from it without a check.
  /// </summary>
  public void LoadRisk(Risk rec)
  {
    tbTitle.Text = rec.Title;
    tbPriority.Text = rec.PriorityText;
    cbSeverity.SelectedValue = rec.Severity;
    cbProbability.SelectedValue = rec.Probability; 
    tbDescription.Text = rec.Description;
    tbDetection.Text = rec.Detection;
    tbPrevention.Text = rec.Prevention;
    tbMitigation.Text = rec.Mitigation;

  }

  /// <summary>
  /// Overwrites all eight fields of rec with the current control values, whether or not the user
  /// changed them.
  /// </summary>
  public void SaveRisk(Risk rec)
  {    
    rec.Title = tbTitle.Text;
    rec.PriorityText = tbPriority.Text;
    rec.Description = tbDescription.Text;
    rec.Severity = cbSeverity.SelectedValue;
    rec.Probability = cbProbability.SelectedValue;
    rec.Detection = tbDetection.Text;
    rec.Prevention = tbPrevention.Text;
    rec.Mitigation = tbMitigation.Text;

  }

  #region Pref Path Provider
  /// <summary>
  /// A constant, so every instance of this form returns the same path.
  /// </summary>
  protected override string FormLayoutPrefPath { get { return @"Apra"; } }
  #endregion

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    // components is never assigned in the shown code, so this null check decides whether Dispose
    // is called on it.
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }	
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
    private void InitializeComponent()
    {
        this.lbTitle = new System.Windows.Forms.Label();
        this.tbTitle = new System.Windows.Forms.TextBox();
        this.lbPriority = new System.Windows.Forms.Label();
        this.tbPriority = new System.Windows.Forms.TextBox();
        this.Panel3 = new System.Windows.Forms.Panel();
        this.pnMitigation = new System.Windows.Forms.Panel();
        this.tbMitigation = new ActionTrackingBase();
        this.lbMitigation = new System.Windows.Forms.Label();
        this.pnPrevention = new System.Windows.Forms.Panel();
        this.tbPrevention = new ActionTrackingBase();
        this.lbPrevention = new System.Windows.Forms.Label();
        this.pnDetection = new System.Windows.Forms.Panel();
        this.tbDetection = new ActionTrackingBase();
        this.lbDetection = new System.Windows.Forms.Label();
        this.pnDescription = new System.Windows.Forms.Panel();
        this.tbDescription = new ActionTrackingBase();
        this.lbDescription = new System.Windows.Forms.Label();
        this.btOK = new Infragistics.Win.Misc.UltraButton();
        this.btCancel = new Infragistics.Win.Misc.UltraButton();
        this.lbSeverity = new System.Windows.Forms.Label();
        this.cbSeverity = new ActionTracking();
        this.lbProbability = new System.Windows.Forms.Label();
        this.cbProbability = new ActionTracking();
        this.Panel3.SuspendLayout();
        this.pnMitigation.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbMitigation)).BeginInit();
        this.pnPrevention.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbPrevention)).BeginInit();
        this.pnDetection.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbDetection)).BeginInit();
        this.pnDescription.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
        this.SuspendLayout();
        // 
        // lbTitle
        // 
        this.lbTitle.Location = new System.Drawing.Point(8, 8);
        this.lbTitle.Name = "lbTitle";
        this.lbTitle.Size = new System.Drawing.Size(32, 23);
        this.lbTitle.TabIndex = 0;
        this.lbTitle.Text = StringDecoder.DecodeString("\u000E|3.6?`");
        this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbTitle
        // 
        this.tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tbTitle.Location = new System.Drawing.Point(48, 8);
        this.tbTitle.Name = StringDecoder.DecodeString("7\u000E3.6?\u001F>3.5(");
        this.tbTitle.Size = new System.Drawing.Size(376, 20);
        this.tbTitle.TabIndex = 1;
        this.tbTitle.Text = "";
        // 
        // lbPriority
        // 
        this.lbPriority.Location = new System.Drawing.Point(8, 40);
        this.lbPriority.Name = "lbPriority";
        this.lbPriority.Size = new System.Drawing.Size(48, 23);
        this.lbPriority.TabIndex = 2;
        this.lbPriority.Text = StringDecoder.DecodeString("|\n(35(3.#`");
        this.lbPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbPriority
        // 
        this.tbPriority.Location = new System.Drawing.Point(48, 40);
        this.tbPriority.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
        this.tbPriority.Size = new System.Drawing.Size(72, 20);
        this.tbPriority.TabIndex = 3;
        this.tbPriority.Text = "";
        // 
        // Panel3
        // 
        this.Panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.Panel3.Controls.Add(this.pnMitigation);
        this.Panel3.Controls.Add(this.pnPrevention);
        this.Panel3.Controls.Add(this.pnDetection);
        this.Panel3.Controls.Add(this.pnDescription);
        this.Panel3.Location = new System.Drawing.Point(0, 64);
        this.Panel3.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
        this.Panel3.Size = new System.Drawing.Size(432, 384);
        this.Panel3.TabIndex = 8;
        // 
        // pnMitigation
        // 
        this.pnMitigation.Controls.Add(this.tbMitigation);
        this.pnMitigation.Controls.Add(this.lbMitigation);
        this.pnMitigation.Location = new System.Drawing.Point(0, 272);
        this.pnMitigation.Name = StringDecoder.DecodeString("7\u00173.3=;.354\n;4?6");
        this.pnMitigation.Size = new System.Drawing.Size(432, 100);
        this.pnMitigation.TabIndex = 3;
        // 
        // tbMitigation
        // 
        this.tbMitigation.AcceptsReturn = true;
        this.tbMitigation.AlwaysInEditMode = true;
        this.tbMitigation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tbMitigation.Location = new System.Drawing.Point(8, 24);
        this.tbMitigation.Multiline = true;
        this.tbMitigation.Name = StringDecoder.DecodeString("7\u00173.3=;.354\u001F>3.5(");
        this.tbMitigation.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        tbMitigation.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbMitigation.Size = new System.Drawing.Size(416, 72);
        this.tbMitigation.TabIndex = 1;
        // 
        // lbMitigation
        // 
        this.lbMitigation.Location = new System.Drawing.Point(8, 8);
        this.lbMitigation.Name = "lbMitigation";
        this.lbMitigation.TabIndex = 0;
        this.lbMitigation.Text = StringDecoder.DecodeString("|\u00173.3=;.354`");
        // 
        // pnPrevention
        // 
        this.pnPrevention.Controls.Add(this.tbPrevention);
        this.pnPrevention.Controls.Add(this.lbPrevention);
        this.pnPrevention.Location = new System.Drawing.Point(0, 176);
        this.pnPrevention.Name = StringDecoder.DecodeString("7\n(?,?4.354\n;4?6");
        this.pnPrevention.Size = new System.Drawing.Size(432, 88);
        this.pnPrevention.TabIndex = 2;
        // 
        // tbPrevention
        // 
        this.tbPrevention.AcceptsReturn = true;
        this.tbPrevention.AlwaysInEditMode = true;
        this.tbPrevention.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tbPrevention.Location = new System.Drawing.Point(8, 24);
        this.tbPrevention.Multiline = true;
        this.tbPrevention.Name = StringDecoder.DecodeString("7\n(?,?4.354\u001F>3.5(");
        this.tbPrevention.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        tbPrevention.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbPrevention.Size = new System.Drawing.Size(416, 56);
        this.tbPrevention.TabIndex = 1;
        // 
        // lbPrevention
        // 
        this.lbPrevention.Location = new System.Drawing.Point(8, 8);
        this.lbPrevention.Name = "lbPrevention";
        this.lbPrevention.TabIndex = 0;
        this.lbPrevention.Text = StringDecoder.DecodeString("\n(?|,?4.354`");
        // 
        // pnDetection
        // 
        this.pnDetection.Controls.Add(this.tbDetection);
        this.pnDetection.Controls.Add(this.lbDetection);
        this.pnDetection.Location = new System.Drawing.Point(0, 104);
        this.pnDetection.Name = StringDecoder.DecodeString("7\u001E?.?9.354\n;4?6");
        this.pnDetection.Size = new System.Drawing.Size(432, 64);
        this.pnDetection.TabIndex = 1;
        // 
        // tbDetection
        // 
        this.tbDetection.AcceptsReturn = true;
        this.tbDetection.AlwaysInEditMode = true;
        this.tbDetection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tbDetection.Location = new System.Drawing.Point(8, 24);
        this.tbDetection.Multiline = true;
        this.tbDetection.Name = StringDecoder.DecodeString("7\u001E?.?9.354\u001F>3.5(");
        this.tbDetection.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        tbDetection.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbDetection.Size = new System.Drawing.Size(416, 32);
        this.tbDetection.TabIndex = 1;
        // 
        // lbDetection
        // 
        this.lbDetection.Location = new System.Drawing.Point(8, 8);
        this.lbDetection.Name = "lbDetection";
        this.lbDetection.Size = new System.Drawing.Size(56, 23);
        this.lbDetection.TabIndex = 0;
        this.lbDetection.Text = StringDecoder.DecodeString("\u001E?|.?9.354`");
        // 
        // pnDescription
        // 
        this.pnDescription.Controls.Add(this.tbDescription);
        this.pnDescription.Controls.Add(this.lbDescription);
        this.pnDescription.Location = new System.Drawing.Point(0, 16);
        this.pnDescription.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\n;4?6");
        this.pnDescription.Size = new System.Drawing.Size(432, 80);
        this.pnDescription.TabIndex = 0;
        // 
        // tbDescription
        // 
        this.tbDescription.AcceptsReturn = true;
        this.tbDescription.AlwaysInEditMode = true;
        this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tbDescription.Location = new System.Drawing.Point(8, 24);
        this.tbDescription.Multiline = true;
        this.tbDescription.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
        this.tbDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        tbDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbDescription.Size = new System.Drawing.Size(416, 48);
        this.tbDescription.TabIndex = 1;
        // 
        // lbDescription
        // 
        this.lbDescription.Location = new System.Drawing.Point(8, 8);
        this.lbDescription.Name = "lbDescription";
        this.lbDescription.TabIndex = 0;
        this.lbDescription.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
        // 
        // btOK
        // 
        this.btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btOK.Location = new System.Drawing.Point(128, 456);
        this.btOK.Name = "btOK";
        this.btOK.TabIndex = 9;
        this.btOK.Text = StringDecoder.DecodeString("|\u0015\u0011");
        // 
        // btCancel
        // 
        this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btCancel.Location = new System.Drawing.Point(232, 456);
        this.btCancel.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
        this.btCancel.TabIndex = 10;
        this.btCancel.Text = StringDecoder.DecodeString("\u0019;49?6");
        // 
        // lbSeverity
        // 
        this.lbSeverity.Location = new System.Drawing.Point(128, 40);
        this.lbSeverity.Name = "lbSeverity";
        this.lbSeverity.Size = new System.Drawing.Size(48, 23);
        this.lbSeverity.TabIndex = 4;
        this.lbSeverity.Text = StringDecoder.DecodeString("|\t?,?(3.#`");
        this.lbSeverity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cbSeverity
        // 
        this.cbSeverity.Location = new System.Drawing.Point(176, 40);
        this.cbSeverity.Name = StringDecoder.DecodeString("7\t?,?(3.#\u001F>3.5(");
        this.cbSeverity.Size = new System.Drawing.Size(80, 20);
        this.cbSeverity.TabIndex = 5;
        this.cbSeverity.Text = StringDecoder.DecodeString("j");
        this.cbSeverity.SelectedValue = 0;
        // 
        // lbProbability
        // 
        this.lbProbability.Location = new System.Drawing.Point(264, 40);
        this.lbProbability.Name = "lbProbability";
        this.lbProbability.Size = new System.Drawing.Size(64, 23);
        this.lbProbability.TabIndex = 6;
        this.lbProbability.Text = StringDecoder.DecodeString("\n(5|8;8363.#`");
        this.lbProbability.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cbProbability
        // 
        this.cbProbability.Location = new System.Drawing.Point(320, 40);
        this.cbProbability.Name = StringDecoder.DecodeString("7\n(58;8363.#\u001F>3.5(");
        this.cbProbability.Size = new System.Drawing.Size(104, 20);
        this.cbProbability.TabIndex = 7;
        this.cbProbability.Text = StringDecoder.DecodeString("j");
        this.cbProbability.SelectedValue = 0;
        // 
        // RiskEditForm
        // 
        this.AcceptButton = this.btOK;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.btCancel;
        this.ClientSize = new System.Drawing.Size(432, 483);
        this.Controls.Add(this.cbProbability);
        this.Controls.Add(this.lbProbability);
        this.Controls.Add(this.cbSeverity);
        this.Controls.Add(this.lbSeverity);
        this.Controls.Add(this.btCancel);
        this.Controls.Add(this.btOK);
        this.Controls.Add(this.Panel3);
        this.Controls.Add(this.tbPriority);
        this.Controls.Add(this.tbTitle);
        this.Controls.Add(this.lbPriority);
        this.Controls.Add(this.lbTitle);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(440, 392);
        this.Name = "FmApra";
        this.ShowInTaskbar = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Item";
        this.Panel3.ResumeLayout(false);
        this.pnMitigation.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tbMitigation)).EndInit();
        this.pnPrevention.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tbPrevention)).EndInit();
        this.pnDetection.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tbDetection)).EndInit();
        this.pnDescription.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
        this.ResumeLayout(false);
    }
  #endregion

}
