/*
 * Shows team role records in a grid under a header panel that holds a drop-down button, a filter
 * combo and a sort check box. SelectMasterId reacts to the master selection. When a matching
 * record exists, it names the button after that record and filters the record collection to it;
 * otherwise it clears that filter and shows an all-items caption. ApplySortAndGrouping rebuilds
 * the grid's grouping from the isUnselected flag and the sort check box, and it runs again
 * whenever the box is toggled. Commands go through one router shared by every instance.
 */
using System;
using System.Windows.Forms;
using Dalriza.Command;

/// <summary>
/// Shows the team roles, optionally restricted to one result area.
/// </summary>
public partial class TeamRoleListView : ChildView
{
   #region Instance members
   public override bool RouteCommand(CommandArgs oParent, CommandHandleCode eHandle, object oValue)
   {
      // Dispatch uses the static router built in the static constructor.
      return commandRouter.Handle(this, oParent, eHandle, oValue);
   }

   public override long GetCommandContextId()
   {
      return 8;
   }

   #region Variables
   private System.ComponentModel.Container components = null;
   private System.Windows.Forms.Panel headerPanel;
   private NoteItemView grid;
   private MasterDropDownButton dropDownButton;
   private Infragistics.Win.Misc.UltraPopupControlContainer popupContainer;
   private Infragistics.Win.UltraWinTree.UltraTree tree;
   private System.Windows.Forms.Label nameLabel;
   private System.Windows.Forms.Label captionLabel;
   private MetricDetailForm filterCombo;
   private Infragistics.Win.UltraWinEditors.UltraCheckEditor sortCheckBox;
   /// <summary>
   /// True while no master record is selected; ApplySortAndGrouping reads it to decide whether to
   /// group by the master column.
   /// </summary>
   private bool isUnselected;
   #endregion
   #endregion

