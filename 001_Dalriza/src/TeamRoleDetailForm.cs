/*
 * Edits one team role record, and its Title feeds the host form's caption. The constructor builds
 * the controls and hands the three panels to a vertical SpringerLayout. The outer panel is the
 * header, and the description and ideal-candidate panels are added with equal weight.
 * InitializeControls fills the type combo from the TeamRoleType enum after the base setup.
 * SaveData copies every editor's value into the record that the host form currently displays.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Dalriza.Common.Layout;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Dalriza.Achieve;

/// <summary>
/// Page for editing a team role.
/// </summary>
public partial class TeamRoleDetailForm : RecordMasterForm.MasterFormHost
{
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.TextBox txtTitle;
	private System.Windows.Forms.Label lblType;
	private ChartSelectorCombo comboType;
	private System.Windows.Forms.Label lblPriority;
	private System.Windows.Forms.TextBox txtPriorityOrder;
	private System.Windows.Forms.CheckBox chkIsCurrent;
	private System.Windows.Forms.Label lblCandidates;
	private System.Windows.Forms.TextBox txtCandidates;
	private System.Windows.Forms.Panel m_panNewTeamRole;
	private System.Windows.Forms.Panel m_panTeamMemberEffective;
	private ActionTrackingBase edtIdealCandidate;
	private System.Windows.Forms.Label lblIdealCandidate;
	private System.Windows.Forms.Panel m_panRemainingEntries;
	private ActionTrackingBase txtDescription;
	private System.Windows.Forms.Label lblDescription;
	private System.Windows.Forms.Label lblPersonName;
	private ChartSelectorCombo cboNextLeaderPromotable;
	private System.Windows.Forms.Label lblResourceFilter;
	private ChartSelectorCombo cboResourceFilter;
	private System.ComponentModel.IContainer m_components;
	private SpringerLayout m_layout;

	/// <summary>
	/// Default constructor for <d>TeamRoleDetailForm</d> class.
	/// </summary>
	public TeamRoleDetailForm()
	{
		// The layout below is created with this container, which is still null at that point.
		m_components = null;
		InitializeComponent();

		m_layout = new SpringerLayout(m_components);
		m_layout.Orientation = SpringerOrientation.Vertical;
		m_layout.SetHeaderPanel(m_panNewTeamRole);
		// Both panels get weight 1.0, so neither is favoured over the other when the layout
		// divides space.
		m_layout.AddControl(m_panRemainingEntries, 1.0);
		m_layout.AddControl(m_panTeamMemberEffective, 1.0);

	}

	/// <summary>Initializes form controls.</summary>
	protected override void InitializeControls()
	{
		// The base setup runs first, and then the type combo is filled with the TeamRoleType
		// values.
		base.InitializeControls();

		// Initialize data-table-bound controls
		EnumBinder.AddCustomizedItems(comboType, typeof(TeamRoleType));
	}


	#region Helper methods

	/// <summary>Saves the data contained in controls on the form to the underlying data objects.</summary>
	/// <remarks>It is assumed that the form's data is valid. Invalid data causes unpredictable 
	/// behavior, including the possibility of an exception.</remarks>
	protected override void SaveData()
	{
		// The base save runs before this page's fields are copied into the record.
		base.SaveData();

		TeamRoleRecord row = RowData;
		row.Title = txtTitle.Text;
		// When nothing is selected, Type is left untouched, so the record keeps its previous value
		// instead of receiving a null cast.
		if (comboType.GetSelectedValue() != null)
		{
			row.Type = (TeamRoleType)comboType.GetSelectedValue();
		}
		row.Description = txtDescription.Text;
		row.IdealCandidate = edtIdealCandidate.Text;
		row.PriorityText = txtPriorityOrder.Text;
		row.Candidates = txtCandidates.Text;
		row.IsFilled = chkIsCurrent.Checked;
		// The combo's Text is stored rather than a selected value, so a typed name is saved as
		// entered.
		row.PersonName = cboNextLeaderPromotable.Text;
	}

	/// <summary>
	/// Validates this form's form data.
	/// </summary>
	/// <returns>True if the form's data is valid.</returns>
	protected override bool ValidateData()
	{
		// do not allow verification to continue
		// if base verification did not succeed.
		if (!base.ValidateData())
		{
			// No checks of its own follow, so the result always equals the base result.
			return false;
		}

		return true;
	}
	#endregion
	/// <summary>Releases resources used by this form.</summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (m_components != null))
		{
			m_components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Get methods

	/// <summary>Gets the title entered for the record associated with this form</summary>
	public string Title
	{
		get
		{
			// Read directly from the text box, so the host caption reflects unsaved edits.
			return txtTitle.Text;
		}
	}
	#endregion

	/// <summary>
	/// The two inner panels are nested in m_panNewTeamRole, which the layout treats as its header,
	/// and the resource filter's selection event is wired here.
	/// </summary>
	private void InitializeComponent()
	{
		this.lblTitle = new System.Windows.Forms.Label();
		this.txtTitle = new System.Windows.Forms.TextBox();
		this.lblType = new System.Windows.Forms.Label();
		this.comboType = new ChartSelectorCombo();
		this.lblPriority = new System.Windows.Forms.Label();
		this.txtPriorityOrder = new System.Windows.Forms.TextBox();
		this.chkIsCurrent = new System.Windows.Forms.CheckBox();
		this.lblCandidates = new System.Windows.Forms.Label();
		this.txtCandidates = new System.Windows.Forms.TextBox();
		this.m_panNewTeamRole = new System.Windows.Forms.Panel();
		this.m_panTeamMemberEffective = new System.Windows.Forms.Panel();
		this.edtIdealCandidate = new ActionTrackingBase();
		this.lblIdealCandidate = new System.Windows.Forms.Label();
		this.m_panRemainingEntries = new System.Windows.Forms.Panel();
		this.txtDescription = new ActionTrackingBase();
		this.lblDescription = new System.Windows.Forms.Label();
		this.lblPersonName = new System.Windows.Forms.Label();
		this.cboNextLeaderPromotable = new ChartSelectorCombo();
		this.lblResourceFilter = new System.Windows.Forms.Label();
		this.cboResourceFilter = new ChartSelectorCombo();
		((System.ComponentModel.ISupportInitialize)(this.comboType)).BeginInit();
		this.m_panNewTeamRole.SuspendLayout();
		this.m_panTeamMemberEffective.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edtIdealCandidate)).BeginInit();
		this.m_panRemainingEntries.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboNextLeaderPromotable)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboResourceFilter)).BeginInit();
		this.SuspendLayout();
		// 
		// lblTitle
		// 
		this.lblTitle.Location = new System.Drawing.Point(8, 8);
		this.lblTitle.Name = StringDecoder.DecodeString("");
		this.lblTitle.Size = new System.Drawing.Size(32, 23);
		StatusBarHelper.SetStatusBarText(this.lblTitle, StringDecoder.DecodeString(""));
		this.lblTitle.TabIndex = 0;
		this.lblTitle.Text = StringDecoder.DecodeString("|\u000E3.6?`");
		this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtTitle
		// 
		this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.txtTitle.Location = new System.Drawing.Point(40, 8);
		this.txtTitle.Name = StringDecoder.DecodeString("7\u000E3.6?\u001F>3.5(");
		this.txtTitle.Size = new System.Drawing.Size(288, 20);
		StatusBarHelper.SetStatusBarText(this.txtTitle, StringDecoder.DecodeString(""));
		this.txtTitle.TabIndex = 1;
		this.txtTitle.Text = StringDecoder.DecodeString("");
		// 
		// lblType
		// 
		this.lblType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		this.lblType.Location = new System.Drawing.Point(336, 8);
		this.lblType.Name = StringDecoder.DecodeString("");
		this.lblType.Size = new System.Drawing.Size(40, 21);
		StatusBarHelper.SetStatusBarText(this.lblType, StringDecoder.DecodeString(""));
		this.lblType.TabIndex = 2;
		this.lblType.Text = StringDecoder.DecodeString("\u000E|#*?`");
		this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// comboType
		// 
		this.comboType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
		this.comboType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.comboType.Location = new System.Drawing.Point(376, 8);
		this.comboType.Name = StringDecoder.DecodeString("7\u000E#*?\u001F>3.5(");
		this.comboType.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(this.comboType, StringDecoder.DecodeString("\u000E#*?z5<z(56?"));
		this.comboType.TabIndex = 3;
		// 
		// lblPriority
		// 
		this.lblPriority.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.lblPriority.Location = new System.Drawing.Point(8, 224);
		this.lblPriority.Name = StringDecoder.DecodeString("");
		this.lblPriority.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.lblPriority, StringDecoder.DecodeString(""));
		this.lblPriority.TabIndex = 5;
		this.lblPriority.Text = StringDecoder.DecodeString("|\n(35(3.#`");
		this.lblPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtPriorityOrder
		// 
		this.txtPriorityOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.txtPriorityOrder.Location = new System.Drawing.Point(56, 224);
		this.txtPriorityOrder.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
		this.txtPriorityOrder.Size = new System.Drawing.Size(64, 20);
		StatusBarHelper.SetStatusBarText(this.txtPriorityOrder, StringDecoder.DecodeString(""));
		this.txtPriorityOrder.TabIndex = 6;
		this.txtPriorityOrder.Text = StringDecoder.DecodeString("");
		// 
		// chkIsCurrent
		// 
		this.chkIsCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.chkIsCurrent.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.chkIsCurrent.Location = new System.Drawing.Point(8, 256);
		this.chkIsCurrent.Name = StringDecoder.DecodeString("7\u000856?\u001C366?>\u00185\"");
		this.chkIsCurrent.Size = new System.Drawing.Size(88, 24);
		StatusBarHelper.SetStatusBarText(this.chkIsCurrent, StringDecoder.DecodeString(""));
		this.chkIsCurrent.TabIndex = 9;
		this.chkIsCurrent.Text = StringDecoder.DecodeString("\u000856?z|\u001C366?>");
		// 
		// lblCandidates
		// 
		this.lblCandidates.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.lblCandidates.Location = new System.Drawing.Point(128, 224);
		this.lblCandidates.Name = StringDecoder.DecodeString("");
		this.lblCandidates.Size = new System.Drawing.Size(72, 23);
		StatusBarHelper.SetStatusBarText(this.lblCandidates, StringDecoder.DecodeString(""));
		this.lblCandidates.TabIndex = 7;
		this.lblCandidates.Text = StringDecoder.DecodeString("|\u0019;4>3>;.?)`");
		this.lblCandidates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtCandidates
		// 
		this.txtCandidates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.txtCandidates.Location = new System.Drawing.Point(192, 224);
		this.txtCandidates.Name = StringDecoder.DecodeString("7\u0019;4>3>;.?)\u001F>3.5(");
		this.txtCandidates.Size = new System.Drawing.Size(328, 20);
		StatusBarHelper.SetStatusBarText(this.txtCandidates, StringDecoder.DecodeString(""));
		this.txtCandidates.TabIndex = 8;
		this.txtCandidates.Text = StringDecoder.DecodeString("");
		// 
		// m_panNewTeamRole
		// 
		this.m_panNewTeamRole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.m_panNewTeamRole.Controls.Add(this.m_panTeamMemberEffective);
		this.m_panNewTeamRole.Controls.Add(this.m_panRemainingEntries);
		this.m_panNewTeamRole.Location = new System.Drawing.Point(0, 32);
		this.m_panNewTeamRole.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		this.m_panNewTeamRole.Size = new System.Drawing.Size(528, 184);
		StatusBarHelper.SetStatusBarText(this.m_panNewTeamRole, StringDecoder.DecodeString(""));
		this.m_panNewTeamRole.TabIndex = 4;
		// 
		// m_panTeamMemberEffective
		// 
		this.m_panTeamMemberEffective.Controls.Add(this.edtIdealCandidate);
		this.m_panTeamMemberEffective.Controls.Add(this.lblIdealCandidate);
		this.m_panTeamMemberEffective.Location = new System.Drawing.Point(0, 88);
		this.m_panTeamMemberEffective.Name = StringDecoder.DecodeString("7\u0013>?;6\u0019;4>3>;.?\n;4?6");
		this.m_panTeamMemberEffective.Size = new System.Drawing.Size(456, 80);
		StatusBarHelper.SetStatusBarText(this.m_panTeamMemberEffective, StringDecoder.DecodeString(""));
		this.m_panTeamMemberEffective.TabIndex = 1;
		// 
		// edtIdealCandidate
		// 
		this.edtIdealCandidate.AcceptsReturn = true;
		this.edtIdealCandidate.AlwaysInEditMode = true;
		this.edtIdealCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.edtIdealCandidate.Location = new System.Drawing.Point(8, 24);
		this.edtIdealCandidate.Multiline = true;
		this.edtIdealCandidate.Name = StringDecoder.DecodeString("7\u0013>?;6\u0019;4>3>;.?\u001F>3.5(");
		this.edtIdealCandidate.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.edtIdealCandidate.Size = new System.Drawing.Size(440, 48);
		StatusBarHelper.SetStatusBarText(this.edtIdealCandidate, StringDecoder.DecodeString(""));
		this.edtIdealCandidate.TabIndex = 1;
		// 
		// lblIdealCandidate
		// 
		this.lblIdealCandidate.Location = new System.Drawing.Point(8, 8);
		this.lblIdealCandidate.Name = StringDecoder.DecodeString("");
		this.lblIdealCandidate.Size = new System.Drawing.Size(88, 23);
		StatusBarHelper.SetStatusBarText(this.lblIdealCandidate, StringDecoder.DecodeString(""));
		this.lblIdealCandidate.TabIndex = 0;
		this.lblIdealCandidate.Text = StringDecoder.DecodeString("");
		// 
		// m_panRemainingEntries
		// 
		this.m_panRemainingEntries.Controls.Add(this.txtDescription);
		this.m_panRemainingEntries.Controls.Add(this.lblDescription);
		this.m_panRemainingEntries.Location = new System.Drawing.Point(0, 8);
		this.m_panRemainingEntries.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\n;4?6");
		this.m_panRemainingEntries.Size = new System.Drawing.Size(456, 72);
		StatusBarHelper.SetStatusBarText(this.m_panRemainingEntries, StringDecoder.DecodeString(""));
		this.m_panRemainingEntries.TabIndex = 0;
		// 
		// txtDescription
		// 
		this.txtDescription.AcceptsReturn = true;
		this.txtDescription.AlwaysInEditMode = true;
		this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.txtDescription.Location = new System.Drawing.Point(8, 24);
		this.txtDescription.Multiline = true;
		this.txtDescription.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.txtDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtDescription.Size = new System.Drawing.Size(440, 40);
		StatusBarHelper.SetStatusBarText(this.txtDescription, StringDecoder.DecodeString(""));
		this.txtDescription.TabIndex = 1;
		// 
		// lblDescription
		// 
		this.lblDescription.Location = new System.Drawing.Point(8, 8);
		this.lblDescription.Name = StringDecoder.DecodeString("");
		this.lblDescription.Size = new System.Drawing.Size(72, 23);
		StatusBarHelper.SetStatusBarText(this.lblDescription, StringDecoder.DecodeString(""));
		this.lblDescription.TabIndex = 0;
		this.lblDescription.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		// 
		// lblPersonName
		// 
		this.lblPersonName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.lblPersonName.Location = new System.Drawing.Point(128, 256);
		this.lblPersonName.Name = StringDecoder.DecodeString("");
		this.lblPersonName.Size = new System.Drawing.Size(24, 23);
		StatusBarHelper.SetStatusBarText(this.lblPersonName, StringDecoder.DecodeString(""));
		this.lblPersonName.TabIndex = 10;
		this.lblPersonName.Text = StringDecoder.DecodeString("|\u0018#`");
		this.lblPersonName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cboNextLeaderPromotable
		// 
		this.cboNextLeaderPromotable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.cboNextLeaderPromotable.Location = new System.Drawing.Point(192, 256);
		this.cboNextLeaderPromotable.Name = StringDecoder.DecodeString("7\u001C366?>\u0018#\u001F>3.5(");
		this.cboNextLeaderPromotable.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(this.cboNextLeaderPromotable, StringDecoder.DecodeString(""));
		this.cboNextLeaderPromotable.TabIndex = 11;
		// 
		// lblResourceFilter
		// 
		this.lblResourceFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
		this.lblResourceFilter.Location = new System.Drawing.Point(344, 256);
		this.lblResourceFilter.Name = StringDecoder.DecodeString("");
		this.lblResourceFilter.Size = new System.Drawing.Size(32, 23);
		StatusBarHelper.SetStatusBarText(this.lblResourceFilter, StringDecoder.DecodeString(""));
		this.lblResourceFilter.TabIndex = 12;
		this.lblResourceFilter.Text = StringDecoder.DecodeString("\n|556`");
		this.lblResourceFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cboResourceFilter
		// 
		this.cboResourceFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
		this.cboResourceFilter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.cboResourceFilter.Location = new System.Drawing.Point(376, 256);
		this.cboResourceFilter.Name = StringDecoder.DecodeString("7\n556\u001F>3.5(");
		this.cboResourceFilter.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText(this.cboResourceFilter, StringDecoder.DecodeString(""));
		this.cboResourceFilter.TabIndex = 13;
		this.cboResourceFilter.SelectionChanged += new System.EventHandler(this.cboResourceFilter_SelectionChanged);
		// 
		// TeamRoleDetailForm
		// 
		this.Controls.Add(this.cboResourceFilter);
		this.Controls.Add(this.lblResourceFilter);
		this.Controls.Add(this.cboNextLeaderPromotable);
		this.Controls.Add(this.lblPersonName);
		this.Controls.Add(this.m_panNewTeamRole);
		this.Controls.Add(this.txtCandidates);
		this.Controls.Add(this.lblCandidates);
		this.Controls.Add(this.chkIsCurrent);
		this.Controls.Add(this.txtPriorityOrder);
		this.Controls.Add(this.lblPriority);
		this.Controls.Add(this.comboType);
		this.Controls.Add(this.lblType);
		this.Controls.Add(this.txtTitle);
		this.Controls.Add(this.lblTitle);
		this.Name = StringDecoder.DecodeString("");
		this.Size = new System.Drawing.Size(528, 288);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((System.ComponentModel.ISupportInitialize)(this.comboType)).EndInit();
		this.m_panNewTeamRole.ResumeLayout(false);
		this.m_panTeamMemberEffective.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.edtIdealCandidate)).EndInit();
		this.m_panRemainingEntries.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboNextLeaderPromotable)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboResourceFilter)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Another entry is selected in the combo-box, causing the
	/// resource combo-box to be reloaded.
	/// </summary>
	private void cboResourceFilter_SelectionChanged(object sender, System.EventArgs e)
	{
		// The resource combo is reloaded only when details are disabled and GetInformationForm
		// returns false; in every other case a selection change does nothing.
		if (!IsDetailsEnabled && !GetInformationForm())
		{
			LoadResourceCombo();
		}
	}
}
