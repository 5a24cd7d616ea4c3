/*
 * Edits two free-text fields of the current ResultArea record, outer and inner experience, in two
 * panels stacked top to bottom. LoadData copies the record's values into the editors and SaveData
 * writes the editor text back. On the first load, LoadData also copies the images rows for this
 * result area from the document's database into the cloned database and registers that table. One
 * button opens a modal result-area dialog on the cloned database. The other passes the cloned
 * images table to the navigator.
 */
using System;
using System.Windows.Forms;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Dalriza.Record;

public class IdealVisionControl: RecordDetailForm.RecordDetailPanel
{
	private System.Windows.Forms.Label outerExperienceLabel;
	private ActionTrackingBase outerExperienceEditor;
	private System.Windows.Forms.Label innerExperienceLabel;
	private ActionTrackingBase innerExperienceEditor;
	private System.Windows.Forms.Panel outerPanel;
	private System.Windows.Forms.Panel innerPanel;
	private Infragistics.Win.Misc.UltraButton editResultAreaButton;
	private Infragistics.Win.Misc.UltraButton showResultAreaButton;
	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Built in the constructor from the components container and attached to this control to size
	/// the two panels.
	/// </summary>
	private SpringLayoutManager layoutManager;

	public IdealVisionControl()
	{
		InitializeComponent();

		// This must run after InitializeComponent, because AddControl needs the panels to exist
		// already.
		layoutManager = new SpringLayoutManager(components);
		layoutManager.Attach(this);
		layoutManager.SetOrientation(SpringerOrientation.Vertical);
		// Both panels get the same weight value of 1.
		layoutManager.AddControl(outerPanel, 1);
		layoutManager.AddControl(innerPanel, 1);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
	}

