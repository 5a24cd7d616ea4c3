/*
 * Defines result-area pages built on a shared page class: a two-button page, two grid editors for
 * the selected result area, and two wish screens that only supply a question manager, grid title
 * and wish collection. In the grid editors, a user pick in the area combo calls
 * FilterOnResultAreaId. When the data changes the selected area instead, the page shows the area
 * description and moves the combo to match while suppressFilter holds the handler back. Saving
 * runs the base SaveData first and then commits the grid's edits with UpdateData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#region Save Or Back Dialog

/// <summary>
/// Screen that launches the wizard or saves and closes.
/// </summary>
public partial class SaveOrBackDialog : ResultAreaForm.ResultAreaPage
{
	/// <summary>
	/// Creates a new SaveOrBackDialog.
	/// </summary>
	public SaveOrBackDialog()
	{
		// Dispose tests components for null, so it is cleared here before the controls are built.
		components = null;
		this._InitializeComponent();
	}

	///<summary>
	///Clean up any resources being used.
	///</summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
			components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the header label and two buttons and wires their Click handlers; ResumeLayout(false)
	/// resumes layout without forcing an immediate layout pass.
	/// </summary>
	private void _InitializeComponent()
	{
		this.HeaderLabel = new System.Windows.Forms.Label();
		this.BackButton = new System.Windows.Forms.Button();
		this.SaveButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// HeaderLabel
		// 
		this.HeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.HeaderLabel.Location = new System.Drawing.Point(8, 8);
		this.HeaderLabel.Name = "m_titleLBL";
		this.HeaderLabel.Size = new System.Drawing.Size(400, 32);
		StatusBarHelper.SetStatusBarText(this.HeaderLabel, "");
		this.HeaderLabel.TabIndex = 0;
		this.HeaderLabel.Text = "";
		// 
		// BackButton
		// 
		this.BackButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.BackButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.BackButton.Location = new System.Drawing.Point(64, 48);
		this.BackButton.Name = StringDecoder.DecodeString("7\u001B45.2?(\u0008?)/6.\u001B(?;\u0018/..54");
		this.BackButton.Size = new System.Drawing.Size(120, 23);
		StatusBarHelper.SetStatusBarText(this.BackButton, "");
		this.BackButton.TabIndex = 1;
		this.BackButton.Text = "Launch Wizard";
		this.BackButton.Click += new System.EventHandler(this.wizardBtn_Click);
		// 
		// SaveButton
		// 
		this.SaveButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.SaveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.SaveButton.Location = new System.Drawing.Point(208, 48);
		this.SaveButton.Name = StringDecoder.DecodeString("7\u001C343)2?>\u0018/..54");
		StatusBarHelper.SetStatusBarText(this.SaveButton, "");
		this.SaveButton.TabIndex = 2;
		this.SaveButton.Text = StringDecoder.DecodeString("|\u001C343)2");
		this.SaveButton.Click += new System.EventHandler(this.explanationBtn_Click);
		// 
		// SaveOrBackDialog
		// 
		this.Controls.Add(this.SaveButton);
		this.Controls.Add(this.BackButton);
		this.Controls.Add(this.HeaderLabel);
		this.Name = StringDecoder.DecodeString("\r\u0018\0\u001C34;6\n;=?");
		this.Size = new System.Drawing.Size(416, 184);
		StatusBarHelper.SetStatusBarText(this, "");
		this.ResumeLayout(false);
	}

	private void wizardBtn_Click(object sender, System.EventArgs e)
	{
		// Navigation is handed to the owning screen object; nothing is saved on this path.
		this.ManipulateScreenObjects.GoToStep1();
	}

	private void explanationBtn_Click(object sender, System.EventArgs e)
	{
		// Close runs only when Save returns true, so a failed save leaves the page open.
		if (this.ManipulateScreenObjects.Save())
			this.ManipulateScreenObjects.Close();
	}
}
#endregion

#region Results Editor

/// <summary>
/// Screen with a record grid for the selected result area.
/// </summary>
public partial class ResultsEditorBase : ResultAreaForm.ResultAreaPage
{
	/// <summary>
	/// Creates a new ResultsEditorBase;
	/// </summary>
	public ResultsEditorBase()
	{
		components = null;
		// Starts false so the user's combo picks reach FilterOnResultAreaId from the first one.
		suppressFilter = false;
		this._InitializeComponent();
	}

	/// <summary>
	/// Overridden to do additional initializations.
	/// </summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();
		
		// Register grid as record grid
		this.RegisterRecordGrid(WishesGrid,true);

		// Prevent editing on some controls
		this.ManipulateScreenObjects.RegisterNonModifyControl(ResultAreaCombo);
		this.ManipulateScreenObjects.RegisterNonModifyControl(DescriptionTextBox);
	}

	/// <summary>
	/// Saves screen data.
	/// </summary>
	protected override void SaveData()
	{
		base.SaveData();
		// Grid edits are committed after the base save has run.
		WishesGrid.UpdateData();
	}

	///<summary>
	///Validates this screen's data before moving to the new screen
	///</summary>
	///<returns>True if data is valid, False if not</returns>
	protected override bool ValidateData()
	{
		// The result is exactly the base result; no checks are added here.
		if (!base.ValidateData())
			return false;
		return true;
	}

	/// <summary>
	/// Overridden to show the selected result area.
	/// </summary>
	protected override void SelectedResultAreaChanged()
	{
		// Position on first question
		this.CurrentItemNumber = 0;

		// Interface
		if (this.ManipulateData.ResultArea != null)
			DescriptionTextBox.Text = this.ManipulateData.ResultArea.Description;

		// While the combo is moved to the current TopicAreaId, the raised flag makes the
		// SelectionChanged handler return early instead of filtering again on a change that came
		// from the data.
		suppressFilter = true;
		try
		{
			// Attempt to select the current item, if nothing gets selected, select the first order
			ResultAreaCombo.SelectMatchingItem(this.ManipulateData.TopicAreaId, 0);
		}
		finally
		{
			// Cleared in finally so an exception from SelectMatchingItem cannot leave later user
			// picks ignored.
			suppressFilter = false;
		}

	}

	///<summary>
	///Clean up any resources being used.
	///</summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
			components.Dispose();
		base.Dispose(disposing);
	}

	#region Initialization Code

	private void _InitializeComponent()
	{
		this.ResultAreaLabel = new System.Windows.Forms.Label();
		this.ResultAreaCombo = new MetricDetailForm();
		this.SeparatorBar = new ObjectiveList();
		this.GridTitleLabel = new System.Windows.Forms.Label();
		this.WishesGrid = new NoteItemView();
		this.DescriptionLabel = new System.Windows.Forms.Label();
		this.DescriptionTextBox = new DreamImpact();
		((System.ComponentModel.ISupportInitialize)(this.ResultAreaCombo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.WishesGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.DescriptionTextBox)).BeginInit();
		this.SuspendLayout();
		// 
		// ResultAreaLabel
		// 
		this.ResultAreaLabel.Location = new System.Drawing.Point(8, 8);
		this.ResultAreaLabel.Name = "m_questionNbrLBL";
		this.ResultAreaLabel.Size = new System.Drawing.Size(72, 23);
		StatusBarHelper.SetStatusBarText(this.ResultAreaLabel, "");
		this.ResultAreaLabel.TabIndex = 0;
		this.ResultAreaLabel.Text = StringDecoder.DecodeString("|\u0008?)/6.z\u001B(?;`");
		this.ResultAreaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ResultAreaCombo
		// 
		this.ResultAreaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.ResultAreaCombo.AutoAdvanceFocus = true;
		this.ResultAreaCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.ResultAreaCombo.Location = new System.Drawing.Point(80, 8);
		this.ResultAreaCombo.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u001F>3.5(");
		this.ResultAreaCombo.Size = new System.Drawing.Size(384, 21);
		StatusBarHelper.SetStatusBarText(this.ResultAreaCombo, "");
		this.ResultAreaCombo.TabIndex = 1;
		this.ResultAreaCombo.SelectionChanged += new System.EventHandler(this.m_questionNumberCMBBOX_SelectionChanged);
		// 
		// SeparatorBar
		// 
		this.SeparatorBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.SeparatorBar.Location = new System.Drawing.Point(8, 104);
		this.SeparatorBar.Name = StringDecoder.DecodeString("7\t?*;(;.5(k");
		this.SeparatorBar.Orientation = Dalriza.SeparatorBarOrientation.Horizontal;
		this.SeparatorBar.Size = new System.Drawing.Size(456, 2);
		StatusBarHelper.SetStatusBarText(this.SeparatorBar, "");
		this.SeparatorBar.TabIndex = 4;
		this.SeparatorBar.TabStop = false;
		// 
		// GridTitleLabel
		// 
		this.GridTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.GridTitleLabel.Location = new System.Drawing.Point(8, 112);
		this.GridTitleLabel.Name = "m_infoLBL";
		this.GridTitleLabel.Size = new System.Drawing.Size(456, 32);
		StatusBarHelper.SetStatusBarText(this.GridTitleLabel, "");
		this.GridTitleLabel.TabIndex = 5;
		this.GridTitleLabel.Text = "";
		this.GridTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// WishesGrid
		// 
		this.WishesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.WishesGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.WishesGrid.HorizontalCaptions = "";
		this.WishesGrid.Location = new System.Drawing.Point(8, 152);
		this.WishesGrid.Name = StringDecoder.DecodeString("7\r3)2?)\u001D(3>");
		this.WishesGrid.VerticalCaptions = "";
		this.WishesGrid.ShowCaptions = true;
		this.WishesGrid.ShowRowNumbers = true;
		this.WishesGrid.Size = new System.Drawing.Size(456, 184);
		StatusBarHelper.SetStatusBarText(this.WishesGrid, "");
		this.WishesGrid.TabIndex = 9;
		this.WishesGrid.Text = StringDecoder.DecodeString("\r3)2?)");
		// 
		// DescriptionLabel
		// 
		this.DescriptionLabel.Location = new System.Drawing.Point(8, 32);
		this.DescriptionLabel.Name = "m_questionContentLBL";
		this.DescriptionLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.DescriptionLabel, "");
		this.DescriptionLabel.TabIndex = 2;
		this.DescriptionLabel.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
		this.DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// DescriptionTextBox
		// 
		this.DescriptionTextBox.AcceptsReturn = true;
		this.DescriptionTextBox.AlwaysInEditMode = true;
		this.DescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.DescriptionTextBox.Location = new System.Drawing.Point(8, 56);
		this.DescriptionTextBox.Multiline = true;
		this.DescriptionTextBox.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.DescriptionTextBox.ReadOnly = true;
		this.DescriptionTextBox.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.DescriptionTextBox.SetPromptStyle(System.Windows.Forms.ScrollBars.Vertical);
		this.DescriptionTextBox.Size = new System.Drawing.Size(456, 40);
		StatusBarHelper.SetStatusBarText(this.DescriptionTextBox, "");
		this.DescriptionTextBox.TabIndex = 3;
		this.DescriptionTextBox.TabStop = false;
		// 
		// ResultsEditorBase
		// 
		this.Controls.Add(this.DescriptionTextBox);
		this.Controls.Add(this.DescriptionLabel);
		this.Controls.Add(this.WishesGrid);
		this.Controls.Add(this.GridTitleLabel);
		this.Controls.Add(this.SeparatorBar);
		this.Controls.Add(this.ResultAreaCombo);
		this.Controls.Add(this.ResultAreaLabel);
		this.Name = StringDecoder.DecodeString("\r\u0018\0\n(35(3.#\u0019;.?=5(3?)\n;=?");
		this.Size = new System.Drawing.Size(472, 344);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.ResultAreaCombo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.WishesGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.DescriptionTextBox)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	#region Event Handlers

	private void m_questionNumberCMBBOX_SelectionChanged(object sender, System.EventArgs e)
	{
		// For example, a change raised inside SelectMatchingItem finds suppressFilter true and
		// returns here without filtering.
		if (this.OnDataChanged || this.m_isCurrentItemBeingChanged || this.suppressFilter) return;
		// A null SelectedKey leaves the current filter untouched.
		if (ResultAreaCombo.SelectedKey != null)
		{
			// Then selection changed so make it the current item
			this.ManipulateData.FilterOnResultAreaId(ResultAreaCombo.SelectedKey);
		}
	}

	#endregion
}
#endregion

#region Wide Results Editor

/// <summary>
/// Wider screen with a read-only-insert record grid for the selected result area.
/// </summary>
public partial class WideResultsEditor : ResultAreaForm.ResultAreaPage
{
	/// <summary>
	/// Creates a new WideResultsEditor;
	/// </summary>
	public WideResultsEditor()
	{
		components = null;
		suppressFilter = false;
		this._InitializeComponent();
	}

	/// <summary>
	/// Overridden to do additional initializations.
	/// </summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();

		// Register grid as record grid
		this.RegisterRecordGrid(WishesGrid,true);

		// Prevent editing on some controls
		this.ManipulateScreenObjects.RegisterNonModifyControl(ResultAreaCombo);
		this.ManipulateScreenObjects.RegisterNonModifyControl(DescriptionTextBox);
	}

	/// <summary>
	/// Saves screen data.
	/// </summary>
	protected override void SaveData()
	{
		base.SaveData();
		WishesGrid.UpdateData();
	}

	///<summary>
	///Validates this screen's data before moving to the new screen
	///</summary>
	///<returns>True if data is valid, False if not</returns>
	protected override bool ValidateData()
	{
		if (!base.ValidateData())
			return false;
		return true;
	}

	/// <summary>
	/// Overridden to show the selected result area.
	/// </summary>
	protected override void SelectedResultAreaChanged()
	{
		// Position on first question
		this.CurrentItemNumber = 0;

		// Interface
		if (this.ManipulateData.ResultArea != null)
			DescriptionTextBox.Text = this.ManipulateData.ResultArea.Description;

		suppressFilter = true;
		try
		{
			// Attempt to select the current item, if nothing gets selected, select the first order
			ResultAreaCombo.SelectMatchingItem(this.ManipulateData.TopicAreaId, 0);
		}
		finally
		{
			suppressFilter = false;
		}

	}

	///<summary>
	///Clean up any resources being used.
	///</summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
			components.Dispose();
		base.Dispose(disposing);
	}

	#region Initialization Code

	/// <summary>
	/// Same controls as ResultsEditorBase but 16 pixels wider: for example, the grid is 472 wide
	/// instead of 456, the form is 488 instead of 472, and the combo is 400 instead of 384. User
	/// record insert is also turned off on the grid.
	/// </summary>
	private void _InitializeComponent()
	{
		this.ResultAreaLabel = new System.Windows.Forms.Label();
		this.ResultAreaCombo = new MetricDetailForm();
		this.SeparatorBar = new ObjectiveList();
		this.GridTitleLabel = new System.Windows.Forms.Label();
		this.WishesGrid = new NoteItemView();
		this.DescriptionLabel = new System.Windows.Forms.Label();
		this.DescriptionTextBox = new DreamImpact();
		((System.ComponentModel.ISupportInitialize)(this.ResultAreaCombo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.WishesGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.DescriptionTextBox)).BeginInit();
		this.SuspendLayout();
		// 
		// ResultAreaLabel
		// 
		this.ResultAreaLabel.Location = new System.Drawing.Point(8, 8);
		this.ResultAreaLabel.Name = "m_questionNbrLBL";
		this.ResultAreaLabel.Size = new System.Drawing.Size(72, 23);
		StatusBarHelper.SetStatusBarText(this.ResultAreaLabel, "");
		this.ResultAreaLabel.TabIndex = 0;
		this.ResultAreaLabel.Text = StringDecoder.DecodeString("|\u0008?)/6.z\u001B(?;`");
		this.ResultAreaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ResultAreaCombo
		// 
		this.ResultAreaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.ResultAreaCombo.AutoAdvanceFocus = true;
		this.ResultAreaCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.ResultAreaCombo.Location = new System.Drawing.Point(80, 8);
		this.ResultAreaCombo.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u001F>3.5(");
		this.ResultAreaCombo.Size = new System.Drawing.Size(400, 21);
		StatusBarHelper.SetStatusBarText(this.ResultAreaCombo, "");
		this.ResultAreaCombo.TabIndex = 1;
		this.ResultAreaCombo.SelectionChanged += new System.EventHandler(this.m_questionNumberCMBBOX_SelectionChanged);
		// 
		// SeparatorBar
		// 
		this.SeparatorBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.SeparatorBar.Location = new System.Drawing.Point(8, 104);
		this.SeparatorBar.Name = StringDecoder.DecodeString("7\t?*;(;.5(k");
		this.SeparatorBar.Orientation = Dalriza.SeparatorBarOrientation.Horizontal;
		this.SeparatorBar.Size = new System.Drawing.Size(472, 2);
		StatusBarHelper.SetStatusBarText(this.SeparatorBar, "");
		this.SeparatorBar.TabIndex = 4;
		this.SeparatorBar.TabStop = false;
		// 
		// GridTitleLabel
		// 
		this.GridTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.GridTitleLabel.Location = new System.Drawing.Point(8, 112);
		this.GridTitleLabel.Name = "m_infoLBL";
		this.GridTitleLabel.Size = new System.Drawing.Size(472, 32);
		StatusBarHelper.SetStatusBarText(this.GridTitleLabel, "");
		this.GridTitleLabel.TabIndex = 5;
		this.GridTitleLabel.Text = "";
		this.GridTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// WishesGrid
		// 
		this.WishesGrid.AllowUserRecordInsert = false;
		this.WishesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.WishesGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.WishesGrid.HorizontalCaptions = "";
		this.WishesGrid.Location = new System.Drawing.Point(8, 152);
		this.WishesGrid.Name = StringDecoder.DecodeString("7\r3)2?)\u001D(3>");
		this.WishesGrid.VerticalCaptions = "";
		this.WishesGrid.ShowCaptions = true;
		this.WishesGrid.ShowRowNumbers = true;
		this.WishesGrid.Size = new System.Drawing.Size(472, 184);
		StatusBarHelper.SetStatusBarText(this.WishesGrid, "");
		this.WishesGrid.TabIndex = 9;
		this.WishesGrid.Text = StringDecoder.DecodeString("\r3)2?)");
		// 
		// DescriptionLabel
		// 
		this.DescriptionLabel.Location = new System.Drawing.Point(8, 32);
		this.DescriptionLabel.Name = "m_questionContentLBL";
		this.DescriptionLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.DescriptionLabel, "");
		this.DescriptionLabel.TabIndex = 2;
		this.DescriptionLabel.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
		this.DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// DescriptionTextBox
		// 
		this.DescriptionTextBox.AcceptsReturn = true;
		this.DescriptionTextBox.AlwaysInEditMode = true;
		this.DescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.DescriptionTextBox.Location = new System.Drawing.Point(8, 56);
		this.DescriptionTextBox.Multiline = true;
		this.DescriptionTextBox.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.DescriptionTextBox.ReadOnly = true;
		this.DescriptionTextBox.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.DescriptionTextBox.SetPromptStyle(System.Windows.Forms.ScrollBars.Vertical);
		this.DescriptionTextBox.Size = new System.Drawing.Size(472, 40);
		StatusBarHelper.SetStatusBarText(this.DescriptionTextBox, "");
		this.DescriptionTextBox.TabIndex = 3;
		this.DescriptionTextBox.TabStop = false;
		// 
		// WideResultsEditor
		// 
		this.Controls.Add(this.DescriptionTextBox);
		this.Controls.Add(this.DescriptionLabel);
		this.Controls.Add(this.WishesGrid);
		this.Controls.Add(this.GridTitleLabel);
		this.Controls.Add(this.SeparatorBar);
		this.Controls.Add(this.ResultAreaCombo);
		this.Controls.Add(this.ResultAreaLabel);
		this.Name = StringDecoder.DecodeString("\r\u0018\0\n(35(3.#\u0008;4134=\n;=?");
		this.Size = new System.Drawing.Size(488, 344);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.ResultAreaCombo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.WishesGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.DescriptionTextBox)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	#region Event Handlers

	private void m_questionNumberCMBBOX_SelectionChanged(object sender, System.EventArgs e)
	{
		// Same early-return rule as the ResultsEditorBase handler.
		if (this.OnDataChanged || this.m_isCurrentItemBeingChanged || this.suppressFilter) return;
		if (ResultAreaCombo.SelectedKey != null)
		{
			// Then selection changed so make it the current item
			this.ManipulateData.FilterOnResultAreaId(ResultAreaCombo.SelectedKey);
		}
	}

	#endregion
}

/// <summary>
/// Third wishes screen.
/// </summary>
public class WishesEditorTertiary : WishesEditorBase
{
	/// <summary>
	/// Creates a new WishesEditorTertiary object.
	/// </summary>
	public WishesEditorTertiary()
	{
	}

	/// <summary>
	/// Initializes controls.
	/// </summary>
	protected override void InitializeControls()
	{
		// Set QuestionManager
		this.QuestionManager = this.ManipulateScreenObjects.ClientPositionExpectationQuestionManager;
		// Initialize WishGridTitle
		this.WishesGridTitle = BenefitRecord.Combine("", "");
		// Do the rest
		base.InitializeControls();
	}

	/// <summary>
	/// Overridden to return Wish collection.
	/// </summary>
	protected override WishCollection WishCollection
	{
		get
		{
			// Supplies the client position-expectation wishes in place of the base default of
			// null.
			return this.ManipulateData.ClientPositionExpectationWishes;
		}
	}
}

/// <summary>
/// Fourth wishes screen.
/// </summary>
public class WishesEditorQuaternary : WishesEditorBase
{
	/// <summary>
	/// Creates a new WishesEditorQuaternary object.
	/// </summary>
	public WishesEditorQuaternary()
	{
	}

	/// <summary>
	/// Initializes controls.
	/// </summary>
	protected override void InitializeControls()
	{
		// Set QuestionManager
		this.QuestionManager = this.ManipulateScreenObjects.ClientCareerPotentialQuestionManager;
		// Initialize WishGridTitle
		this.WishesGridTitle = BenefitRecord.Combine("", StringDecoder.DecodeString("\r;4.z;4>z\u0012;,?"));
		// Do the rest
		base.InitializeControls();
	}

	/// <summary>
	/// Overridden to return Wish collection.
	/// </summary>
	protected override WishCollection WishCollection
	{
		get
		{
			// Supplies the client career-potential wishes in place of the base default of null.
			return this.ManipulateData.ClientCareerPotentialWishes;
		}
	}
}
#endregion
