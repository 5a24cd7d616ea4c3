/*
 * Edits four text fields of the current ResultArea record: strengths, weaknesses, opportunities
 * and threats. They sit in a two-by-two grid. A vertical spring layout on the control splits it
 * into a top panel and a bottom panel. Each of those panels holds a horizontal layout that splits
 * it in two, with strengths beside weaknesses on top and opportunities beside threats below.
 * LoadData copies the four fields into their editors, and SaveData writes them back.
 */
using System.Windows.Forms;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Dalriza.Record;

public class SwotControl: RecordDetailForm.RecordDetailPanel
{
	private System.Windows.Forms.Panel topPanel;
	private System.Windows.Forms.Panel bottomPanel;
	private System.Windows.Forms.Panel strengthsPanel;
	private System.Windows.Forms.Panel weaknessesPanel;
	private System.Windows.Forms.Panel opportunitiesPanel;
	private System.Windows.Forms.Panel threatsPanel;
	private System.Windows.Forms.Label strengthsLabel;
	private System.Windows.Forms.Label weaknessesLabel;
	private System.Windows.Forms.Label opportunitiesLabel;
	private System.Windows.Forms.Label threatsLabel;
	private ActionTrackingBase strengthsEditor;
	private ActionTrackingBase weaknessesEditor;
	private ActionTrackingBase opportunitiesEditor;
	private ActionTrackingBase threatsEditor;
	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Outer layout: stacks the top and bottom panels inside this control.
	/// </summary>
	private SpringLayoutManager topLayout;
	/// <summary>
	/// Nested layout attached to the top panel rather than the control.
	/// </summary>
	private SpringLayoutManager strengthsWeaknessesLayout;
	private SpringLayoutManager opportunitiesThreatsLayout;

	public SwotControl()
	{
		InitializeComponent();

		// These layouts are created after InitializeComponent, because every panel they attach to
		// or add must already exist.
		topLayout = new SpringLayoutManager(components);
		topLayout.Attach(this);
		topLayout.SetOrientation(SpringerOrientation.Vertical);
		topLayout.AddControl(topPanel, 1);
		topLayout.AddControl(bottomPanel, 1);

		strengthsWeaknessesLayout = new SpringLayoutManager(components);
		strengthsWeaknessesLayout.Attach(topPanel);
		strengthsWeaknessesLayout.SetOrientation(SpringerOrientation.Horizontal);
		strengthsWeaknessesLayout.AddControl(strengthsPanel, 1);
		strengthsWeaknessesLayout.AddControl(weaknessesPanel, 1);

		opportunitiesThreatsLayout = new SpringLayoutManager(components);
		opportunitiesThreatsLayout.Attach(bottomPanel);
		opportunitiesThreatsLayout.SetOrientation(SpringerOrientation.Horizontal);
		// Opportunities is added before threats, matching the design-time positions of x 0 and x
		// 240.
		opportunitiesThreatsLayout.AddControl(opportunitiesPanel, 1);
		opportunitiesThreatsLayout.AddControl(threatsPanel, 1);
	}
	
	protected override void InitializeControls()
	{
		base.InitializeControls();
	}

	/// <summary>
	/// There is no first-load branch here, so every load simply overwrites all four editors.
	/// </summary>
	protected override void LoadData(bool first)
	{
		base.LoadData(first);
		ResultArea row = GetRecordInformationForm();
		strengthsEditor.Text = row.Strengths;
		weaknessesEditor.Text = row.Weaknesses;
		opportunitiesEditor.Text = row.Opportunities;
		threatsEditor.Text = row.Threats;
	}
	
