/*
 * Lists the goal's team rows in one grid. On the first load, LoadData copies the GoalTeamTable
 * rows matching the detail criteria from the document's database into the cloned database, filters
 * them on the page's record id and binds them with record view 570. SaveData calls the base first
 * and then the grid's UpdateData. InitializeControls registers the grid and hooks its row handler.
 */
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Infragistics.Win.UltraWinGrid;

public partial class GoalProjectsPage : GoalDetailForm.RecordPageBase
{
	public GoalProjectsPage() {
		ownedResource = null;
		this.InitializeComponent();
	}

    protected override void InitializeControls() {
        base.InitializeControls();
        RegisterRecordGrid(projectGrid);
        projectGrid.a(new RecordGridHandler(a));
    }

    // A project row of the goal was committed: the grid shows its new values.
    private void a(object sender, RecordBase record) {
        projectGrid.Refresh();
    }

    protected override void LoadData(bool firstLoad) {
        base.LoadData(firstLoad);
        // The copy runs only on the first load, so later loads don't copy the rows into the clone
        // again.
        if (firstLoad) {
            GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalTeamTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.GoalTeamTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalTeamTable));
            projectCollection = new GoalProjectCollection(GetClonedDatabase(), GetDetailRecordCriteria());
            projectCollection.FilterOnGoalId(GetRecordId());
            projectGrid.SetRecordCollection(projectCollection);
            DropTarget rcdView = GetDocument().GetRecordView(570L);
            projectGrid.SetRecordView(rcdView);
        }
    }

    protected override void SaveData() {
        base.SaveData();
        projectGrid.UpdateData();
    }

    protected override bool ValidateData() {
        if (!base.ValidateData()) {
            return false;
        }
        return true;
    }

    protected override void Dispose(bool disposing) {
        // ownedResource is released only when disposing is true and it is set; base disposal
        // always follows.
        if (disposing && (ownedResource != null)) {
            ownedResource.Dispose();
        }
        base.Dispose(disposing);
    }

	/// <summary>
	/// The grid fills the page with an 8 pixel margin: 448 wide less 2×8 gives 432, and 192 high
	/// less 16 gives 176. Its anchors on all four sides keep that margin when the page is resized.
	/// </summary>
	private void InitializeComponent() {
		projectGrid = new NoteItemView();
		projectGrid.BeginInit();
		base.SuspendLayout();
		projectGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		projectGrid.a(StringDecoder.DecodeString(""));
		projectGrid.Location = new Point(8, 8);
		projectGrid.Name = StringDecoder.DecodeString("7\u000E?;7\u001D(3>");
		projectGrid.b(StringDecoder.DecodeString("\u000E?;7"));
		projectGrid.c(true);
		projectGrid.ShowRowNumbers = true;
		projectGrid.Size = new Size(432, 176);
		StatusBarHelper.SetStatusBarText(projectGrid, StringDecoder.DecodeString(""));
		projectGrid.TabIndex = 0;
		projectGrid.Text = StringDecoder.DecodeString("\u000E?;7");
		base.Controls.Add(projectGrid);
		base.Name = StringDecoder.DecodeString("");
		base.Size = new Size(448, 192);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		projectGrid.EndInit();
		base.ResumeLayout(false);
	}

	private NoteItemView projectGrid;

    private SpringerLayout ownedResource;
    private GoalProjectCollection projectCollection;
}
