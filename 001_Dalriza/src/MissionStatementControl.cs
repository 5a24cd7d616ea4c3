/*
 * Shows and edits a result area's mission statement text and a grid of its guiding principles, as
 * one panel of a record detail form. The base form drives the overrides. LoadData fills the text
 * editor each time it runs. On the initial load only, it also copies the matching principle rows
 * into the cloned database and binds the grid to them. SaveData writes the text back and updates
 * the grid. Opening a grid row edits that principle in a modal note form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Common.Layout;

public class MissionStatementControl : RecordDetailForm.RecordDetailPanel
{
	private Label missionLabel;
	private RecordTextEditor missionEditor;
	private Panel missionPanel;
	private Panel principlesPanel;
	private NoteItemView principlesGrid;
	private Label principlesLabel;
	private Panel editorPanel;
	private IContainer components;
	private SpringLayoutManager springLayout;
	private PrincipleList principles;

	public MissionStatementControl()
	{
		components = null;
		InitializeComponent();
		springLayout = new SpringLayoutManager(components);
		springLayout.SetContainer(this);
		springLayout.SetOrientation(SpringerOrientation.Vertical);
		// The mission panel is added before the principles panel in the vertical layout, with 1.5
		// and 2 passed as their values.
		springLayout.AddControl(missionPanel, 1.5);
		springLayout.AddControl(principlesPanel, 2d);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		RegisterRecordGrid(principlesGrid);
	}

	protected override void LoadData(bool initial)
	{
		base.LoadData(initial);
		GetResultArea();
		missionEditor.SetText(GetResultArea().MissionStatement);
		// Runs only on the initial load. The merge has to come before the PrincipleList is built,
		// so that the list, filtered to this record's id, sees the copied rows. Later loads only
		// refresh the mission text.
		if (initial)
		{
			((DataSetBase)GetClonedDatabase()).GetGuidingPrinciples().GetTable().Merge(((DataSetBase)GetDocument().GetDatabase()).GetGuidingPrinciples().GetTable(), GetDetailRecordCriteria());
			RegisterRecordTable(((DataSetBase)GetClonedDatabase()).GetGuidingPrinciples().GetTable());
			principles = new PrincipleList(GetClonedDatabase(), GetDetailRecordCriteria());
			principles.FilterOnResultAreaId(GetRecordId());
			principlesGrid.SetDataSource(principles);
			principlesGrid.SetFieldCustomizations(GetDocument().GetFieldCustomizations(210L));
		}
	}

	protected override void SaveData()
	{
		base.SaveData();
		ResultArea record = GetResultArea();
		record.MissionStatement = missionEditor.GetText();
		principlesGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}
		return true;
	}

	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		if (grid == principlesGrid)
		{
			RootGuidingPrinciple principle = (RootGuidingPrinciple)principlesGrid.GetRecord(row);
			if (principle != null)
			{
				using (NoteEditForm form = new NoteEditForm())
				{
					form.LoadFrom(principle);
					// Only an OK result copies the form's values into the principle and refreshes
					// the grid. A cancel leaves the record as it was.
					if (SyncItemRecord.ShowModal(form, null) == DialogResult.OK)
					{
						form.SaveTo(principle);
						principlesGrid.Refresh();
					}
				}
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		missionLabel = new Label();
		missionEditor = new RecordTextEditor();
		missionPanel = new Panel();
		principlesPanel = new Panel();
		principlesGrid = new NoteItemView();
		principlesLabel = new Label();
		editorPanel = new Panel();
		missionPanel.SuspendLayout();
		principlesPanel.SuspendLayout();
		((ISupportInitialize)principlesGrid).BeginInit();
		editorPanel.SuspendLayout();
		SuspendLayout();
		missionLabel.Location = new Point(8, 8);
		missionLabel.Name = StringDecoder.DecodeString("");
		missionLabel.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(missionLabel, StringDecoder.DecodeString(""));
		missionLabel.TabIndex = 0;
		missionLabel.Text = StringDecoder.DecodeString("|\u00173))354`");
		missionLabel.TextAlign = ContentAlignment.MiddleLeft;
		missionEditor.AcceptsTab = false;
		missionEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		missionEditor.SetMultiline(true);
		missionEditor.SetWordWrap(true);
		missionEditor.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
		missionEditor.Font = new Font(StringDecoder.DecodeString("\u001B(3;6"), 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		missionEditor.Location = new Point(2, 2);
		missionEditor.Name = StringDecoder.DecodeString("7\u00173))354\u001F>3.5(");
		missionEditor.Size = new Size(437, 85);
		StatusBarHelper.SetStatusBarText(missionEditor, StringDecoder.DecodeString(""));
		missionEditor.TabIndex = 1;
		missionPanel.Controls.Add(editorPanel);
		missionPanel.Controls.Add(missionLabel);
		missionPanel.Location = new Point(0, 0);
		missionPanel.Name = StringDecoder.DecodeString("7\u00173))354\n;4?6");
		missionPanel.Size = new Size(456, 128);
		StatusBarHelper.SetStatusBarText(missionPanel, StringDecoder.DecodeString(""));
		missionPanel.TabIndex = 0;
		principlesPanel.Controls.Add(principlesGrid);
		principlesPanel.Controls.Add(principlesLabel);
		principlesPanel.Location = new Point(0, 144);
		principlesPanel.Name = StringDecoder.DecodeString("7\u001D/3>34=\n(3493*6?)\n;4?6");
		principlesPanel.Size = new Size(456, 136);
		StatusBarHelper.SetStatusBarText(principlesPanel, StringDecoder.DecodeString(""));
		principlesPanel.TabIndex = 1;
		principlesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		principlesGrid.SetAutoSizeColumns(true);
		principlesGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		principlesGrid.SetLayoutName(StringDecoder.DecodeString(""));
		principlesGrid.Location = new Point(8, 24);
		principlesGrid.Name = StringDecoder.DecodeString("7\u001D/3>34=\n(3493*6?)\u001D(3>");
		principlesGrid.SetEmptyText(StringDecoder.DecodeString(""));
		principlesGrid.SetAllowAdd(true);
		principlesGrid.SetAllowDelete(true);
		principlesGrid.Size = new Size(440, 104);
		StatusBarHelper.SetStatusBarText(principlesGrid, StringDecoder.DecodeString(""));
		principlesGrid.SyncWithCurrencyManager = false;
		principlesGrid.TabIndex = 1;
		principlesGrid.Text = StringDecoder.DecodeString("");
		principlesLabel.Location = new Point(8, 8);
		principlesLabel.Name = StringDecoder.DecodeString("");
		StatusBarHelper.SetStatusBarText(principlesLabel, StringDecoder.DecodeString(""));
		principlesLabel.TabIndex = 0;
		principlesLabel.Text = StringDecoder.DecodeString("");
		editorPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		editorPanel.BackColor = SystemColors.Window;
		editorPanel.BorderStyle = BorderStyle.FixedSingle;
		editorPanel.Controls.Add(missionEditor);
		editorPanel.Location = new Point(8, 32);
		editorPanel.Name = StringDecoder.DecodeString("7\u00145.?\u001F>3.5(\n;4?6");
		editorPanel.Size = new Size(440, 88);
		StatusBarHelper.SetStatusBarText(editorPanel, StringDecoder.DecodeString(""));
		editorPanel.TabIndex = 1;
		Controls.Add(missionPanel);
		Controls.Add(principlesPanel);
		Name = StringDecoder.DecodeString("\u0008\u001B\u0013\u00173))354\n;=?");
		Size = new Size(456, 384);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		missionPanel.ResumeLayout(false);
		principlesPanel.ResumeLayout(false);
		((ISupportInitialize)principlesGrid).EndInit();
		editorPanel.ResumeLayout(false);
		ResumeLayout(false);
	}
}