	protected override void LoadData(bool first)
	{
		base.LoadData(first);
		// Both branches below read this same row, so it must be available from the first load on.
		ResultArea row = GetRecordInformationForm();
		if(first)
		{
			// The filter keeps only rows whose key equals this row's ResultAreaId, so the clone
			// receives just this area's images.
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0015-4?(\u0013>"), RecordFilterOperator.Equal, row.ResultAreaId);
			((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.ImagesTable).CopyFrom(((DataSetBase)GetDocument().GetDatabase()).TableOf(DataSetBase.RecordType.ImagesTable), criteria);
			// Registration happens once, right after the copy, because the copy itself runs only
			// when first is true.
			RegisterRecordTable(((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.ImagesTable));
		}

		// Editor text is refreshed on every load, not just the first.
		outerExperienceEditor.Text = row.IdealVisionOuterExperience;
		innerExperienceEditor.Text = row.IdealVisionInnerExperience;
	}

	protected override void SaveData()
	{
		base.SaveData();
		ResultArea row = GetRecordInformationForm();
		row.IdealVisionInnerExperience = innerExperienceEditor.Text;
		row.IdealVisionOuterExperience = outerExperienceEditor.Text;
	}
	
	protected override bool ValidateData()
	{
		if(!base.ValidateData()) return false;
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if(disposing && (components != null))			
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		outerPanel = new System.Windows.Forms.Panel();
		outerExperienceEditor = new ActionTrackingBase();
		outerExperienceLabel = new System.Windows.Forms.Label();
		innerPanel = new System.Windows.Forms.Panel();
		innerExperienceEditor = new ActionTrackingBase();
		innerExperienceLabel = new System.Windows.Forms.Label();
		editResultAreaButton = new Infragistics.Win.Misc.UltraButton();
		showResultAreaButton = new Infragistics.Win.Misc.UltraButton();
		outerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(outerExperienceEditor)).BeginInit();
		innerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(innerExperienceEditor)).BeginInit();
		SuspendLayout();
		// 
		// outerPanel
		// 
		outerPanel.Controls.Add(outerExperienceEditor);
		outerPanel.Controls.Add(outerExperienceLabel);
		outerPanel.Location = new System.Drawing.Point(0, 0);
		outerPanel.Name = StringDecoder.DecodeString("7\u0015/.?(\u000C3)354\n;4?6");
		outerPanel.Size = new System.Drawing.Size(464, 152);
		StatusBarHelper.SetStatusBarText(outerPanel, "");
		outerPanel.TabIndex = 0;
		// 
		// outerExperienceEditor
		// 
		outerExperienceEditor.AcceptsReturn = true;
		outerExperienceEditor.AlwaysInEditMode = true;
		outerExperienceEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		outerExperienceEditor.Location = new System.Drawing.Point(8, 32);
		outerExperienceEditor.Multiline = true;
		outerExperienceEditor.Name = StringDecoder.DecodeString("7\u0013>?;6\u0015/.?(\u000C3)354\u001F>3.5(");
		outerExperienceEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		outerExperienceEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		outerExperienceEditor.Size = new System.Drawing.Size(448, 112);
		StatusBarHelper.SetStatusBarText(outerExperienceEditor, "");
		outerExperienceEditor.TabIndex = 1;
		// 
		// outerExperienceLabel
		// 
		outerExperienceLabel.Location = new System.Drawing.Point(8, 8);
		outerExperienceLabel.Name = StringDecoder.DecodeString("7\u0013>?;6\u0015/.?(\u000C3)354\u0016;8?6");
		StatusBarHelper.SetStatusBarText(outerExperienceLabel, "");
		outerExperienceLabel.TabIndex = 0;
		outerExperienceLabel.Text = "";
		outerExperienceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// innerPanel
		// 
		innerPanel.Controls.Add(innerExperienceEditor);
		innerPanel.Controls.Add(innerExperienceLabel);
		innerPanel.Controls.Add(editResultAreaButton);
		innerPanel.Controls.Add(showResultAreaButton);
		innerPanel.Location = new System.Drawing.Point(0, 160);
		innerPanel.Name = StringDecoder.DecodeString("7\u001344?(\u000C3)354\n;4?6");
		innerPanel.Size = new System.Drawing.Size(464, 136);
		StatusBarHelper.SetStatusBarText(innerPanel, "");
		innerPanel.TabIndex = 1;
		// 
		// innerExperienceEditor
		// 
		innerExperienceEditor.AcceptsReturn = true;
		innerExperienceEditor.AlwaysInEditMode = true;
		innerExperienceEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		innerExperienceEditor.Location = new System.Drawing.Point(8, 32);
		innerExperienceEditor.Multiline = true;
		innerExperienceEditor.Name = StringDecoder.DecodeString("7\u0013>?;6\u001344?(\u000C3)354\u001F>3.5(");
		innerExperienceEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		innerExperienceEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		innerExperienceEditor.Size = new System.Drawing.Size(448, 64);
		StatusBarHelper.SetStatusBarText(innerExperienceEditor, "");
		innerExperienceEditor.TabIndex = 1;
		// 
		// innerExperienceLabel
		// 
		innerExperienceLabel.Location = new System.Drawing.Point(8, 8);
		innerExperienceLabel.Name = "";
		innerExperienceLabel.Size = new System.Drawing.Size(96, 23);
		StatusBarHelper.SetStatusBarText(innerExperienceLabel, "");
		innerExperienceLabel.TabIndex = 0;
		innerExperienceLabel.Text = "";
		innerExperienceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// editResultAreaButton
		// 
		editResultAreaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		editResultAreaButton.Location = new System.Drawing.Point(8, 104);
		editResultAreaButton.Name = StringDecoder.DecodeString("7\u00137;=?)\u0018/..54");
		StatusBarHelper.SetStatusBarText(editResultAreaButton, "");
		editResultAreaButton.TabIndex = 2;
		editResultAreaButton.Text = "";
		editResultAreaButton.Click += new EventHandler(CreateStoryClicked);
		// 
		// showResultAreaButton
		// 
		showResultAreaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		showResultAreaButton.Location = new System.Drawing.Point(96, 104);
		showResultAreaButton.Name = StringDecoder.DecodeString("7\u0008?,3?-\u0018/..54");
		StatusBarHelper.SetStatusBarText(showResultAreaButton, "");
		showResultAreaButton.TabIndex = 3;
		showResultAreaButton.Text = "";
		showResultAreaButton.Click += new EventHandler(SeeOuterClicked);
		// 
		// IdealVisionControl
		// 
		Controls.Add(outerPanel);
		Controls.Add(innerPanel);
		Name = StringDecoder.DecodeString("\u0008\u001B\u0013\u000C3)354\n;=?");
		Size = new System.Drawing.Size(464, 320);
		StatusBarHelper.SetStatusBarText(this, "");
		outerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(outerExperienceEditor)).EndInit();
		innerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(innerExperienceEditor)).EndInit();
		ResumeLayout(false);
	}

	private void CreateStoryClicked(object sender, EventArgs e)
	{
		// The dialog gets the cloned database, and the using block disposes the form once
		// ShowDialog returns.
		using(ResultAreaForm3 win = new ResultAreaForm3(GetClonedDatabase(), GetRecordInformationForm().ResultAreaId))
		{
			DialogHelper.ShowDialog(win, null);
		}
	}

	private void SeeOuterClicked(object sender, EventArgs e)
	{
		// Uses the images table that was filled in the clone on the first load.
		ResultAreaNavigator.Navigate(((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.ImagesTable), GetRecordInformationForm().ResultAreaId);
	}
}
