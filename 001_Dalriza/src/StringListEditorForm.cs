/*
 * A Windows Forms dialog that lists the strings of an IStringRepository in a list view and lets
 * its buttons call operations on that repository. After each change the list is rebuilt with
 * RefreshItems, given the position to reselect. The repository comes from the constructor, and
 * InitializeComponent must run before the first RefreshItems because it creates the list view. The
 * Modified flag is raised whenever repository.ktw(true) returns true on closing.
 */
using System;
using System.Windows.Forms;

public partial class StringListEditorForm:Form {

    /// <summary>
    /// A negative index means keep the currently selected position, if any. The list is cleared and
    /// refilled from the repository's enumeration, each item keyed by a new Guid, so equal strings
    /// never share a key. Then the index is selected only if it is in range.
    /// </summary>
    protected void RefreshItems(int index)
    {
        if (index < 0 && itemsListView.SelectedItems.Count > 0)
        {
            index = itemsListView.SelectedItems[0].Index;
        }
        // EndUpdate and Refresh sit in finally so that drawing resumes even if enumerating the
        // repository throws.
        itemsListView.BeginUpdate();
        try
        {
            itemsListView.Items.Clear();
            foreach (string item in repository)
                itemsListView.Items.Add(Guid.NewGuid().ToString(), item);
        }
        finally
        {
            itemsListView.EndUpdate(true);
            itemsListView.Refresh();
        }
        // With three items, index 3 (for example after deleting the last item) or an index still
        // at -1 selects nothing.
        if (itemsListView.Items.Count > index && index >= 0)
        {
            itemsListView.Items[index].Activate();
            itemsListView.Items[index].BringIntoView();
            itemsListView.SelectedItems.Add(itemsListView.Items[index]);
        }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        base.OnClosing(e);
        // base.OnClosing runs first, and e.Cancel is left unchanged. Only a true result from
        // ktw(true) sets Modified.
        if (repository.ktw(true))
            Modified = true;

    }

#region 构造函数/Dispose
    public StringListEditorForm(IStringRepository repository) {
        InitializeComponent();
        this.repository = repository;
        RefreshItems(-1);
    }