   #region InitializeComponent
   private void InitializeComponent()
   {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      this.headerPanel = new System.Windows.Forms.Panel();
      this.sortCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.filterCombo = new MetricDetailForm();
      this.captionLabel = new System.Windows.Forms.Label();
      this.dropDownButton = new MasterDropDownButton();
      this.popupContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
      this.tree = new Infragistics.Win.UltraWinTree.UltraTree();
      this.nameLabel = new System.Windows.Forms.Label();
      this.grid = new NoteItemView();
      this.headerPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.filterCombo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.SuspendLayout();
      // 
      // headerPanel
      // 
      this.headerPanel.BackColor = System.Drawing.SystemColors.ControlDark;
      this.headerPanel.Controls.Add(this.sortCheckBox);
      this.headerPanel.Controls.Add(this.filterCombo);
      this.headerPanel.Controls.Add(this.captionLabel);
      this.headerPanel.Controls.Add(this.dropDownButton);
      this.headerPanel.Controls.Add(this.nameLabel);
      this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerPanel.Location = new System.Drawing.Point(0, 0);
      this.headerPanel.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
      this.headerPanel.Size = new System.Drawing.Size(608, 24);
      this.headerPanel.TabIndex = 1;
      // 
      // sortCheckBox
      // 
      appearance1.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
      appearance1.ForeColor = System.Drawing.Color.White;
      appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
      this.sortCheckBox.Appearance = appearance1;
      this.sortCheckBox.Location = new System.Drawing.Point(392, 0);
      this.sortCheckBox.Name = "chkFilter";
      this.sortCheckBox.Size = new System.Drawing.Size(160, 20);
      this.sortCheckBox.TabIndex = 4;
      this.sortCheckBox.Text = "";
      this.sortCheckBox.UseMnemonics = true;
      this.sortCheckBox.CheckedChanged += new System.EventHandler(this.HandleViewSelectionChange);
      // 
      // filterCombo
      // 
      this.filterCombo.a(true);
      this.filterCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.filterCombo.Location = new System.Drawing.Point(240, 0);
      this.filterCombo.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
      this.filterCombo.TabIndex = 3;
      // 
      // captionLabel
      // 
      this.captionLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.captionLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.captionLabel.Location = new System.Drawing.Point(192, 0);
      this.captionLabel.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
      this.captionLabel.Size = new System.Drawing.Size(40, 23);
      this.captionLabel.TabIndex = 2;
      this.captionLabel.Text = StringDecoder.DecodeString("|\u000C3?-`");
      this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dropDownButton
      // 
      appearance2.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
      appearance2.ForeColor = System.Drawing.Color.White;
      appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
      this.dropDownButton.Appearance = appearance2;
      this.dropDownButton.AutoSize = true;
      this.dropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupBorderless;
      this.dropDownButton.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dropDownButton.Location = new System.Drawing.Point(64, 0);
      this.dropDownButton.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;)\u0018/..54");
      this.dropDownButton.PopupItemKey = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
      this.dropDownButton.PopupItemProvider = this.popupContainer;
      this.dropDownButton.Size = new System.Drawing.Size(118, 24);
      this.dropDownButton.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
      this.dropDownButton.SupportThemes = false;
      this.dropDownButton.TabIndex = 1;
      this.dropDownButton.Text = StringDecoder.DecodeString("\u001B66z\u0008?)/6.\u001B(?;)");
      this.dropDownButton.UseMnemonic = false;
      this.dropDownButton.WrapText = false;
      // 
      // popupContainer
      // 
      this.popupContainer.PopupControl = this.tree;
      // 
      // tree
      // 
      this.tree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.tree.FullRowSelect = true;
      this.tree.HideSelection = false;
      this.tree.Location = new System.Drawing.Point(8, 32);
      this.tree.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
      appearance5.BackColor = System.Drawing.SystemColors.Highlight;
      appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
      _override1.ActiveNodeAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      _override1.SelectedNodeAppearance = appearance6;
      _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
      _override1.Sort = Infragistics.Win.UltraWinTree.SortType.None;
      this.tree.Override = _override1;
      this.tree.Size = new System.Drawing.Size(264, 368);
      this.tree.TabIndex = 2;
      this.tree.Visible = false;
      // 
      // nameLabel
      // 
      this.nameLabel.AutoSize = true;
      this.nameLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.nameLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.nameLabel.Location = new System.Drawing.Point(8, 0);
      this.nameLabel.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0016;8?6");
      this.nameLabel.Size = new System.Drawing.Size(76, 18);
      this.nameLabel.TabIndex = 0;
      this.nameLabel.Text = StringDecoder.DecodeString("|\u0008?)/6.\u001B(?;`");
      this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // grid
      // 
      this.grid.f(true);
      this.grid.a((string)null);
      this.grid.Location = new System.Drawing.Point(232, 56);
      this.grid.Name = StringDecoder.DecodeString("7\u001D5;6\u001D(3>");
      this.grid.b((string)null);
      this.grid.c(true);
      this.grid.c(StringDecoder.DecodeString("\n(35(3.#\u000E?\"."));
      this.grid.ShowRowNumbers = true;
      this.grid.Size = new System.Drawing.Size(320, 120);
      this.grid.TabIndex = 0;
      // 
      // TeamRoleListView
      // 
      this.Controls.Add(this.tree);
      this.Controls.Add(this.grid);
      this.Controls.Add(this.headerPanel);
      this.Name = StringDecoder.DecodeString("\u001D5;6)\u000C3?-");
      this.c(StringDecoder.DecodeString("\u001D5;6)"));
      this.b(StringDecoder.DecodeString("\u001D5;6"));
      this.Size = new System.Drawing.Size(608, 424);
      this.headerPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.filterCombo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.ResumeLayout(false);
   }
   #endregion

   #region Public members

   protected override void RefreshFilters()
   {
      // The record collection is refreshed before the base handling runs.
      recordCollection.Refresh();
      base.RefreshFilters();
   }

   /// <summary>
   /// When the ResultArea changes, we need to let the results grid know...
   /// </summary>
   /// <param name="oParentSelected">Specify true if a master record is selected.</param>
   protected override void SelectMasterId(bool oParentSelected, MasterSelection oGoal)
   {
      if (oParentSelected == true)
      {
         // If the selected id has no matching record, resetting oParentSelected sends control into
         // the unselected branch below.
         ResultArea oRole = (ResultArea)recordCollection.FindMatchingRecord(oGoal.GetId());

         if (oRole != null)
         {
            isUnselected = false;
            this.ApplySortAndGrouping();
            alv.ShowRowNumbers = true;
            this.SetMasterIdName(oGoal.GetId(), oRole.Name);
            dropDownButton.Text = oRole.Name;
            // The filter is reapplied and the grid reloaded only when the default id differs from
            // the selected one, so reselecting the same record skips a reload.
            if (cez.DefaultResultAreaId == null || cez.DefaultResultAreaId.Equals(oGoal.GetId()) == false)
            {
               cez.FilterOnResultAreaId(oGoal.GetId());
               alv.RefreshRecordCollection(false);
            }
         }
         else
         {
            oParentSelected = false;
         }
      }
      if (oParentSelected == false)
      {
         isUnselected = true;
         this.ApplySortAndGrouping();
         dropDownButton.Text = StringDecoder.DecodeString("\u001B66z") + this.GetViewContext().GetPluralTerm();
         alv.ShowRowNumbers = false;
         if (cez.DefaultResultAreaId != null)
         {
            cez.FilterOnResultAreaId(null);
            alv.RefreshRecordCollection(false);
         }
         alv.b(true);
      }
   }

   protected void ApplySortAndGrouping()
   {

      bool checkGrouping = false;

      // Each SortedColumns.Add(key, false, true) adds an ascending, grouped column. For example,
      // no master selected with the box checked gives two grouping levels and the OutlookGroupBy
      // style. A selected master with the box unchecked adds no column and falls back to the plain
      // Band style.
      alv.DisplayLayout.Bands[0].SortedColumns.Clear();

      if (isUnselected)
      {
         alv.DisplayLayout.Bands[0].Columns[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u000E3.6?")].Header.Caption = this.k().a();
         alv.DisplayLayout.Bands[0].SortedColumns.Add(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u000E3.6?"), false, true);
         checkGrouping = true;
      }

      if (sortCheckBox.Checked)
      {
         alv.DisplayLayout.Bands[0].Columns[StringDecoder.DecodeString("\u001E(?;7\u000E3.6?")].Header.Caption = this.k().c();
         alv.DisplayLayout.Bands[0].SortedColumns.Add(StringDecoder.DecodeString("\u001E(?;7\u000E3.6?"), false, true);
         checkGrouping = true;
      }

      if (checkGrouping)
      {
         alv.DisplayLayout.GroupByBox.Hidden = true;
         alv.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
         alv.ExpandAllGroups();
      }
      else
      {
         alv.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Band;
      }
   }

   #endregion

   #region Protected members
   protected override int InformationFormId
   {
      get
      {
         return 80;
      }
   }
   #endregion

   #region Instance methods

   private void HandleViewSelectionChange(object sender, System.EventArgs oEvents)
   {
      this.ApplySortAndGrouping();
   }
   #endregion

   #region Static members
   private static AttributeCommandHandler commandRouter;
   #endregion
   #region Static constructors
   /// <summary>
   /// Set up commands...
   /// </summary>
   static TeamRoleListView()
   {
      // Built once per type and shared by every instance through RouteCommand.
      TeamRoleListView.commandRouter = new AttributeCommandHandler(typeof(TeamRoleListView), null, ChildView.BaseRegistration);
   }
   #endregion
}
