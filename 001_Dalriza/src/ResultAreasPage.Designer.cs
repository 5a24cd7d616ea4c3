// Designer part of ResultAreasPage (missing from the tree), in its plainest working form: the check
// boxes of the result areas the page offers, one a row, and the picker control the page disposes.
public partial class ResultAreasPage : DetailInformationFormBase
{
    private System.Windows.Forms.CheckBox _checkCareer;
    private System.Windows.Forms.CheckBox _checkChildren;
    private System.Windows.Forms.CheckBox _checkCommunity;
    private System.Windows.Forms.CheckBox _checkFamily;
    private System.Windows.Forms.CheckBox _checkFinancial;
    private System.Windows.Forms.CheckBox _checkFriends;
    private System.Windows.Forms.CheckBox _checkFun;
    private System.Windows.Forms.CheckBox _checkHealth;
    private System.Windows.Forms.CheckBox _checkHome;
    private System.Windows.Forms.CheckBox _checkPersonal;
    private System.Windows.Forms.CheckBox _checkRelaxation;
    private System.Windows.Forms.CheckBox _checkRomance;
    private System.Windows.Forms.CheckBox _checkSpiritual;
    private System.Windows.Forms.CheckBox _checkOthers;
    private System.Windows.Forms.Panel _pickerControl;

    public ResultAreasPage()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this._pickerControl = new System.Windows.Forms.Panel();
        this._checkCareer = new System.Windows.Forms.CheckBox();
        this._checkChildren = new System.Windows.Forms.CheckBox();
        this._checkCommunity = new System.Windows.Forms.CheckBox();
        this._checkFamily = new System.Windows.Forms.CheckBox();
        this._checkFinancial = new System.Windows.Forms.CheckBox();
        this._checkFriends = new System.Windows.Forms.CheckBox();
        this._checkFun = new System.Windows.Forms.CheckBox();
        this._checkHealth = new System.Windows.Forms.CheckBox();
        this._checkHome = new System.Windows.Forms.CheckBox();
        this._checkPersonal = new System.Windows.Forms.CheckBox();
        this._checkRelaxation = new System.Windows.Forms.CheckBox();
        this._checkRomance = new System.Windows.Forms.CheckBox();
        this._checkSpiritual = new System.Windows.Forms.CheckBox();
        this._checkOthers = new System.Windows.Forms.CheckBox();
        this._pickerControl.SuspendLayout();
        this.SuspendLayout();
        this._checkCareer.Location = new System.Drawing.Point(8, 8);
        this._checkCareer.Size = new System.Drawing.Size(240, 20);
        this._checkCareer.TabIndex = 0;
        this._pickerControl.Controls.Add(this._checkCareer);
        this._checkChildren.Location = new System.Drawing.Point(8, 32);
        this._checkChildren.Size = new System.Drawing.Size(240, 20);
        this._checkChildren.TabIndex = 1;
        this._pickerControl.Controls.Add(this._checkChildren);
        this._checkCommunity.Location = new System.Drawing.Point(8, 56);
        this._checkCommunity.Size = new System.Drawing.Size(240, 20);
        this._checkCommunity.TabIndex = 2;
        this._pickerControl.Controls.Add(this._checkCommunity);
        this._checkFamily.Location = new System.Drawing.Point(8, 80);
        this._checkFamily.Size = new System.Drawing.Size(240, 20);
        this._checkFamily.TabIndex = 3;
        this._pickerControl.Controls.Add(this._checkFamily);
        this._checkFinancial.Location = new System.Drawing.Point(8, 104);
        this._checkFinancial.Size = new System.Drawing.Size(240, 20);
        this._checkFinancial.TabIndex = 4;
        this._pickerControl.Controls.Add(this._checkFinancial);
        this._checkFriends.Location = new System.Drawing.Point(8, 128);
        this._checkFriends.Size = new System.Drawing.Size(240, 20);
        this._checkFriends.TabIndex = 5;
        this._pickerControl.Controls.Add(this._checkFriends);
        this._checkFun.Location = new System.Drawing.Point(8, 152);
        this._checkFun.Size = new System.Drawing.Size(240, 20);
        this._checkFun.TabIndex = 6;
        this._pickerControl.Controls.Add(this._checkFun);
        this._checkHealth.Location = new System.Drawing.Point(8, 176);
        this._checkHealth.Size = new System.Drawing.Size(240, 20);
        this._checkHealth.TabIndex = 7;
        this._pickerControl.Controls.Add(this._checkHealth);
        this._checkHome.Location = new System.Drawing.Point(8, 200);
        this._checkHome.Size = new System.Drawing.Size(240, 20);
        this._checkHome.TabIndex = 8;
        this._pickerControl.Controls.Add(this._checkHome);
        this._checkPersonal.Location = new System.Drawing.Point(8, 224);
        this._checkPersonal.Size = new System.Drawing.Size(240, 20);
        this._checkPersonal.TabIndex = 9;
        this._pickerControl.Controls.Add(this._checkPersonal);
        this._checkRelaxation.Location = new System.Drawing.Point(8, 248);
        this._checkRelaxation.Size = new System.Drawing.Size(240, 20);
        this._checkRelaxation.TabIndex = 10;
        this._pickerControl.Controls.Add(this._checkRelaxation);
        this._checkRomance.Location = new System.Drawing.Point(8, 272);
        this._checkRomance.Size = new System.Drawing.Size(240, 20);
        this._checkRomance.TabIndex = 11;
        this._pickerControl.Controls.Add(this._checkRomance);
        this._checkSpiritual.Location = new System.Drawing.Point(8, 296);
        this._checkSpiritual.Size = new System.Drawing.Size(240, 20);
        this._checkSpiritual.TabIndex = 12;
        this._pickerControl.Controls.Add(this._checkSpiritual);
        this._checkOthers.Location = new System.Drawing.Point(8, 320);
        this._checkOthers.Size = new System.Drawing.Size(240, 20);
        this._checkOthers.TabIndex = 13;
        this._pickerControl.Controls.Add(this._checkOthers);
        this._pickerControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pickerControl.AutoScroll = true;
        this.Controls.Add(this._pickerControl);
        this.Size = new System.Drawing.Size(480, 360);
        this._pickerControl.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
