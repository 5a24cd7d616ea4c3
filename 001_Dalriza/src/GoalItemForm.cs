/*
 * Shows a goal's reward rows in a single editable grid. LoadData copies the matching
 * GoalRewardsTable rows from the document database into the cloned database and registers that
 * table. It then gives the grid a GoalItemRecords row-transfer object, filtered on the current
 * record id, with the field layout from record view 580. Opening a row edits it in a modal
 * GoalItemEditForm, and SaveData pushes the grid's edits after the base save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Record;

public class GoalItemForm : GoalDetailForm.RecordPageBase
{
	public GoalItemForm()
	{
		InitializeComponent();
	}


	#region Boilerplate ------------------------------------------------

	#region Overrides

	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid(itemGrid);
	}

	/// <summary>
	/// Setup runs only when on is true. The table copy must come before GoalItemRecords is built,
	/// because that object is created over the cloned database.
	/// </summary>
	protected override void LoadData(Boolean on)
	{
		base.LoadData(on);

		if (on == true)
		{
			// Set up filtering.

			GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalRewardsTable).CopyFrom(GetDocument().Database.TableOf(DataSetBase.RecordType.GoalRewardsTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalRewardsTable));

			// Row transfer.

			itemRecords = new GoalItemRecords(GetClonedDatabase(), GetDetailRecordCriteria());
			itemRecords.FilterOnGoalId(GetRecordId());
			itemGrid.ControlRowTransfer = itemRecords;
			DropTarget itemLayout = GetDocument().GetRecordView(580L);
			itemGrid.FieldLayout = itemLayout;
		}
	}

	protected override void SaveData()
	{
		base.SaveData();

		// Recall that the row transfer occurs on grid update.
		itemGrid.UpdateData();
	}

	/// <summary>
	/// Adds no check beyond the base validation.
	/// </summary>
	protected override Boolean ValidateData()
	{
		if (base.ValidateData() == false)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only itemGrid is handled, and a row with no data object is ignored. UpdateRow and the
	/// refresh happen only when the dialog returns OK.
	/// </summary>
	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		if (grid == itemGrid)
		{
			RewardRecord itemInformation
				= (RewardRecord)itemGrid.GetRowDataAsRowInformation(row);
			if (itemInformation != null)
			{
				using (GoalItemEditForm itemForm = new GoalItemEditForm())
				{
					itemForm.DisplayRow(itemInformation);

					if (DialogHelper.ShowDialog(itemForm, null) == DialogResult.OK)
					{
						itemForm.UpdateRow(itemInformation);

						// Force a regeneration of the description column.
						itemGrid.Refresh();
					}
				}
			}
		}
	}

	protected override void Dispose(Boolean on)
	{
		if (on == true)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		// Force the top level dispose.
		base.Dispose(on);
	}


	private IContainer components = null;
	private GoalItemRecords itemRecords;
	private NoteItemView itemGrid;

	#endregion

	#region Components

	private void InitializeComponent()
	{
		this.itemGrid = new NoteItemView();
		((ISupportInitialize)this.itemGrid).BeginInit();
		this.SuspendLayout();
		//
		// itemGrid
		//
		this.itemGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.itemGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		this.itemGrid.Description = "";
		this.itemGrid.Location = new Point(8, 8);
		this.itemGrid.Name = StringDecoder.DecodeString("7\u0008?-;(>)\u001D(3>");
		this.itemGrid.Caption = StringDecoder.DecodeString("\u0008?-;(>)");
		this.itemGrid.AllowAddNew = true;
		this.itemGrid.AllowDelete = true;
		this.itemGrid.Size = new Size(552, 256);
		StatusBarHelper.SetStatusBarText(this.itemGrid, "");
		this.itemGrid.TabIndex = 0;
		this.itemGrid.Text = StringDecoder.DecodeString("\u0008?-;(>)");
		//
		// GoalItemForm
		//
		this.Controls.Add(this.itemGrid);
		this.Name = StringDecoder.DecodeString("\u001D\u0013\u0008?-;(>)\n;=?");
		this.Size = new Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, "");
		((ISupportInitialize)this.itemGrid).EndInit();
		this.ResumeLayout(false);
	}

	#endregion

	#endregion -------------------------------------------------------------------------
}
