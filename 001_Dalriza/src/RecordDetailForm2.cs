/*
 * A record detail window that hosts one RecordEditForm page inside a tab strip, with a toolbar
 * manager, a status bar and four toolbar dock areas. The constructor builds the controls, filters
 * on the initial key values and registers the Documents table with those keys as the main record
 * table. Only after that does it call CommonInitialization. InitializeFormControls makes the page
 * tab 0 and activates it. UpdateCaption takes the window text from the page's GetRecordTypeCode,
 * which is the text of its title box. The nested RecordDetailFormBase gives pages typed access to
 * this form and its record.
 */
using System.ComponentModel;

using System.Xml.Xsl;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza.Record;

public class RecordDetailForm2 : RecordInformationForm
{
	public RecordDetailForm2(ViewContext Team, object InitialKeyValues, bool NewRecord) : base(Team, NewRecord)
	{
		this.InitializeComponent();

		RecordSelectCriteria new_criteria = new RecordSelectCriteria(true);
		// This is a single equality filter whose value is InitialKeyValues.
		new_criteria.AddFilter("", RecordFilterOperator.Equal, InitialKeyValues);
		DetailRecordCriteria = new_criteria;

		RegisterMainRecordTable(((DataSetBase)Team.GetDatabase()).Documents.Read, InitialKeyValues);
		RequiresDatabaseClone = false;

		// This runs last so the base sees the criteria, the main table and the clone setting set
		// above.
		base.CommonInitialization();
	}

