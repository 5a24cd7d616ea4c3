/*
 * ReviewItemListView is a child view that lists review items in a NoteItemView grid under a filter
 * panel. One FileItemFilter, feCurrentFilter, is shared by the filter dialog, the clear and
 * quick-filter buttons, saved-layout loading and the print header, and each change to it is
 * followed by UpdateFileItemFilter. NewItem creates a record through an undoable NewRecordAction,
 * and rows are coloured by their purge and review state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Dalriza.Achieve.EFL;
using Dalriza.Record;

public partial class ReviewItemListView : ChildView
{
	#region Components

	private System.Windows.Forms.Panel filterPanel;
	private System.Windows.Forms.Panel filterInnerPanel;
	private Infragistics.Win.Misc.UltraButton clearFilterButton;
	private Infragistics.Win.Misc.UltraButton filterButton;
	private System.Windows.Forms.Label filterLabel;
	private ChartSelectorCombo viewEditor;
	private System.Windows.Forms.Label viewLabel;
	private UltraCheckEditor groupByCheckBox;
	private System.Windows.Forms.Label quickFilterLabel;
	private ChartSelectorCombo quickFilterEditor;
	private Infragistics.Win.Misc.UltraButton goButton;
	private NoteItemView itemGrid;

	#endregion

	#region Local Members

	/// <summary>
	/// Built once per type by the static constructor and chained to ChildView.BaseRegistration.
	/// </summary>
	private static AttributeCommandHandler viewRegistration;
	private FileItemFilter 						feCurrentFilter;

	#endregion

	static ReviewItemListView()
	{
		viewRegistration = new AttributeCommandHandler(typeof( ReviewItemListView ), (MethodInvokeHandler)null, ChildView.BaseRegistration );
	}

	#region Local Methods

	public override long GetCommandContextId()
	{
		return 9;
	}

	/// <summary>
	/// The first selected entry serves as a template for the new item's Location and Folder; the
	/// cast throws if that entry is not a ReviewItem. The action goes on the undo stack and the
	/// list is reloaded before the form opens.
	/// </summary>
	public override void NewItem()
	{
		// See if any thing is selected
		ArrayList tempaxSelected = itemGrid.GetSelectedItems();
		ReviewItem tempaxActive = null;
		if( tempaxSelected.Count > 0 )
			tempaxActive = (ReviewItem) tempaxSelected[ 0 ];

		// Create a new item
		ReviewItem tempaloNewItem = new ReviewItem( GetViewContext().GetDatabase() );

		NewRecordAction alcmdCommand = new NewRecordAction( StringDecoder.DecodeString( "\u0014?-z\u001C36?z\u0013.?7" ), tempaloNewItem );

		if( tempaxActive != null )
		{
			tempaloNewItem.Location = tempaxActive.Location;
			tempaloNewItem.Folder = tempaxActive.Folder;
		}

		// Add the new item to the undo stack
		base.AddExecutedCommand( alcmdCommand );
		LoadListData( );

		// Open the detail windows
		OpenRecordForm( tempaloNewItem, true );
	}

	protected override RecordInformationForm CreateInformationForm(
		object parecordId,
		RecordBase fvRecord,
		bool parbOpenExisting)
	{
		return new RecordEditForm( GetViewContext(), parecordId, parbOpenExisting );
	}

	protected override void LoadLayoutData( DirtyTracker acmd )
	{
		base.LoadLayoutData( acmd );

		// The filter is replaced only when the saved layout holds one; otherwise the current
		// filter stays.
		if( acmd.HasProperty( StringDecoder.DecodeString( "\u001C36?\u0013.?7\u001C36.?(" ) ) )
		{
			feCurrentFilter = (FileItemFilter) acmd.GetProperty( StringDecoder.DecodeString( "\u001C36?\u0013.?7\u001C36.?(" ) );
			UpdateFileItemFilter( );
		}
	}

	/// <summary>
	/// The first cell's appearance is reset on every row, so a row that no longer qualifies loses
	/// its colour. Purging shows red and wins over an overdue review date, which shows blue: a
	/// record needing purging whose review date has passed is red.
	/// </summary>
	protected override void RowCellAppearanceHandler( object sender, NoteItemView.GridRowArgs e )
	{
		base.RowCellAppearanceHandler( sender, e );

		// Only modify the appearance for files
		ReviewItem tempaloFile = e.Row.ListObject as ReviewItem;
		if( tempaloFile != null )
		{
			e.Row.Cells[0].Appearance = null;
			if( AllowColorInRowCellAppearance )
			{
				if( tempaloFile.NeedsPurging )
					e.Row.Cells[ 0 ].Appearance.ForeColor = Color.Red;
				else if( tempaloFile.HasReviewDate &&
					DateTime.Now > tempaloFile.ReviewDate )
					e.Row.Cells[ 0 ].Appearance.ForeColor = Color.Blue;
			}
		}
	}

	protected override void GetPrintPageHeader(System.Text.StringBuilder sb) 
	{
		base.GetPrintPageHeader( sb );
		if (feCurrentFilter.HideClosedFiles())
			sb.Append("Hiding Closed Notes");
		else
			sb.Append("All Notes");
	}

	protected override void UpdateVisualStyles() 
	{
		base.UpdateVisualStyles();
		GetViewContext().StyleSet.ApplyToHeader( filterPanel );
	}

	protected override int InformationFormId
	{
		get
		{
			return 210;
		}
	}

	#endregion

	#region Component Designer generated code

	/// <summary>
	/// Lays the filter controls out left to right inside a top-docked strip, and the grid fills the
	/// rest. The grid is added before the panel, which lets WinForms dock the panel first.
	/// </summary>
	private void InitializeComponent()
	{
		Infragistics.Win.Appearance clearFilterAppearance = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance filterAppearance = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance groupByAppearance = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance goAppearance = new Infragistics.Win.Appearance();
		this.filterPanel = new System.Windows.Forms.Panel();
		this.filterInnerPanel = new System.Windows.Forms.Panel();
		this.clearFilterButton = new Infragistics.Win.Misc.UltraButton();
		this.filterButton = new Infragistics.Win.Misc.UltraButton();
		this.filterLabel = new System.Windows.Forms.Label();
		this.viewEditor = new ChartSelectorCombo();
		this.viewLabel = new System.Windows.Forms.Label();
		this.groupByCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.quickFilterLabel = new System.Windows.Forms.Label();
		this.quickFilterEditor = new ChartSelectorCombo();
		this.goButton = new Infragistics.Win.Misc.UltraButton();
		this.itemGrid = new NoteItemView();
		this.filterPanel.SuspendLayout();
		this.filterInnerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.viewEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.quickFilterEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
		this.SuspendLayout();
		// 
		// filterPanel
		// 
		this.filterPanel.BackColor = System.Drawing.SystemColors.ControlDark;
		this.filterPanel.Controls.Add(this.filterInnerPanel);
		this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.filterPanel.Location = new System.Drawing.Point(0, 0);
		this.filterPanel.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
		this.filterPanel.Size = new System.Drawing.Size(832, 32);
		this.filterPanel.TabIndex = 1;
		// 
		// filterInnerPanel
		// 
		this.filterInnerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.filterInnerPanel.Controls.Add(this.clearFilterButton);
		this.filterInnerPanel.Controls.Add(this.filterButton);
		this.filterInnerPanel.Controls.Add(this.filterLabel);
		this.filterInnerPanel.Controls.Add(this.viewEditor);
		this.filterInnerPanel.Controls.Add(this.viewLabel);
		this.filterInnerPanel.Controls.Add(this.groupByCheckBox);
		this.filterInnerPanel.Controls.Add(this.quickFilterLabel);
		this.filterInnerPanel.Controls.Add(this.quickFilterEditor);
		this.filterInnerPanel.Controls.Add(this.goButton);
		this.filterInnerPanel.Location = new System.Drawing.Point(0, 0);
		this.filterInnerPanel.Name = "";
		this.filterInnerPanel.Size = new System.Drawing.Size(832, 36);
		this.filterInnerPanel.TabIndex = 9;
		// 
		// clearFilterButton
		// 
		clearFilterAppearance.BackColor = System.Drawing.SystemColors.Control;
		clearFilterAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
		this.clearFilterButton.Appearance = clearFilterAppearance;
		this.clearFilterButton.Location = new System.Drawing.Point(336, 8);
		this.clearFilterButton.Name = StringDecoder.DecodeString("7\u00196?;(\u001C36.?(\u0018/..54");
		this.clearFilterButton.TabIndex = 4;
		this.clearFilterButton.Text = StringDecoder.DecodeString("|\u00196?;(z\u001C36.?(");
		this.clearFilterButton.Click += new System.EventHandler(this.ClearFilterButton_Click);
		// 
		// filterButton
		// 
		filterAppearance.BackColor = System.Drawing.SystemColors.Control;
		filterAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
		this.filterButton.Appearance = filterAppearance;
		this.filterButton.Location = new System.Drawing.Point(264, 8);
		this.filterButton.Name = StringDecoder.DecodeString("7\u001C36.?(\u0018/..54");
		this.filterButton.Size = new System.Drawing.Size(64, 23);
		this.filterButton.TabIndex = 3;
		this.filterButton.Text = "";
		this.filterButton.Click += new System.EventHandler(this.FilterButton_Click);
		// 
		// filterLabel
		// 
		this.filterLabel.Font = new System.Drawing.Font("", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.filterLabel.ForeColor = System.Drawing.Color.White;
		this.filterLabel.Location = new System.Drawing.Point(192, 8);
		this.filterLabel.Name = StringDecoder.DecodeString("7\u001C36.?(\u0016;8?6");
		this.filterLabel.Size = new System.Drawing.Size(72, 23);
		this.filterLabel.TabIndex = 2;
		this.filterLabel.Text = StringDecoder.DecodeString("\u00145z\u001C36.?(");
		this.filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// viewEditor
		// 
		this.viewEditor.SetAutoSuggest(true);
		this.viewEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.viewEditor.Location = new System.Drawing.Point(48, 8);
		this.viewEditor.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
		this.viewEditor.Size = new System.Drawing.Size(136, 21);
		this.viewEditor.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		this.viewEditor.TabIndex = 1;
		// 
		// viewLabel
		// 
		this.viewLabel.Font = new System.Drawing.Font("", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.viewLabel.ForeColor = System.Drawing.Color.White;
		this.viewLabel.Location = new System.Drawing.Point(8, 8);
		this.viewLabel.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
		this.viewLabel.Size = new System.Drawing.Size(40, 18);
		this.viewLabel.TabIndex = 0;
		this.viewLabel.Text = StringDecoder.DecodeString("|\u000C3?-`");
		this.viewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// groupByCheckBox
		// 
		groupByAppearance.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
		groupByAppearance.ForeColor = System.Drawing.Color.White;
		groupByAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
		this.groupByCheckBox.Appearance = groupByAppearance;
		this.groupByCheckBox.Location = new System.Drawing.Point(688, 8);
		this.groupByCheckBox.Name = "";
		this.groupByCheckBox.Size = new System.Drawing.Size(104, 20);
		this.groupByCheckBox.TabIndex = 8;
		this.groupByCheckBox.Text = StringDecoder.DecodeString("\u001D|(5/*z\u0018#z\u00185\"");
		this.groupByCheckBox.UseMnemonics = true;
		this.groupByCheckBox.CheckedChanged += new System.EventHandler(this.GroupByCheckBox_CheckedChanged);
		// 
		// quickFilterLabel
		// 
		this.quickFilterLabel.Font = new System.Drawing.Font("", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.quickFilterLabel.ForeColor = System.Drawing.Color.White;
		this.quickFilterLabel.Location = new System.Drawing.Point(424, 8);
		this.quickFilterLabel.Name = StringDecoder.DecodeString("7\u000B/391\u001C36.?(\u0016;8?6");
		this.quickFilterLabel.Size = new System.Drawing.Size(72, 23);
		this.quickFilterLabel.TabIndex = 5;
		this.quickFilterLabel.Text = StringDecoder.DecodeString("|\u000B/391z\u001C36.?(`");
		this.quickFilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// quickFilterEditor
		// 
		this.quickFilterEditor.SetAutoSuggest(true);
		this.quickFilterEditor.Location = new System.Drawing.Point(496, 8);
		this.quickFilterEditor.Name = StringDecoder.DecodeString("7\u000B/391\u001C36.?(\u001F>3.5(");
		this.quickFilterEditor.TabIndex = 6;
		// 
		// goButton
		// 
		goAppearance.BackColor = System.Drawing.SystemColors.Control;
		goAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
		this.goButton.Appearance = goAppearance;
		this.goButton.Location = new System.Drawing.Point(648, 8);
		this.goButton.Name = StringDecoder.DecodeString("7\u001D5\u0018/..54");
		this.goButton.Size = new System.Drawing.Size(32, 23);
		this.goButton.TabIndex = 7;
		this.goButton.Text = StringDecoder.DecodeString("|\u001D5");
		this.goButton.Click += new System.EventHandler(this.GoButton_Click);
		// 
		// itemGrid
		// 
		this.itemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.itemGrid.SetLayoutKey(null);
		this.itemGrid.Location = new System.Drawing.Point(0, 32);
		this.itemGrid.Name = StringDecoder.DecodeString("7\u001C36?\u0013.?7\u001D(3>");
		this.itemGrid.SetLayoutGroup(null);
		this.itemGrid.SetAllowGrouping(true);
		this.itemGrid.SetAllowSorting(true);
		this.itemGrid.Size = new System.Drawing.Size(832, 240);
		this.itemGrid.SetAllowMultiSelect(true);
		this.itemGrid.TabIndex = 0;
		// 
		// ReviewItemListView
		// 
		this.Controls.Add(this.itemGrid);
		this.Controls.Add(this.filterPanel);
		this.Name = StringDecoder.DecodeString("\u001C36?\u0015(=;43 ?(\u000C3?-");
		this.Size = new System.Drawing.Size(832, 272);
		this.filterPanel.ResumeLayout(false);
		this.filterInnerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.viewEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.quickFilterEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion

	#region Event Handlers

	private void GroupByCheckBox_CheckedChanged( object sender, EventArgs e )
	{
		// Show the group-by box only while the option is checked
		itemGrid.DisplayLayout.GroupByBox.Hidden = !groupByCheckBox.Checked;
	}

	/// <summary>
	/// The dialog reads the current filter and writes back into it only on OK, so Cancel leaves the
	/// filter unchanged.
	/// </summary>
	private void FilterButton_Click( object sender, EventArgs e )
	{
		using( FilterEditorDialog filterDialog = new FilterEditorDialog( ) )
		{
			filterDialog.LoadFilter( feCurrentFilter );
			if( filterDialog.ShowDialog( ) == DialogResult.OK )
			{
				filterDialog.SaveFilter( feCurrentFilter );
				UpdateFileItemFilter( );
			}
		}
	}

	private void ClearFilterButton_Click( object sender, EventArgs e )
	{
		feCurrentFilter.Reset( );
		UpdateFileItemFilter( );
	}

	/// <summary>
	/// Applies the quick-filter text and then adds it to the drop-down list, only if the list does
	/// not already hold it.
	/// </summary>
	private void GoButton_Click( object sender, EventArgs e )
	{
		string quickFilterText = quickFilterEditor.Text;
		feCurrentFilter.SetQuickFilterText( quickFilterText );
		UpdateFileItemFilter( );

		// Remember the text for later use
		if( !quickFilterEditor.Items.Contains( quickFilterText ) )
			quickFilterEditor.Items.Add( quickFilterText );

		if( itemGrid.ContainsFocus )
			itemGrid.Focus( );
	}

	#endregion
}
