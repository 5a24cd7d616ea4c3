/*
 * Lists result-area records in a grid under a filter panel and creates new ones on request. A
 * static AttributeCommandHandler is built once for the type through ChildView.BaseRegistration.
 * NewItem builds a ResultArea and copies category and parent-area ids from the first current
 * record when there is one. It adds the record through a FileItemLink, refreshes, then opens the
 * record's form as new, which CreateInformationForm supplies as a RecordDetailForm.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// MotivationForm
/// </summary>
public partial class MotivationForm : ChildView
{

	private static AttributeCommandHandler sm_FormTypeState = null;

	static MotivationForm()
	{
		sm_FormTypeState = new AttributeCommandHandler(typeof(MotivationForm), null, ChildView.BaseRegistration);
	}

	public MotivationForm()
	{
		InitializeComponent();
		EnableMainLayoutUpdates(200, false);
	}

	#region Public Methods

	public override void NewItem()
	{
		ArrayList workingRecords = RecordManager.CurrentRecordsArrayList();
		ResultArea currentItem = null;
		// With no current record, the new area keeps the defaults set by its constructor.
		if (workingRecords.Count > 0)
			currentItem = (ResultArea)workingRecords[0];

		ResultArea resultArea = new ResultArea(ModelView.Database);
		FileItemLink visuals = new FileItemLink(MotivationForm.WhatIsBeingWorkedOnString, resultArea);
		if (currentItem != null)
		{
			resultArea.CategoryId = currentItem.CategoryId;
			resultArea.ParentResultAreaId = currentItem.ParentResultAreaId;
		}

		// Add, refresh, then open: MotivationModelView.NewItem follows the same order.
		PerformNewRecord(visuals);
		RefreshRecordView();
		OpenRecordForm(resultArea, true);
	}

	protected override void RefreshFilters()
	{
		((RecordCollection2)m_collection).Refresh();
		base.RefreshFilters();
	}

	#endregion

	#region Protected Methods

	protected override RecordInformationForm CreateInformationForm(object identifier, RecordBase sender, bool isNew)
	{
		// The identifier must be a boxed Guid, or the cast throws InvalidCastException.
		return new RecordDetailForm(ModelView, (Guid)identifier, isNew);
	}

	protected override void UpdateVisualStyles()
	{
		base.UpdateVisualStyles ();
		ModelView.VisualStyles.SetFilterPanelStyle(m_pnlFilters);
	}

	#endregion

	#region Properties

	protected override int InformationFormId
	{
		get { return 40; }
	}

	protected override bool CanViewInOutline
	{
		get { return true; }
	}

	#endregion

	#region Initialization Code

	/// <summary>
	/// The grid starts hidden and fills the space the top filter panel leaves; the panel holds the
	/// category combo and its label, and layout stays suspended until every control is added.
	/// </summary>
	private void InitializeComponent()
	{
		m_ugData = new NoteItemView();
		m_pnlFilters = new System.Windows.Forms.Panel();
		m_cboxCategories = new ChartSelectorCombo();
		m_labFilters = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(m_ugData)).BeginInit();
		m_pnlFilters.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(m_cboxCategories)).BeginInit();
		this.SuspendLayout();

		m_ugData.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
		m_ugData.AllowAutoEdit = true;
		m_ugData.Dock = System.Windows.Forms.DockStyle.Fill;
		m_ugData.EventManagerName = null;
		m_ugData.Location = new System.Drawing.Point(4, 40);
		m_ugData.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u001D(3>");
		m_ugData.RecordPrioritizerName = null;
		m_ugData.EnableLayoutSaving = true;
		m_ugData.ShowGroupByBox = false;
		m_ugData.AllowRowFiltering = false;
		m_ugData.Size = new System.Drawing.Size(624, 240);
		m_ugData.SyncWithCurrencyManager = false;
		m_ugData.TabIndex = 0;
		m_ugData.Visible = false;

		m_pnlFilters.BackColor = System.Drawing.SystemColors.ControlDark;
		m_pnlFilters.Controls.Add(m_cboxCategories);
		m_pnlFilters.Controls.Add(m_labFilters);
		m_pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
		m_pnlFilters.Font = new System.Drawing.Font("Tahoma", 7.471698f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		m_pnlFilters.Location = new System.Drawing.Point(0, 0);
		m_pnlFilters.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
		m_pnlFilters.Size = new System.Drawing.Size(644, 28);
		m_pnlFilters.TabIndex = 1;

		m_cboxCategories.AutoCompleteEnabled = true;
		m_cboxCategories.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		m_cboxCategories.Location = new System.Drawing.Point(80, 2);
		m_cboxCategories.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u001F>3.5(");
		m_cboxCategories.Size = new System.Drawing.Size(144, 22);
		m_cboxCategories.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		m_cboxCategories.TabIndex = 1;
		m_cboxCategories.TabStop = false;

		m_labFilters.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		m_labFilters.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		m_labFilters.Location = new System.Drawing.Point(8, 0);
		m_labFilters.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u0016;8?6");
		m_labFilters.Size = new System.Drawing.Size(72, 23);
		m_labFilters.TabIndex = 0;
		m_labFilters.Text = StringDecoder.DecodeString("|\u0019;.?=5(#`");
		m_labFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		this.Controls.Add(m_ugData);
		this.Controls.Add(m_pnlFilters);
		this.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u000C3?-");
		this.Size = new System.Drawing.Size(644, 296);
		((System.ComponentModel.ISupportInitialize)(m_ugData)).EndInit();
		m_pnlFilters.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(m_cboxCategories)).EndInit();
		this.ResumeLayout(false);
	}
	private NoteItemView m_ugData;
	private System.Windows.Forms.Panel m_pnlFilters;
	private System.Windows.Forms.Label m_labFilters;
	private ChartSelectorCombo m_cboxCategories;
	private object m_recordList = null;
	private object m_collection;

	#endregion

}