	protected override void InitializeFormControls()
	{
		AddStandardMenus(false, -1, false, false, false, false);
		RegisterTab(0, m_view_page);
		SetActiveTab(m_view_page);

		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		string original_caption = this.CurrentCaption;
		string new_caption = null;

		// Concatenating with an empty string turns a null title into an empty string, so
		// new_caption is never null. Text is only assigned when the caption has actually changed.
		new_caption = string.Concat(m_view_page.GetRecordTypeCode, "");
		if ( original_caption != new_caption )
		{
			this.Text = new_caption;
		}

		base.UpdateCaption();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && m_Components != null)
		{
			// The container also disposes the toolbar manager, which was created with it in
			// InitializeComponent.
			m_Components.Dispose();
		}
		base.Dispose(disposing);
	}

	protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
	{
		get
		{
			return m_tbm_ToolbarManager;
		}
	}

	protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar
	{
		get
		{
			return m_status_bar;
		}
	}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
	{
		get
		{
			return m_tab_strip;
		}
	}

	protected override int ApplicationFormId
	{
		get
		{
			return 210;
		}
	}

	/// <summary>
	/// Returns null when the base record is not a ReviewItem.
	/// </summary>
	protected ReviewItem CurrentRecord { get { return base.Record as ReviewItem; } set { base.Record = value; } }

	#region Windows Form Designer generated code
	/// <summary>
	/// The toolbar manager is created with m_Components, so it is disposed along with that
	/// container.
	/// </summary>
	private void InitializeComponent()
	{
		this.m_Components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar main_menu_bar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar standard_toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer renderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this.m_status_bar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		this.m_tbm_ToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.m_Components);
		this.pnlRibbon = new System.Windows.Forms.Panel();
		this.m_view_page = new RecordEditForm();
		this.dock_area_left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.dock_area_right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.dock_area_top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.dock_area_bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.m_tab_strip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.m_view_group_tab = new ContactHistoryEntry();
		((System.ComponentModel.ISupportInitialize)(this.m_tbm_ToolbarManager)).BeginInit();
		this.pnlRibbon.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.m_tab_strip)).BeginInit();
		this.m_tab_strip.SuspendLayout();
		this.m_view_group_tab.SuspendLayout();
		this.SuspendLayout();
		// 
		// m_status_bar
		// 
		this.m_status_bar.Location = new System.Drawing.Point(0, 436);
		this.m_status_bar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.m_status_bar.Size = new System.Drawing.Size(496, 23);
		this.m_status_bar.TabIndex = 0;
		this.m_status_bar.Text = "";
		// 
		// m_tbm_ToolbarManager
		// 
		this.m_tbm_ToolbarManager.DesignerFlags = 1;
		this.m_tbm_ToolbarManager.DockWithinContainer = this;
		this.m_tbm_ToolbarManager.ShowFullMenusDelay = 500;
		main_menu_bar.DockedColumn = 0;
		main_menu_bar.DockedRow = 0;
		main_menu_bar.IsMainMenuBar = true;
		main_menu_bar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		standard_toolbar.DockedColumn = 0;
		standard_toolbar.DockedRow = 1;
		standard_toolbar.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
		this.m_tbm_ToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																											 main_menu_bar,
																											 standard_toolbar});
		// 
		// pnlRibbon
		// 
		this.pnlRibbon.Controls.Add(this.m_tab_strip);
		this.pnlRibbon.Cursor = System.Windows.Forms.Cursors.Default;
		this.pnlRibbon.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlRibbon.Location = new System.Drawing.Point(0, 42);
		this.pnlRibbon.Name = StringDecoder.DecodeString("\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.pnlRibbon.Size = new System.Drawing.Size(496, 394);
		this.pnlRibbon.TabIndex = 1;
		// 
		// m_view_page
		// 
		this.m_view_page.SetAppearanceEnabled(true);
		this.m_view_page.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_view_page.InformationForm = null;
		this.m_view_page.Location = new System.Drawing.Point(0, 0);
		this.m_view_page.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.m_view_page.Size = new System.Drawing.Size(496, 372);
		this.m_view_page.TabIndex = 1;
		// 
		// dock_area_left
		// 
		this.dock_area_left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_left.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.dock_area_left.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_left.Location = new System.Drawing.Point(0, 42);
		this.dock_area_left.Name = "dock_area_left";
		this.dock_area_left.Size = new System.Drawing.Size(0, 394);
		this.dock_area_left.ToolbarsManager = this.m_tbm_ToolbarManager;
		// 
		// dock_area_right
		// 
		this.dock_area_right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_right.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.dock_area_right.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_right.Location = new System.Drawing.Point(496, 42);
		this.dock_area_right.Name = StringDecoder.DecodeString("\u0005\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.dock_area_right.Size = new System.Drawing.Size(0, 394);
		this.dock_area_right.ToolbarsManager = this.m_tbm_ToolbarManager;
		// 
		// dock_area_top
		// 
		this.dock_area_top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_top.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.dock_area_top.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_top.Location = new System.Drawing.Point(0, 0);
		this.dock_area_top.Name = "dock_area_top";
		this.dock_area_top.Size = new System.Drawing.Size(496, 42);
		this.dock_area_top.ToolbarsManager = this.m_tbm_ToolbarManager;
		// 
		// dock_area_bottom
		// 
		this.dock_area_bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_bottom.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.dock_area_bottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_bottom.Location = new System.Drawing.Point(0, 436);
		this.dock_area_bottom.Name = StringDecoder.DecodeString("\u0005\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.dock_area_bottom.Size = new System.Drawing.Size(496, 0);
		this.dock_area_bottom.ToolbarsManager = this.m_tbm_ToolbarManager;
		// 
		// m_tab_strip
		// 
		this.m_tab_strip.AutoSetFocusOnClick = true;
		this.m_tab_strip.Controls.Add(this.m_view_group_tab);
		this.m_tab_strip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_tab_strip.Location = new System.Drawing.Point(0, 0);
		this.m_tab_strip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.m_tab_strip.Renderer = renderer;
		this.m_tab_strip.Size = new System.Drawing.Size(496, 394);
		this.m_tab_strip.TabIndex = 0;
		// 
		// m_view_group_tab
		// 
		this.m_view_group_tab.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.m_view_group_tab.Controls.Add(this.m_view_page);
		this.m_view_group_tab.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		this.m_view_group_tab.Location = new System.Drawing.Point(0, 22);
		this.m_view_group_tab.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.m_view_group_tab.Size = new System.Drawing.Size(496, 372);
		this.m_view_group_tab.TabIndex = 0;
		this.m_view_group_tab.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		// 
		// RecordDetailForm2
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(496, 459);
		this.Controls.Add(this.pnlRibbon);
		this.Controls.Add(this.dock_area_left);
		this.Controls.Add(this.dock_area_right);
		this.Controls.Add(this.dock_area_top);
		this.Controls.Add(this.dock_area_bottom);
		this.Controls.Add(this.m_status_bar);
        this.MinimumSize = new System.Drawing.Size(504, 496);
		this.Name = StringDecoder.DecodeString("\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7");
		this.Text = StringDecoder.DecodeString("\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7");
		((System.ComponentModel.ISupportInitialize)(this.m_tbm_ToolbarManager)).EndInit();
		this.pnlRibbon.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.m_tab_strip)).EndInit();
		this.m_tab_strip.ResumeLayout(false);
		this.m_view_group_tab.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion

	private System.ComponentModel.IContainer m_Components;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar m_status_bar;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_tbm_ToolbarManager;
	private System.Windows.Forms.Panel pnlRibbon;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_left;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_right;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_top;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_bottom;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip m_tab_strip;
	private RecordEditForm m_view_page;
	/// <summary>
	/// This is the tab page added to m_tab_strip, and it holds m_view_page.
	/// </summary>
	ContactHistoryEntry m_view_group_tab;

	private static ContactForm s_form_info;

	static RecordDetailForm2()
	{
		// Runs once, when the type is first used, and describes this form type with null for the
		// other two arguments.
		s_form_info = new ContactForm(typeof(RecordDetailForm2), null, null);
	}

	public class RecordDetailFormBase : DetailInformationFormBase
	{
		/// <summary>
		/// Returns null when InformationForm is not a RecordDetailForm2.
		/// </summary>
		protected new RecordDetailForm2 GetRecordTypeCode { get { return base.InformationForm as RecordDetailForm2; } }
		/// <summary>
		/// This reads through GetRecordTypeCode, so InformationForm must be a RecordDetailForm2 by
		/// the time it is read. It yields null when the record is not a ReviewItem.
		/// </summary>
		protected new ReviewItem GetRecordInformationForm { get { return this.GetRecordTypeCode.Record as ReviewItem; } }

		public RecordDetailFormBase()
		{
		}
	}
}