    protected override void Dispose(bool disposing) {
        if(disposing == true) {
            if(components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
#endregion 构造函数/Dispose

#region Windows Form 设计器生成的代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StringListEditorForm));
        this.titleLabel = new System.Windows.Forms.Label();
        this.itemsListView = new Infragistics.Win.UltraWinListView.UltraListView();
        this.upButton = new Infragistics.Win.Misc.UltraButton();
        this.deleteButton = new Infragistics.Win.Misc.UltraButton();
        this.downButton = new Infragistics.Win.Misc.UltraButton();
        this.closeButton = new Infragistics.Win.Misc.UltraButton();
        this.newItemEditor = new ActionTrackingBase();
        this.addButton = new Infragistics.Win.Misc.UltraButton();
        this.openButton = new Infragistics.Win.Misc.UltraButton();
        this.saveAsButton = new Infragistics.Win.Misc.UltraButton();
        this.saveButton = new Infragistics.Win.Misc.UltraButton();
        this.newButton = new Infragistics.Win.Misc.UltraButton();
        this.externalEditButton = new Infragistics.Win.Misc.UltraButton();
        ((System.ComponentModel.ISupportInitialize)(this.itemsListView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.newItemEditor)).BeginInit();
        this.SuspendLayout();
        this.titleLabel.Location = new System.Drawing.Point(8,8);
        this.titleLabel.Name = StringDecoder.DecodeString("");
        this.titleLabel.Size = new System.Drawing.Size(72,23);
        this.titleLabel.TabIndex = 2;
        this.titleLabel.Text = StringDecoder.DecodeString("|\t?4.?49?)`");
        this.itemsListView.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
        this.itemsListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
        this.itemsListView.ItemSettings.DefaultImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.DecodeString(""))));
        this.itemsListView.ItemSettings.HideSelection = false;
        this.itemsListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
        this.itemsListView.Location = new System.Drawing.Point(8,24);
        this.itemsListView.Name = StringDecoder.DecodeString("7\t.;.?7?4.\u00163).\u000C3?-");
        this.itemsListView.Size = new System.Drawing.Size(712,408);
        this.itemsListView.TabIndex = 3;
        this.itemsListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
        this.itemsListView.ViewSettingsList.MultiColumn = false;
        this.upButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.upButton.Location = new System.Drawing.Point(728,24);
        this.upButton.Name = StringDecoder.DecodeString("7\u00175,?\u000F*\u0018/..54");
        this.upButton.TabIndex = 4;
        this.upButton.Text = StringDecoder.DecodeString("\u00175,?z|\u000F*");
        this.upButton.Click += new System.EventHandler(this.OnUpClick);
        this.deleteButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.deleteButton.Location = new System.Drawing.Point(728,56);
        this.deleteButton.Name = StringDecoder.DecodeString("7\u0008?75,?\u0018/..54");
        this.deleteButton.TabIndex = 5;
        this.deleteButton.Text = StringDecoder.DecodeString("|\u001E?6?.?");
        this.deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
        this.downButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.downButton.Location = new System.Drawing.Point(728,88);
        this.downButton.Name = StringDecoder.DecodeString("7\u00175,?\u001E5-4\u0018/..54");
        this.downButton.TabIndex = 6;
        this.downButton.Text = StringDecoder.DecodeString("");
        this.downButton.Click += new System.EventHandler(this.OnDownClick);
        this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right;
        this.closeButton.Location = new System.Drawing.Point(728,496);
        this.closeButton.Name = StringDecoder.DecodeString("7\u001F\"3.\u0018/..54");
        this.closeButton.TabIndex = 12;
        this.closeButton.Text = StringDecoder.DecodeString("\u001F|\"3.");
        this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
        this.newItemEditor.AcceptsReturn = true;
        this.newItemEditor.AlwaysInEditMode = true;
        this.newItemEditor.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
        this.newItemEditor.Location = new System.Drawing.Point(8,440);
        this.newItemEditor.Multiline = true;
        this.newItemEditor.Name = StringDecoder.DecodeString("7\u0014?-\u001F>3.5(");
        this.newItemEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.newItemEditor.a(System.Windows.Forms.ScrollBars.Vertical);
        this.newItemEditor.Size = new System.Drawing.Size(712,80);
        this.newItemEditor.TabIndex = 0;
        this.addButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right;
        this.addButton.Location = new System.Drawing.Point(728,440);
        this.addButton.Name = StringDecoder.DecodeString("7\u001B>>\u0018/..54");
        this.addButton.TabIndex = 1;
        this.addButton.Text = StringDecoder.DecodeString("|\u001B>>");
        this.addButton.Click += new System.EventHandler(this.OnAddClick);
        this.openButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.openButton.Location = new System.Drawing.Point(728,168);
        this.openButton.Name = StringDecoder.DecodeString("7\u00165;>\u0018/..54");
        this.openButton.TabIndex = 8;
        this.openButton.Text = StringDecoder.DecodeString("|\u00165;>");
        this.openButton.Click += new System.EventHandler(this.OnOpenClick);
        this.saveAsButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.saveAsButton.Location = new System.Drawing.Point(728,232);
        this.saveAsButton.Name = StringDecoder.DecodeString("7\t;,?\u001B)\u0018/..54");
        this.saveAsButton.TabIndex = 10;
        this.saveAsButton.Text = StringDecoder.DecodeString("");
        this.saveAsButton.Click += new System.EventHandler(this.OnSaveAsClick);
        this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.saveButton.Location = new System.Drawing.Point(728,200);
        this.saveButton.Name = StringDecoder.DecodeString("7\t;,?\u0018/..54");
        this.saveButton.TabIndex = 9;
        this.saveButton.Text = StringDecoder.DecodeString("|\t;,?");
        this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
        this.newButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.newButton.Location = new System.Drawing.Point(728,136);
        this.newButton.Name = StringDecoder.DecodeString("7\u0014?-\u0018/..54");
        this.newButton.TabIndex = 7;
        this.newButton.Text = StringDecoder.DecodeString("");
        this.newButton.Click += new System.EventHandler(this.OnNewClick);
        this.externalEditButton.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right;
        this.externalEditButton.Location = new System.Drawing.Point(728,264);
        this.externalEditButton.Name = StringDecoder.DecodeString("7\u001F>3.\u0018/..54");
        this.externalEditButton.TabIndex = 11;
        this.externalEditButton.Text = StringDecoder.DecodeString("|\u001F>3.ttt");
        this.externalEditButton.Click += new System.EventHandler(this.OnExternalEditClick);
        this.AcceptButton = this.addButton;
        this.AutoScaleBaseSize = new System.Drawing.Size(5,13);
        this.ClientSize = new System.Drawing.Size(816,531);
        this.Controls.Add(this.externalEditButton);
        this.Controls.Add(this.newItemEditor);
        this.Controls.Add(this.downButton);
        this.Controls.Add(this.deleteButton);
        this.Controls.Add(this.upButton);
        this.Controls.Add(this.itemsListView);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.addButton);
        this.Controls.Add(this.openButton);
        this.Controls.Add(this.saveAsButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.newButton);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.DecodeString("~.23)t\u0013954"))));
        this.MinimizeBox = false;
        this.Name = StringDecoder.DecodeString("");
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringDecoder.DecodeString("");
        ((System.ComponentModel.ISupportInitialize)(this.itemsListView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.newItemEditor)).EndInit();
        this.ResumeLayout(false);

    }

    private Label titleLabel;
    private Infragistics.Win.Misc.UltraButton upButton;
    private Infragistics.Win.Misc.UltraButton deleteButton;
    private Infragistics.Win.Misc.UltraButton downButton;
    private ActionTrackingBase newItemEditor;
    private Infragistics.Win.Misc.UltraButton addButton;
    private Infragistics.Win.UltraWinListView.UltraListView itemsListView;
    private Infragistics.Win.Misc.UltraButton closeButton;
    private Infragistics.Win.Misc.UltraButton openButton;
    private Infragistics.Win.Misc.UltraButton saveAsButton;
    private Infragistics.Win.Misc.UltraButton saveButton;
    private Infragistics.Win.Misc.UltraButton newButton;
    private Infragistics.Win.Misc.UltraButton externalEditButton;

    #endregion

    private void OnUpClick(object sender,EventArgs e) {
        if (itemsListView.SelectedItems.Count > 0)
        {
            int index = itemsListView.SelectedItems[0].Index;
            repository.a(index);
            // The target is clamped at the top: index 0 stays 0, and index 4 becomes 3.
            index = Math.Max(0, index - 1);
            RefreshItems(index);
        }
    }

    private void OnDeleteClick(object sender,EventArgs e) {
        if (itemsListView.SelectedItems.Count > 0)
        {
            int index = itemsListView.SelectedItems[0].Index;
            // The same position is reselected, so the next item takes the removed one's place. If
            // the removed item was last, nothing is selected.
            repository.b(index);
            RefreshItems(index);
        }
    }

    private void OnDownClick(object sender,EventArgs e) {
        if (itemsListView.SelectedItems.Count > 0)
        {
            int index = itemsListView.SelectedItems[0].Index;
            repository.c(index);
            // Items.Count is read before the rebuild, so the bound is the old count: with 5 items,
            // index 4 stays 4.
            index = Math.Min(itemsListView.Items.Count - 1, index + 1);
            RefreshItems(index);
        }
    }

    private void OnOpenClick(object sender,EventArgs e) {
        if (repository.ktw(true))
        {
            repository.a(null);
            RefreshItems(-1);
        }
    }

    private void OnSaveAsClick(object sender,EventArgs e) {
        repository.ktz();
    }

    private void OnCloseClick(object sender,EventArgs e) {
        if (repository.ktw(true))
        {
            Modified = true;
            DialogResult = DialogResult.OK;
        }
        else
        {
            DialogResult = DialogResult.Cancel;
        }
    }

    private void OnSaveClick(object sender,EventArgs e) {
        // The result of ktw(false) is ignored here, so Modified is not touched.
        repository.ktw(false);
    }

    private void OnNewClick(object sender,EventArgs e) {
        // Passing -1 keeps whatever position was selected before the rebuild.
        repository.kub();
        RefreshItems(-1);
    }

    private void OnExternalEditClick(object sender,EventArgs e) {
        if (repository.ktw(true))
        {
            // The steps run in order: a(false), the message box, then a(repository.d()) and the
            // rebuild.
            repository.a(false);
            SyncItemRecord.ShowMessage(StringDecoder.DecodeString(""),StringDecoder.DecodeString(""));
            repository.a(repository.d());
            RefreshItems(-1);
        }
    }

#region 变量声明

    private System.ComponentModel.Container components = null;
    private bool modified = false;
    private IStringRepository repository;

    /// <summary>
    /// Within this form it is only ever set to true.
    /// </summary>
    public bool Modified
    {
        get { return modified; }
        set { modified = value; }
    }

#endregion 变量声明
}
