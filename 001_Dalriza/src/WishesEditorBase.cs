/*
 * Provides the wish editor page and two screens that differ only in the question manager, grid
 * title and wish collection they supply. Each subclass sets QuestionManager and WishesGridTitle
 * before calling base.InitializeControls. The base then prefixes the grid text and captions with
 * that title and links the question manager to the question text box. When the selected result
 * area changes, the page shows the area description, moves the combo to the current topic area
 * with filtering suppressed, and then calls UpdateItemInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#region Wishes Editors

/// <summary>
/// Screen for the wishes of a result area.
/// </summary>
public partial class WishesEditorBase : ResultAreaForm.ResultAreaPage
{
	/// <summary>
	/// Creates a new WishesEditorBase;
	/// </summary>
	public WishesEditorBase()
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
		// Base setup runs first; the title prefixing below relies on WishesGridTitle having been
		// set by the subclass before this call.
		base.InitializeControls();

		// Prepend WishesGridTitle to Wishes grid title and captions and register grid
		WishesGrid.Text = WishesGridTitle + WishesGrid.Text;
		// The captions start empty from _InitializeComponent, so after this they equal the title.
		// A null title leaves them unchanged, since C# concatenation treats null as an empty
		// string.
		WishesGrid.HorizontalCaptions = WishesGridTitle + WishesGrid.HorizontalCaptions;
		WishesGrid.VerticalCaptions = WishesGridTitle + WishesGrid.VerticalCaptions;
		// Called with one argument here, whereas the result editors pass true.
		this.RegisterRecordGrid(WishesGrid);

		// Prevent editing on some controls
		this.ManipulateScreenObjects.RegisterNonModifyControl(ResultAreaCombo);
		this.ManipulateScreenObjects.RegisterNonModifyControl(DescriptionTextBox);
		this.ManipulateScreenObjects.RegisterNonModifyControl(QuestionTextBox);
		// QuestionManager must already hold a value at this point, which each subclass ensures by
		// assigning it before calling this method.
		this.RegisterQuestionManager(this.QuestionManager, QuestionTextBox, null, null);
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

		// Runs after the guard is cleared and CurrentItemNumber has been reset to 0.
		this.UpdateItemInfo();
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

	#region Properties

	/// <summary>
	/// Question manager of this screen.
	/// </summary>
	protected virtual GoalReviewSource QuestionManager
	{
		get
		{
			return questionManager;
		}
		set
		{
			questionManager = value;
		}
	}

	/// <summary>
	/// Returns the Wish collection; none by default.
	/// </summary>
	protected virtual WishCollection WishCollection
	{
		get
		{
			// Subclasses override this to return their own collection, so the base page itself
			// yields null.
			return null;
		}
	}

	/// <summary>
	/// Title for the wishes grids.
	/// </summary>
	protected virtual string WishesGridTitle
	{
		get
		{
			return wishesGridTitle;
		}
		set
		{
			wishesGridTitle = value;
		}
	}
	
	#endregion

	#region Initialization Code

	/// <summary>
	/// The question text box sits between the grid title and the grid, which fits its columns to
	/// its width. BeginInit and EndInit bracket four ISupportInitialize controls.
	/// </summary>
	private void _InitializeComponent()
	{
		this.ResultAreaLabel = new System.Windows.Forms.Label();
		this.ResultAreaCombo = new MetricDetailForm();
		this.SeparatorBar = new ObjectiveList();
		this.GridTitleLabel = new System.Windows.Forms.Label();
		this.QuestionTextBox = new DreamImpact();
		this.WishesGrid = new NoteItemView();
		this.DescriptionLabel = new System.Windows.Forms.Label();
		this.DescriptionTextBox = new DreamImpact();
		((System.ComponentModel.ISupportInitialize)(this.ResultAreaCombo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.QuestionTextBox)).BeginInit();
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
		this.SeparatorBar.Location = new System.Drawing.Point(8, 112);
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
		this.GridTitleLabel.Location = new System.Drawing.Point(8, 120);
		this.GridTitleLabel.Name = "m_infoLBL";
		this.GridTitleLabel.Size = new System.Drawing.Size(456, 32);
		StatusBarHelper.SetStatusBarText(this.GridTitleLabel, "");
		this.GridTitleLabel.TabIndex = 5;
		this.GridTitleLabel.Text = "";
		// 
		// QuestionTextBox
		// 
		this.QuestionTextBox.AcceptsReturn = true;
		this.QuestionTextBox.AlwaysInEditMode = true;
		this.QuestionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.QuestionTextBox.Location = new System.Drawing.Point(8, 152);
		this.QuestionTextBox.Multiline = true;
		this.QuestionTextBox.Name = StringDecoder.DecodeString("7\u000B/?).354\u001F>3.5(");
		this.QuestionTextBox.ReadOnly = true;
		this.QuestionTextBox.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.QuestionTextBox.SetPromptStyle(System.Windows.Forms.ScrollBars.Vertical);
		this.QuestionTextBox.Size = new System.Drawing.Size(456, 64);
		StatusBarHelper.SetStatusBarText(this.QuestionTextBox, "");
		this.QuestionTextBox.TabIndex = 6;
		this.QuestionTextBox.TabStop = false;
		// 
		// WishesGrid
		// 
		this.WishesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.WishesGrid.FitColumnsToWidth = true;
		this.WishesGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.WishesGrid.HorizontalCaptions = "";
		this.WishesGrid.Location = new System.Drawing.Point(8, 224);
		this.WishesGrid.Name = StringDecoder.DecodeString("7\r3)2?)\u001D(3>");
		this.WishesGrid.VerticalCaptions = "";
		this.WishesGrid.ShowCaptions = true;
		this.WishesGrid.ReportTitle = StringDecoder.DecodeString("\n(35(3.#\u000E?\".");
		this.WishesGrid.ShowRowNumbers = true;
		this.WishesGrid.Size = new System.Drawing.Size(456, 128);
		StatusBarHelper.SetStatusBarText(this.WishesGrid, "");
		this.WishesGrid.TabIndex = 7;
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
		this.DescriptionTextBox.Size = new System.Drawing.Size(456, 48);
		StatusBarHelper.SetStatusBarText(this.DescriptionTextBox, "");
		this.DescriptionTextBox.TabIndex = 3;
		this.DescriptionTextBox.TabStop = false;
		// 
		// WishesEditorBase
		// 
		this.Controls.Add(this.WishesGrid);
		this.Controls.Add(this.DescriptionTextBox);
		this.Controls.Add(this.DescriptionLabel);
		this.Controls.Add(this.QuestionTextBox);
		this.Controls.Add(this.GridTitleLabel);
		this.Controls.Add(this.SeparatorBar);
		this.Controls.Add(this.ResultAreaCombo);
		this.Controls.Add(this.ResultAreaLabel);
		this.Name = StringDecoder.DecodeString("\r\u0018\0\r3)2\u00163).\n;=?\u0018;)?");
		this.Size = new System.Drawing.Size(472, 360);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.ResultAreaCombo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.QuestionTextBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.WishesGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.DescriptionTextBox)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	#region Event Handlers

	private void m_questionNumberCMBBOX_SelectionChanged(object sender, System.EventArgs e)
	{
		// Ignores changes raised during data changes, current-item changes, or the guarded
		// reselect in SelectedResultAreaChanged.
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
/// First wishes screen.
/// </summary>
public class WishesEditorPrimary : WishesEditorBase
{
	/// <summary>
	/// Creates a new WishesEditorPrimary object.
	/// </summary>
	public WishesEditorPrimary()
	{
	}

	/// <summary>
	/// Initializes controls.
	/// </summary>
	protected override void InitializeControls()
	{
		// Set QuestionManager
		this.QuestionManager = this.ManipulateScreenObjects.SupervisorPositionExpectationQuestionManager;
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
			// Supplies the position-expectation wishes in place of the base default of null.
			return this.ManipulateData.PositionExpectationWishes;
		}
	}
}

/// <summary>
/// Second wishes screen.
/// </summary>
public class WishesEditorSecondary : WishesEditorBase
{
	/// <summary>
	/// Creates a new WishesEditorSecondary object.
	/// </summary>
	public WishesEditorSecondary()
	{
	}

	/// <summary>
	/// Initializes controls.
	/// </summary>
	protected override void InitializeControls()
	{
		// Set QuestionManager
		this.QuestionManager = this.ManipulateScreenObjects.SupervisorCareerPotentialQuestionManager;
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
			// Supplies the career-potential wishes in place of the base default of null.
			return this.ManipulateData.CareerPotentialWishes;
		}
	}
}

#endregion
