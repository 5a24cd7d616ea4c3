/*
 * Lists the issues that belong to the record's project in a grid on a tab page. When LoadData gets
 * true, it copies the matching rows of the project issues table from the host's database into the
 * tab's cloned database. It then builds an issue list over that copy, filtered to this record's
 * project id, and binds the list to the grid along with a preview panel. SaveData pushes grid
 * edits back with grid.UpdateData.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// This tab page lists the issues of the record's project.
/// </summary>
public class DetailTabH : RecordDetailForm2.DetailFormHost	
{
	private System.ComponentModel.Container components = null;
	private NoteItemView grid;
	private IssueList taskOutcomesView;

	public DetailTabH() : base()
	{
		this.InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid(grid);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);

		// A call with false runs only the base load and leaves the grid's current items in place.
		if(on)
		{
			((DataSetBase)this.GetClonedDatabase()).TableOf(DataSetBase.RecordType.ProjectIssuesTable).CopyFrom(((DataSetBase)this.GetHost().GetDatabase()).TableOf(DataSetBase.RecordType.ProjectIssuesTable),this.GetDetailRecordCriteria());
			// Registers the cloned table, the same one the issue list below reads.
			RegisterRecordTable(((DataSetBase)this.GetClonedDatabase()).TableOf(DataSetBase.RecordType.ProjectIssuesTable));

			taskOutcomesView=new IssueList(this.GetClonedDatabase(),this.GetDetailRecordCriteria());

			taskOutcomesView.FilterOnProjectId(this.GetRecordId());

			grid.SetItems(taskOutcomesView);

			FormattedTextPanel panel=this.GetHost().GetTextPanel(3080L);
			grid.SetPreviewPanel(panel);
		}
	}

	protected override void SaveData()
	{
		base.SaveData();

		grid.UpdateData();
	}

	protected override bool ValidateData()
	{
		if(!base.ValidateData())
		{
			return(false);
		}

		return(true);
	}

	protected override void Dispose(bool on)
	{
		if(on)
		{
			if(components!=null)
			{
				components.Dispose();
			}
		}

		base.Dispose(on);
	}


	#region Designer

	private void InitializeComponent()
	{
		this.grid = new NoteItemView();
		((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
		this.SuspendLayout();
		// 
		// grid
		// 
		this.grid.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right) 
			| System.Windows.Forms.AnchorStyles.Left));
		this.grid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.grid.SortText = StringDecoder.DecodeString("");
		this.grid.Location = new System.Drawing.Point(8, 8);
		this.grid.Name = StringDecoder.DecodeString("7\u0013))/?)\u001D(3>");
		this.grid.Caption = StringDecoder.DecodeString("\u0013))/?)");
		this.grid.GroupByVisible = true;
		this.grid.FilterVisible = true;
		this.grid.Size = new System.Drawing.Size(552, 256);
		StatusBarHelper.SetStatusBarText(this.grid, StringDecoder.DecodeString(""));
		this.grid.TabIndex = 0;
		this.grid.Text = StringDecoder.DecodeString("\u0013))/?)");
		// 
		// DetailTabH
		// 
		this.Controls.Add(this.grid);
		this.Name = StringDecoder.DecodeString("\n\u0013\u0013))/?)\n;=?");
		this.Size = new System.Drawing.Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

}
