using System;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Record;

/// <summary>
/// The resource pools dialog of the project's resources page: lists the resource pools of the
/// data file and adds, renames and deletes them.
/// </summary>
public class ResourcePoolsDialog : Form
{
	private readonly ViewContext context;
	private readonly ListBox poolList = new ListBox();
	private readonly TextBox nameTextBox = new TextBox();
	private readonly Button addButton = new Button();
	private readonly Button renameButton = new Button();
	private readonly Button deleteButton = new Button();
	private readonly Button closeButton = new Button();

	public ResourcePoolsDialog(ViewContext context)
	{
		this.context = context;

		poolList.SetBounds(8, 8, 200, 160);
		poolList.SelectedIndexChanged += delegate { OnPoolSelected(); };
		nameTextBox.SetBounds(8, 176, 200, 20);
		addButton.SetBounds(216, 8, 75, 23);
		addButton.Text = "Add";
		addButton.Click += delegate { AddPool(); };
		renameButton.SetBounds(216, 36, 75, 23);
		renameButton.Text = "Rename";
		renameButton.Click += delegate { RenamePool(); };
		deleteButton.SetBounds(216, 64, 75, 23);
		deleteButton.Text = "Delete";
		deleteButton.Click += delegate { DeletePool(); };
		closeButton.SetBounds(216, 174, 75, 23);
		closeButton.Text = "Close";
		closeButton.DialogResult = DialogResult.OK;
		Controls.AddRange(new Control[] { poolList, nameTextBox, addButton, renameButton, deleteButton, closeButton });
		AcceptButton = closeButton;
		CancelButton = closeButton;
		ClientSize = new Size(299, 205);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MinimizeBox = false;
		MaximizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;

		LoadPools();
	}

	private PlannerDatabase Database
	{
		get { return context != null ? context.GetDatabase() : null; }
	}

	private void LoadPools()
	{
		poolList.Items.Clear();
		if (Database == null)
			return;
		foreach (ResourceRecord2 pool in Database.TableOf(DataSetBase.RecordType.ResourcePoolsTable).Select((RecordSelectCriteria)null))
			poolList.Items.Add(new PoolItem(pool));
		OnPoolSelected();
	}

	private ResourceRecord2 SelectedPool
	{
		get
		{
			PoolItem item = poolList.SelectedItem as PoolItem;
			return item != null ? item.Pool : null;
		}
	}

	private void OnPoolSelected()
	{
		ResourceRecord2 pool = SelectedPool;
		renameButton.Enabled = pool != null;
		deleteButton.Enabled = pool != null;
		if (pool != null)
			nameTextBox.Text = pool.Name;
	}

	private void AddPool()
	{
		string name = nameTextBox.Text.Trim();
		if (name.Length == 0 || Database == null)
			return;
		ResourceRecord2 pool = new ResourceRecord2(Database);
		pool.BeginEdit();
		pool.Name = name;
		pool.EndEdit(true);
		LoadPools();
	}

	private void RenamePool()
	{
		ResourceRecord2 pool = SelectedPool;
		string name = nameTextBox.Text.Trim();
		if (pool == null || name.Length == 0)
			return;
		pool.BeginEdit();
		pool.Name = name;
		pool.EndEdit(true);
		LoadPools();
	}

	private void DeletePool()
	{
		ResourceRecord2 pool = SelectedPool;
		if (pool == null)
			return;
		pool.DeleteRecord(false, false);
		LoadPools();
	}

	private class PoolItem
	{
		public readonly ResourceRecord2 Pool;

		public PoolItem(ResourceRecord2 pool)
		{
			Pool = pool;
		}

		public override string ToString()
		{
			return Pool.Name;
		}
	}
}