	protected override void SaveData()
	{
		base.SaveData();
		// The base SaveData runs before these writes, so the four editor values are what end up in
		// the row.
		ResultArea row = GetRecordInformationForm();
		row.Strengths = strengthsEditor.Text;
		row.Weaknesses = weaknessesEditor.Text;
		row.Opportunities = opportunitiesEditor.Text;
		row.Threats = threatsEditor.Text;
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

	/// <summary>
	/// Each SuspendLayout or BeginInit call here is paired with a ResumeLayout or EndInit call at
	/// the end, after all children are added.
	/// </summary>
	private void InitializeComponent()
	{
		topPanel = new System.Windows.Forms.Panel();
		strengthsPanel = new System.Windows.Forms.Panel();
		strengthsEditor = new ActionTrackingBase();
		strengthsLabel = new System.Windows.Forms.Label();
		weaknessesPanel = new System.Windows.Forms.Panel();
		weaknessesLabel = new System.Windows.Forms.Label();
		weaknessesEditor = new ActionTrackingBase();
		bottomPanel = new System.Windows.Forms.Panel();
		threatsPanel = new System.Windows.Forms.Panel();
		threatsLabel = new System.Windows.Forms.Label();
		threatsEditor = new ActionTrackingBase();
		opportunitiesPanel = new System.Windows.Forms.Panel();
		opportunitiesLabel = new System.Windows.Forms.Label();
		opportunitiesEditor = new ActionTrackingBase();
		topPanel.SuspendLayout();
		strengthsPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(strengthsEditor)).BeginInit();
		weaknessesPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(weaknessesEditor)).BeginInit();
		bottomPanel.SuspendLayout();
		threatsPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(threatsEditor)).BeginInit();
		opportunitiesPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(opportunitiesEditor)).BeginInit();
		SuspendLayout();
		// 
		// topPanel
		// 
		topPanel.Controls.Add(strengthsPanel);
		topPanel.Controls.Add(weaknessesPanel);
		topPanel.Location = new System.Drawing.Point(0, 0);
		topPanel.Name = "";
		topPanel.Size = new System.Drawing.Size(520, 136);
		StatusBarHelper.SetStatusBarText(topPanel, "");
		topPanel.TabIndex = 0;
		// 
		// strengthsPanel
		// 
		strengthsPanel.Controls.Add(strengthsEditor);
		strengthsPanel.Controls.Add(strengthsLabel);
		strengthsPanel.Location = new System.Drawing.Point(0, 8);
		strengthsPanel.Name = "";
		strengthsPanel.Size = new System.Drawing.Size(232, 120);
		StatusBarHelper.SetStatusBarText(strengthsPanel, "");
		strengthsPanel.TabIndex = 0;
		// 
		// strengthsEditor
		// 
		strengthsEditor.AcceptsReturn = true;
		strengthsEditor.AlwaysInEditMode = true;
		strengthsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		strengthsEditor.Location = new System.Drawing.Point(8, 32);
		strengthsEditor.Multiline = true;
		strengthsEditor.Name = StringDecoder.DecodeString("7\t.(?4=.2)\u001F>3.5(");
		strengthsEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		strengthsEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		strengthsEditor.Size = new System.Drawing.Size(216, 80);
		StatusBarHelper.SetStatusBarText(strengthsEditor, "");
		strengthsEditor.TabIndex = 1;
		// 
		// strengthsLabel
		// 
		strengthsLabel.Location = new System.Drawing.Point(8, 8);
		strengthsLabel.Name = "";
		strengthsLabel.Size = new System.Drawing.Size(120, 23);
		StatusBarHelper.SetStatusBarText(strengthsLabel, "");
		strengthsLabel.TabIndex = 0;
		strengthsLabel.Text = StringDecoder.DecodeString("|\t.(?4=.2)`");
		strengthsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// weaknessesPanel
		// 
		weaknessesPanel.Controls.Add(weaknessesLabel);
		weaknessesPanel.Controls.Add(weaknessesEditor);
		weaknessesPanel.Location = new System.Drawing.Point(240, 8);
		weaknessesPanel.Name = "";
		weaknessesPanel.Size = new System.Drawing.Size(264, 120);
		StatusBarHelper.SetStatusBarText(weaknessesPanel, "");
		weaknessesPanel.TabIndex = 1;
		// 
		// weaknessesLabel
		// 
		weaknessesLabel.Location = new System.Drawing.Point(8, 8);
		weaknessesLabel.Name = "";
		weaknessesLabel.Size = new System.Drawing.Size(120, 23);
		StatusBarHelper.SetStatusBarText(weaknessesLabel, "");
		weaknessesLabel.TabIndex = 0;
		weaknessesLabel.Text = StringDecoder.DecodeString("|\r?;14?))?)`");
		weaknessesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// weaknessesEditor
		// 
		weaknessesEditor.AcceptsReturn = true;
		weaknessesEditor.AlwaysInEditMode = true;
		weaknessesEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		weaknessesEditor.Location = new System.Drawing.Point(8, 32);
		weaknessesEditor.Multiline = true;
		weaknessesEditor.Name = StringDecoder.DecodeString("7\r?;14?))?)\u001F>3.5(");
		weaknessesEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		weaknessesEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		weaknessesEditor.Size = new System.Drawing.Size(248, 80);
		StatusBarHelper.SetStatusBarText(weaknessesEditor, "");
		weaknessesEditor.TabIndex = 1;
		// 
		// bottomPanel
		// 
		bottomPanel.Controls.Add(threatsPanel);
		bottomPanel.Controls.Add(opportunitiesPanel);
		bottomPanel.Location = new System.Drawing.Point(0, 160);
		bottomPanel.Name = StringDecoder.DecodeString("7\u000B/;>(;4.in\n;4?6");
		bottomPanel.Size = new System.Drawing.Size(520, 144);
		StatusBarHelper.SetStatusBarText(bottomPanel, "");
		bottomPanel.TabIndex = 1;
		// 
		// threatsPanel
		// 
		threatsPanel.Controls.Add(threatsLabel);
		threatsPanel.Controls.Add(threatsEditor);
		threatsPanel.Location = new System.Drawing.Point(240, 8);
		threatsPanel.Name = "";
		threatsPanel.Size = new System.Drawing.Size(264, 128);
		StatusBarHelper.SetStatusBarText(threatsPanel, "");
		threatsPanel.TabIndex = 1;
		// 
		// threatsLabel
		// 
		threatsLabel.Location = new System.Drawing.Point(8, 8);
		threatsLabel.Name = "";
		threatsLabel.Size = new System.Drawing.Size(80, 23);
		StatusBarHelper.SetStatusBarText(threatsLabel, "");
		threatsLabel.TabIndex = 0;
		threatsLabel.Text = StringDecoder.DecodeString("|\u000E2(?;.)`");
		threatsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// threatsEditor
		// 
		threatsEditor.AcceptsReturn = true;
		threatsEditor.AlwaysInEditMode = true;
		threatsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		threatsEditor.Location = new System.Drawing.Point(8, 32);
		threatsEditor.Multiline = true;
		threatsEditor.Name = StringDecoder.DecodeString("7\u000E2(?;.)\u001F>3.5(");
		threatsEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		threatsEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		threatsEditor.Size = new System.Drawing.Size(248, 80);
		StatusBarHelper.SetStatusBarText(threatsEditor, "");
		threatsEditor.TabIndex = 1;
		// 
		// opportunitiesPanel
		// 
		opportunitiesPanel.Controls.Add(opportunitiesLabel);
		opportunitiesPanel.Controls.Add(opportunitiesEditor);
		opportunitiesPanel.Location = new System.Drawing.Point(0, 8);
		opportunitiesPanel.Name = "";
		opportunitiesPanel.Size = new System.Drawing.Size(232, 128);
		StatusBarHelper.SetStatusBarText(opportunitiesPanel, "");
		opportunitiesPanel.TabIndex = 0;
		// 
		// opportunitiesLabel
		// 
		opportunitiesLabel.Location = new System.Drawing.Point(8, 8);
		opportunitiesLabel.Name = "";
		opportunitiesLabel.Size = new System.Drawing.Size(88, 23);
		StatusBarHelper.SetStatusBarText(opportunitiesLabel, "");
		opportunitiesLabel.TabIndex = 0;
		opportunitiesLabel.Text = StringDecoder.DecodeString("|\u0015**5(./43.3?)`");
		opportunitiesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// opportunitiesEditor
		// 
		opportunitiesEditor.AcceptsReturn = true;
		opportunitiesEditor.AlwaysInEditMode = true;
		opportunitiesEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		opportunitiesEditor.Location = new System.Drawing.Point(8, 32);
		opportunitiesEditor.Multiline = true;
		opportunitiesEditor.Name = StringDecoder.DecodeString("7\u0015**5(./43.3?)\u001F>3.5(");
		opportunitiesEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		opportunitiesEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		opportunitiesEditor.Size = new System.Drawing.Size(216, 80);
		StatusBarHelper.SetStatusBarText(opportunitiesEditor, "");
		opportunitiesEditor.TabIndex = 1;
		// 
		// SwotControl
		// 
		Controls.Add(topPanel);
		Controls.Add(bottomPanel);
		Name = "";
		Size = new System.Drawing.Size(520, 304);
		StatusBarHelper.SetStatusBarText(this, "");
		topPanel.ResumeLayout(false);
		strengthsPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(strengthsEditor)).EndInit();
		weaknessesPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(weaknessesEditor)).EndInit();
		bottomPanel.ResumeLayout(false);
		threatsPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(threatsEditor)).EndInit();
		opportunitiesPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(opportunitiesEditor)).EndInit();
		ResumeLayout(false);
	}
}
