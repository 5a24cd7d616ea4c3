/*
 * Shows a docked child view with a header strip, holding a label and a chart selector combo, above
 * an editable note item grid. InitializeComponent builds and lays out these controls. The static
 * constructor registers the type's command handling with the base view registration. The overrides
 * style the header and open a tabbed record form for a record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The view that shows and edits time charts.
/// </summary>
public partial class ScheduleFormView : ChildView
{
	#region Member Variables

	private static AttributeCommandHandler viewInfo;
	private Panel headerPanel;
	private NoteItemView workspace;
	private Label headerLabel;
	private ChartSelectorCombo headerComboEditor;

	#endregion

	/// <summary>
	/// Called to refresh the filters in objects.
	/// </summary>
	protected override void RefreshFilters()
	{
		base.RefreshFilters();
	}

	/// <summary>
	/// Creates the information form.
	/// </summary>
	/// <param name="objectId"></param>
	/// <param name="record"></param>
	/// <param name="bNew"></param>
	/// <returns></returns>
	protected override RecordInformationForm CreateInformationForm(object objectId, RecordBase record, bool bNew)
	{
		// objectId must be a boxed Guid, or the cast throws InvalidCastException.
		return new RecordTabbedForm (Database, (Guid)objectId, bNew);
	}

	/// <summary>
	/// Called to update the visual styles.
	/// </summary>
	protected override void UpdateVisualStyles()
	{
		base.UpdateVisualStyles ();

		// Runs after the base styling pass, so the style set is applied to the header panel last.
		Database.StyleSet.ApplyToHeader (headerPanel);
	}

	/// <summary>
	/// The ID of the form to use to view information about the record.
	/// </summary>
	protected override int InformationFormId
	{
		get {return 170;}
	}

	/// <summary>
	/// Layout and ISupportInitialize are suspended while properties are set, then resumed in
	/// reverse order at the end.
	/// </summary>
	private void InitializeComponent()
	{
		headerPanel = new Panel();
		headerComboEditor = new ChartSelectorCombo();
		headerLabel = new Label();
		workspace = new NoteItemView();
		headerPanel.SuspendLayout();
		((ISupportInitialize)headerComboEditor).BeginInit();
		((ISupportInitialize)workspace).BeginInit();
		SuspendLayout();
		// 
		// headerPanel
		// 
		headerPanel.BackColor = SystemColors.ControlDark;
		headerPanel.Controls.Add(headerComboEditor);
		headerPanel.Controls.Add(headerLabel);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Location = new Point(0, 0);
		headerPanel.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
		headerPanel.Size = new Size(560, 24);
		headerPanel.TabIndex = 0;
		// 
		// headerComboEditor
		// 
		headerComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		headerComboEditor.Location = new Point(56, 0);
		headerComboEditor.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
		headerComboEditor.TabIndex = 3;
		// 
		// headerLabel
		// 
		headerLabel.Font = new Font(StringDecoder.DecodeString("\u000E;257;"), 8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
		headerLabel.ForeColor = SystemColors.ControlLightLight;
		headerLabel.Location = new Point(8, 0);
		headerLabel.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
		headerLabel.Size = new Size(40, 23);
		headerLabel.TabIndex = 2;
		headerLabel.Text = StringDecoder.DecodeString("\u000C3?-`");
		headerLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// workspace
		// 
		workspace.SetHeaderText(null);
		workspace.Location = new Point(232, 56);
		workspace.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\u001D(3>");
		workspace.SetFooterText(null);
		workspace.SetShowGrid(true);
		workspace.SetShowToolbar(true);
		workspace.Size = new Size(320, 120);
		workspace.SetAllowEdit(true);
		workspace.TabIndex = 1;
		// 
		// ScheduleFormView
		// 
		Controls.Add(workspace);
		Controls.Add(headerPanel);
		SetIsDockable(true);
		Name = StringDecoder.DecodeString("\u000E37?\u00192;(.\u000C3?-");
		SetPluralCaption(StringDecoder.DecodeString("\u000E37?\u00192;(.)"));
		SetCaption(StringDecoder.DecodeString("\u000E37?\u00192;(."));
		Size = new Size(560, 240);
		headerPanel.ResumeLayout(false);
		((ISupportInitialize)headerComboEditor).EndInit();
		((ISupportInitialize)workspace).EndInit();
		ResumeLayout(false);
	}

	static ScheduleFormView()
	{
		viewInfo = new AttributeCommandHandler(typeof(ScheduleFormView), (MethodInvokeHandler)null, ChildView.BaseRegistration);
	}
}
