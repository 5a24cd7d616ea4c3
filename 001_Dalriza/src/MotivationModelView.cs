/*
 * Shows wish records in a grid under a filter panel, whose dropdown button pops up a filter tree,
 * and creates new wishes. NewItem copies the result-area and parent-wish ids from the first
 * current wish into a fresh DreamEditData. It adds that wish through a FileItemLink, refreshes,
 * and opens a WishInformationForm for it as new. GetRecordCellAppearancePriorityInfo lets each
 * wish report its own display priority, and GetCommandContextId returns the fixed id 6 for this
 * view.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// MotivationModelView
/// </summary>
public class MotivationModelView : ChildView
{

	private static AttributeCommandHandler sm_FormTypeState;

	static MotivationModelView()
	{
		sm_FormTypeState = new AttributeCommandHandler(typeof(MotivationModelView), null, ChildView.BaseRegistration);
	}

	public override long GetCommandContextId ()
	{
		return 6;
	}

	public MotivationModelView() : base()
	{
		InitializeComponent();
		// Set after InitializeComponent, so the grid fills the view instead of keeping the fixed
		// location and size set there.
		m_ugridCurrent.Dock = DockStyle.Fill;
	}

	#region Public Methods

	public override void NewItem()
	{
		ArrayList workingRecords = RecordManager.CurrentRecordsArrayList();
		DreamEditData currentItem = null;
		if (workingRecords.Count > 0)
			currentItem = (DreamEditData)workingRecords[0];

		DreamEditData motiv = new DreamEditData(ModelView.Database);
		FileItemLink visuals = new FileItemLink(StringDecoder.DecodeString("\u0014?-z\r3)2"), motiv);

		if (currentItem != null)
		{
			// Sharing the selected wish's result area and parent makes the new wish its sibling in
			// the hierarchy.
			motiv.ResultAreaId = currentItem.ResultAreaId;
			motiv.ParentWishId = currentItem.ParentWishId;
		}

		PerformNewRecord(visuals);
		RefreshRecordView();
		OpenRecordForm(motiv, true);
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
		return new WishInformationForm(ModelView, (Guid)identifier, isNew);
	}

	protected override void GetRecordCellAppearancePriorityInfo(bool isUiControl, RecordBase rec, long param, ref int displayAppearancePriority, ref bool displayAsEditable, ref bool displayEmphasized, ref bool allowThreeState, ref bool displayStrikeThru)
	{
		// Records that are not wishes leave every ref argument as the caller passed it.
		DreamEditData wi = rec as DreamEditData;
		if (wi != null)
			displayAppearancePriority = wi.GetDisplayAppearancePriority(isUiControl, false);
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
		get { return 50; }
	}

	#endregion

	#region Initialization Code

	/// <summary>
	/// The hidden filter tree becomes the popup control of the popup container, which the dropdown
	/// button uses as its item provider; the collection and item captions are also set here.
	/// </summary>
	private void InitializeComponent()
	{
		m_components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
		m_pnlFilters = new System.Windows.Forms.Panel();
		m_ultraDropDownFilterButton = new ResultAreaForm();
		m_viewFilterMenu = new Infragistics.Win.Misc.UltraPopupControlContainer(m_components);
		m_ultraFilterTreeControl = new Infragistics.Win.UltraWinTree.UltraTree();
		m_labFilters = new System.Windows.Forms.Label();
		m_ugridCurrent = new NoteItemView();
		m_pnlFilters.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.m_ultraFilterTreeControl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_ugridCurrent)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlFilters
		// 
		this.m_pnlFilters.BackColor = System.Drawing.SystemColors.ControlDark;
		this.m_pnlFilters.Controls.Add(this.m_ultraDropDownFilterButton);
		this.m_pnlFilters.Controls.Add(this.m_labFilters);
		this.m_pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
		this.m_pnlFilters.Location = new System.Drawing.Point(0, 0);
		this.m_pnlFilters.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
		this.m_pnlFilters.Size = new System.Drawing.Size(560, 24);
		this.m_pnlFilters.TabIndex = 1;
		// 
		// m_ultraDropDownFilterButton
		// 
		appearance11.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		appearance11.ForeColor = System.Drawing.Color.White;
		appearance11.TextVAlignAsString = StringDecoder.DecodeString("\u00173>>6?");
		this.m_ultraDropDownFilterButton.Appearance = appearance11;
		this.m_ultraDropDownFilterButton.AutoSize = true;
		this.m_ultraDropDownFilterButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
		this.m_ultraDropDownFilterButton.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.m_ultraDropDownFilterButton.Location = new System.Drawing.Point(92, 0);
		this.m_ultraDropDownFilterButton.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;)\u0018/..54");
		this.m_ultraDropDownFilterButton.PopupItemKey = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
		this.m_ultraDropDownFilterButton.PopupItemProvider = this.m_viewFilterMenu;
		this.m_ultraDropDownFilterButton.Size = new System.Drawing.Size(125, 25);
		this.m_ultraDropDownFilterButton.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
		this.m_ultraDropDownFilterButton.TabIndex = 1;
		this.m_ultraDropDownFilterButton.Text = StringDecoder.DecodeString("\u001B66z\u0008?)/6.z\u001B(?;)");
		this.m_ultraDropDownFilterButton.UseMnemonic = false;
		this.m_ultraDropDownFilterButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
		this.m_ultraDropDownFilterButton.WrapText = false;
		this.m_viewFilterMenu.PopupControl = this.m_ultraFilterTreeControl;
		// 
		// m_ultraFilterTreeControl
		// 
		this.m_ultraFilterTreeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.m_ultraFilterTreeControl.Location = new System.Drawing.Point(8, 32);
		this.m_ultraFilterTreeControl.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
		this.m_ultraFilterTreeControl.Size = new System.Drawing.Size(216, 184);
		this.m_ultraFilterTreeControl.TabIndex = 2;
		this.m_ultraFilterTreeControl.Visible = false;
		// 
		// labFilters
		// 
		this.m_labFilters.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.m_labFilters.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.m_labFilters.Location = new System.Drawing.Point(8, 0);
		this.m_labFilters.Name = "m_labFilters";
		this.m_labFilters.Size = new System.Drawing.Size(84, 22);
		this.m_labFilters.TabIndex = 0;
		this.m_labFilters.Text = StringDecoder.DecodeString("|\u0008?)/6.z\u001B(?;`");
		this.m_labFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_ugridCurrent
		// 
		this.m_ugridCurrent.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
		this.m_ugridCurrent.AllowAutoEdit = true;
		this.m_ugridCurrent.EventManagerName = null;
		this.m_ugridCurrent.Location = new System.Drawing.Point(232, 56);
		this.m_ugridCurrent.Name = StringDecoder.DecodeString("7\r3)2\u001D(3>");
		this.m_ugridCurrent.RecordPrioritizerName = null;
		this.m_ugridCurrent.EnableLayoutSaving = true;
		this.m_ugridCurrent.ShowGroupByBox = false;
		this.m_ugridCurrent.AllowRowFiltering = true;
		this.m_ugridCurrent.Size = new System.Drawing.Size(320, 120);
		this.m_ugridCurrent.SyncWithCurrencyManager = false;
		this.m_ugridCurrent.TabIndex = 0;
		// 
		// MotivationModelView
		// 
		this.Controls.Add(this.m_ultraFilterTreeControl);
		this.Controls.Add(this.m_ugridCurrent);
		this.Controls.Add(this.m_pnlFilters);
		this.Name = StringDecoder.DecodeString("\r3)2\u00163).\u000C3?-");
		this.SetCollectionCaption(StringDecoder.DecodeString("\r3)2?)"));
		this.SetItemCaption(StringDecoder.DecodeString("\r3)2"));
		this.Size = new System.Drawing.Size(560, 240);
		this.m_pnlFilters.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.m_ultraFilterTreeControl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_ugridCurrent)).EndInit();
		this.ResumeLayout(false);
	}
	private System.Windows.Forms.Panel m_pnlFilters;
	private NoteItemView m_ugridCurrent;
	private System.Windows.Forms.Label m_labFilters;
	private ResultAreaForm m_ultraDropDownFilterButton;
	private Infragistics.Win.Misc.UltraPopupControlContainer m_viewFilterMenu;
	private Infragistics.Win.UltraWinTree.UltraTree m_ultraFilterTreeControl;
	private System.ComponentModel.Container m_components = null;
	private object m_filterState = null;
	private object m_collection = null;

	#endregion

}
