public partial class PairListForm : System.Windows.Forms.Form
{
	#region fields

	/// <summary>
	/// Wraps a descriptor so the list boxes show its ToString text while the selected entry still
	/// gives back the descriptor object itself through Item.
	/// </summary>
	public class ListEntry
	{
		private DocumentViewForm desc;
		public ListEntry(DocumentViewForm d)
		{
			desc = d;
		}
		public override string ToString()
		{
			return desc.ToString();
		}
		
		public DocumentViewForm Item { get=>desc; set=> this.desc = value;}
	}

	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private Infragistics.Win.Misc.UltraButton btnAddSelected;
	private Infragistics.Win.Misc.UltraButton btnRemoveSelected;
	private Infragistics.Win.Misc.UltraButton ultraButton1;
	private Infragistics.Win.Misc.UltraButton ultraButton2;
	private Infragistics.Win.Misc.UltraButton ultraButton3;
	private Infragistics.Win.Misc.UltraButton ultraButton4;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TextBox columnDescriptionTextBox;
	private System.Windows.Forms.ListBox _availableListBox;
	private System.Windows.Forms.ListBox _displayedListBox;
	private Infragistics.Win.Misc.UltraButton btnDefaults;
	private Infragistics.Win.Misc.UltraButton btnNew;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkAutomatic;
	private FormattedLinkLabelPanel values;

	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Descriptors offered but not displayed; Load fills it from the config, and add, remove and
	/// defaults move descriptors between this list and displayedColumns.
	/// </summary>
	private System.Collections.ArrayList columns = new System.Collections.ArrayList();
	/// <summary>
	/// Displayed descriptors in display order; ApplySelection turns their positions here into
	/// column indexes.
	/// </summary>
	private System.Collections.ArrayList displayedColumns = new System.Collections.ArrayList();
	/// <summary>
	/// Maps ColumnKey to the descriptor from the config, so option and default columns can be
	/// matched to the same objects the lists hold; a duplicate key keeps the last descriptor.
	/// </summary>
	private System.Collections.Hashtable availableByKey = new System.Collections.Hashtable();
	/// <summary>
	/// Set only while RefreshLists rebuilds the lists, so the SelectedIndexChanged handlers ignore
	/// the events that clearing and refilling raise.
	/// </summary>
	private bool refreshing = false;

	#endregion

	public PairListForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Must run before the form is shown, since every other method relies on the lists and the key
	/// map it builds.
	/// </summary>
	public new void Load(ManagedResourceHolder config, FormattedLinkLabelPanel options)
	{
		values = options;
		btnDefaults.Enabled = !options.IsDefault;
		checkAutomatic.Checked = options.AutoArrangeColumns;

		columns = config.Columns(true,true);
		foreach (DocumentViewForm desc in columns)
			availableByKey[desc.ColumnKey] = desc;

		DocumentViewForm _avail; // the available match
		// Option columns with no descriptor under their key in availableByKey are skipped; visible
		// matches move to the displayed side in the order of OptionColumns.
		foreach (DocumentViewForm localcolumn in options.OptionColumns)
		{
			_avail = (DocumentViewForm)availableByKey[localcolumn.ColumnKey];
			// Passes the option column to the matching descriptor's Copy.
			if (_avail != null)
				_avail.Copy(localcolumn);

			if (localcolumn.Visible ==true && _avail != null)
			{
				displayedColumns.Add(_avail);
				columns.Remove(_avail);
			}
		}

		RefreshLists(true,true); // refresh both lists

		// The title is formatted with options.Version as its single argument.
		this.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0008?95(>\u000C3?-\u0019/).573 ?\u001C3?6>)\u001E3;65=\u0005\u0019;*.354"), "Options for {0}", new object[] { options.Version });
	}

	/// <summary>
	/// Writes the dialog's choice back into options in three passes: update or add each displayed
	/// column, then number them, then drop the rest.
	/// </summary>
	public void ApplySelection(FormattedLinkLabelPanel options)
	{
		options.Modified = true;
		options.AutoArrangeColumns = checkAutomatic.Checked;
		options.Clear();

		DocumentViewForm d; // the descriptor we are working with
		foreach (DocumentViewForm localColumn in this.displayedColumns)
		{
			d = options.ColumnByKey(localColumn.ColumnKey);
			if (d != null)
			{
				d.Copy(localColumn);
				d.Visible = true;
			}
			else
				options.AddColumn(localColumn.ColumnKey);
		}
		int index = 0;

		// A second pass, so columns just created by AddColumn are also found and indexed; three
		// displayed columns get indexes 0, 1 and 2, matching their order in displayedColumns.
		foreach (DocumentViewForm localColumn in this.displayedColumns)
		{
			d = options.ColumnByKey(localColumn.ColumnKey);

			if (d!=null)
			{
				d.Ordered = true;
				options.SetColumnIndex(d, index++);
			}
		}

		// now remove the items not on the new list.
		System.Collections.ArrayList optionColumns = new System.Collections.ArrayList(options.OptionColumns);
		// Iterates a snapshot, so RemoveColumn doesn't change the collection being enumerated. A
		// column stays if it is required, protected or displayed; a key missing from
		// availableByKey yields null, so it counts as not displayed.
		foreach (DocumentViewForm localColumn in optionColumns) 
			if (!localColumn.Required && !options.IsProtectedByKey(localColumn.ColumnKey) && !displayedColumns.Contains(availableByKey[localColumn.ColumnKey]))
				options.RemoveColumn(localColumn);

	}

	/// <summary>
	/// Rebuilds either list from its backing ArrayList and tries to keep the selection by position
	/// only.
	/// </summary>
	protected void RefreshLists(bool available, bool displayed)
	{
		refreshing = true;
		try
		{
			// SelectedIndex is the first selected item, so a multi-selection is restored as a
			// single index; because the available list is sorted, the index refers to sorted
			// order.
			int ca  =_availableListBox.SelectedIndex; // remember the selected index
			int cd  =_displayedListBox.SelectedIndex; // " "

			if (available)
			{
				_availableListBox.Items.Clear();
				foreach (DocumentViewForm descriptor in columns)
					_availableListBox.Items.Add(new ListEntry(descriptor));

				// If the list shrank, e.g. index 5 with only 4 items left, the selection is
				// cleared instead.
				if (ca>=0 && ca<_availableListBox.Items.Count)
					_availableListBox.SelectedIndex = ca; // restore the selected items
				else
					_availableListBox.ClearSelected();
			}
			if (displayed)
			{
				_displayedListBox.Items.Clear();
				foreach (DocumentViewForm descriptor in displayedColumns)
					_displayedListBox.Items.Add(new ListEntry(descriptor));
				if (cd>=0 && cd<_displayedListBox.Items.Count)
					_displayedListBox.SelectedIndex = cd;
				else
					_displayedListBox.ClearSelected();
			}
		}
		finally
		{
			// Reset in finally so a failed rebuild doesn't leave the selection handlers switched
			// off.
			refreshing = false;
		}
	}
	
	#region Dispose

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	#endregion Dispose

	/// <summary>
	/// Returns the live displayedColumns list, not a copy; assigning replaces the list the form
	/// works on.
	/// </summary>
	public System.Collections.ArrayList SelectedItems { get => displayedColumns; set => displayedColumns = value; }

	#region InitializeComponent

	private void InitializeComponent()
	{
		label1 = new System.Windows.Forms.Label();
		_availableListBox = new System.Windows.Forms.ListBox();
		label2 = new System.Windows.Forms.Label();
		_displayedListBox = new System.Windows.Forms.ListBox();
		btnAddSelected = new Infragistics.Win.Misc.UltraButton();
		btnRemoveSelected = new Infragistics.Win.Misc.UltraButton();
		ultraButton1 = new Infragistics.Win.Misc.UltraButton();
		ultraButton2 = new Infragistics.Win.Misc.UltraButton();
		ultraButton3 = new Infragistics.Win.Misc.UltraButton();
		ultraButton4 = new Infragistics.Win.Misc.UltraButton();
		label3 = new System.Windows.Forms.Label();
		columnDescriptionTextBox = new System.Windows.Forms.TextBox();
		btnDefaults = new Infragistics.Win.Misc.UltraButton();
		btnNew = new Infragistics.Win.Misc.UltraButton();
		checkAutomatic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.SuspendLayout();
		// 
		// label1
		// 
		label1.Location = new System.Drawing.Point(8, 8);
		label1.Name = "label1";
		label1.TabIndex = 0;
		label1.Text = "Available";
		// 
		// _availableListBox
		// 
		_availableListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)));
		_availableListBox.Location = new System.Drawing.Point(8, 24);
		_availableListBox.Name = StringDecoder.DecodeString("7\u001B,;36;86?\u001C3?6>)\u00163).\u00185\"");
		_availableListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		_availableListBox.Size = new System.Drawing.Size(184, 290);
		_availableListBox.Sorted = true;
		_availableListBox.TabIndex = 1;
		_availableListBox.DoubleClick += new System.EventHandler(this.availableListBox_DoubleClick);
		_availableListBox.SelectedIndexChanged += new System.EventHandler(this.availableListBox_SelectedIndexChanged);
		// 
		// label2
		// 
		label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		label2.Location = new System.Drawing.Point(296, 8);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(184, 23);
		label2.TabIndex = 5;
		label2.Text = "Displayed";
		// 
		// _displayedListBox
		// 
		_displayedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Right)));
		_displayedListBox.Location = new System.Drawing.Point(296, 24);
		_displayedListBox.Name = StringDecoder.DecodeString("7\t25-\u001C3?6>)\u00163).\u00185\"");
		_displayedListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		_displayedListBox.Size = new System.Drawing.Size(184, 290);
		_displayedListBox.TabIndex = 6;
		_displayedListBox.DoubleClick += new System.EventHandler(this.displayedListBox_DoubleClick);
		_displayedListBox.SelectedIndexChanged += new System.EventHandler(this.displayedListBox_SelectedIndexChanged);
		// 
		// btnAddSelected
		// 
		btnAddSelected.Anchor = System.Windows.Forms.AnchorStyles.Left;
		btnAddSelected.Enabled = false;
		btnAddSelected.Location = new System.Drawing.Point(208, 108);
		btnAddSelected.Name = StringDecoder.DecodeString("7\u001B>>\u0018/..54");
		btnAddSelected.TabIndex = 2;
		btnAddSelected.Text = ">";
		btnAddSelected.Click += new System.EventHandler(this.addSelected_Click);
		// 
		// btnRemoveSelected
		// 
		btnRemoveSelected.Anchor = System.Windows.Forms.AnchorStyles.Left;
		btnRemoveSelected.Enabled = false;
		btnRemoveSelected.Location = new System.Drawing.Point(208, 140);
		btnRemoveSelected.Name = StringDecoder.DecodeString("7\u0008?75,?\u0018/..54");
		btnRemoveSelected.TabIndex = 3;
		btnRemoveSelected.Text = "<";
		btnRemoveSelected.Click += new System.EventHandler(this.removeSelected_Click);
		// 
		// ultraButton1
		// 
		ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		ultraButton1.Enabled = false;
		ultraButton1.Location = new System.Drawing.Point(296, 320);
		ultraButton1.Name = StringDecoder.DecodeString("7\u000F*\u0018/..54");
		ultraButton1.TabIndex = 9;
		ultraButton1.Text = StringDecoder.DecodeString("\u00175,?z|\u000F*");
		ultraButton1.Click += new System.EventHandler(this.moveUpBtn_Click);
		// 
		// ultraButton2
		// 
		ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		ultraButton2.Enabled = false;
		ultraButton2.Location = new System.Drawing.Point(384, 320);
		ultraButton2.Name = StringDecoder.DecodeString("7\u001E5-4\u0018/..54");
		ultraButton2.TabIndex = 10;
		ultraButton2.Text = "Move &Down";
		ultraButton2.Click += new System.EventHandler(this.moveDownBtn_Click);
		// 
		// ultraButton3
		// 
		ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		ultraButton3.DialogResult = System.Windows.Forms.DialogResult.OK;
		ultraButton3.Location = new System.Drawing.Point(296, 384);
		ultraButton3.Name = "okBtn";
		ultraButton3.TabIndex = 13;
		ultraButton3.Text = StringDecoder.DecodeString("|\u0015\u0011");
		// 
		// ultraButton4
		// 
		ultraButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		ultraButton4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		ultraButton4.Location = new System.Drawing.Point(384, 384);
		ultraButton4.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
		ultraButton4.TabIndex = 14;
		ultraButton4.Text = StringDecoder.DecodeString("\u0019;49?6");
		// 
		// label3
		// 
		label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		label3.Location = new System.Drawing.Point(8, 352);
		label3.Name = "label3";
		label3.TabIndex = 11;
		label3.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
		// 
		// columnDescriptionTextBox
		// 
		columnDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		columnDescriptionTextBox.Location = new System.Drawing.Point(8, 368);
		columnDescriptionTextBox.Multiline = true;
		columnDescriptionTextBox.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		columnDescriptionTextBox.ReadOnly = true;
		columnDescriptionTextBox.Size = new System.Drawing.Size(280, 40);
		columnDescriptionTextBox.TabIndex = 12;
		columnDescriptionTextBox.TabStop = false;
		columnDescriptionTextBox.Text = "";
		// 
		// btnDefaults
		// 
		btnDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		btnDefaults.Location = new System.Drawing.Point(8, 320);
		btnDefaults.Name = StringDecoder.DecodeString("7\u0008?)?.\u001C3?6>)\u0018/..54");
		btnDefaults.Size = new System.Drawing.Size(80, 23);
		btnDefaults.TabIndex = 7;
		btnDefaults.Text = StringDecoder.DecodeString("\u0008?|)?.z\u001C3?6>)");
		btnDefaults.Click += new System.EventHandler(this.defaults_Click);
		// 
		// btnNew
		// 
		btnNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
		btnNew.Enabled = false;
		btnNew.Location = new System.Drawing.Point(208, 172);
		btnNew.Name = StringDecoder.DecodeString("7\u001F>3.\u001C3?6>\u0018/..54");
		btnNew.Size = new System.Drawing.Size(75, 24);
		btnNew.TabIndex = 4;
		btnNew.Text = "&New";
		btnNew.Click += new System.EventHandler(this.editBtn_Click);
		// 
		// checkAutomatic
		// 
		checkAutomatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		checkAutomatic.Location = new System.Drawing.Point(96, 320);
		checkAutomatic.Name = StringDecoder.DecodeString("7\u001B665-\u001956/74\u001C36.?(34=\u00185\"");
		checkAutomatic.Size = new System.Drawing.Size(136, 20);
		checkAutomatic.TabIndex = 8;
		checkAutomatic.Text = "&Automatic";
		// 
		// PairListForm
		// 
		this.AcceptButton = ultraButton3;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = ultraButton4;
		this.ClientSize = new System.Drawing.Size(490, 412);
		this.Controls.Add(checkAutomatic);
		this.Controls.Add(btnNew);
		this.Controls.Add(btnDefaults);
		this.Controls.Add(columnDescriptionTextBox);
		this.Controls.Add(label3);
		this.Controls.Add(ultraButton4);
		this.Controls.Add(ultraButton3);
		this.Controls.Add(ultraButton2);
		this.Controls.Add(ultraButton1);
		this.Controls.Add(btnRemoveSelected);
		this.Controls.Add(btnAddSelected);
		this.Controls.Add(_displayedListBox);
		this.Controls.Add(label2);
		this.Controls.Add(_availableListBox);
		this.Controls.Add(label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ?\u001C3?6>)\u001E3;65=");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "";
		this.ResumeLayout(false);

	}
	#endregion

	#region AddSelected

	/// <summary>
	/// Moves every selected available descriptor to the end of the displayed order, then rebuilds
	/// both lists.
	/// </summary>
	private void addSelected_Click(object sender, System.EventArgs e)
	{
		if (_availableListBox.SelectedItems.Count > 0)
		{
			foreach (ListEntry descriptorWrapper in _availableListBox.SelectedItems) 
			{
				columns.Remove(descriptorWrapper.Item);
				displayedColumns.Add(descriptorWrapper.Item);
			}
			RefreshLists(true,true);
		}
	}
	#endregion

	#region Remove Selected

	/// <summary>
	/// Returns the selected descriptors to the available side; their position there doesn't matter
	/// because that list box sorts its entries.
	/// </summary>
	private void removeSelected_Click(object sender, System.EventArgs e)
	{
		if (_displayedListBox.SelectedItems.Count > 0)
		{
			foreach (ListEntry descriptorWrapper in _displayedListBox.SelectedItems)
			{
				columns.Add(descriptorWrapper.Item);
				displayedColumns.Remove(descriptorWrapper.Item);
			}
			RefreshLists(true,true);
		}
	}
	#endregion

	#region ListBox Events

	private void availableListBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (refreshing)
			return;

		if (_availableListBox.SelectedItems.Count > 0)
		{
			// Clearing the other list raises its SelectedIndexChanged, whose empty-selection
			// branch disables the remove, move and new buttons.
			_displayedListBox.ClearSelected(); // clear any selected items in the other list, so that there will be only one selection
			btnAddSelected.Enabled = true;

            // With several items selected, the description shown is that of the last entry in the
            // selected collection.
            ListEntry descriptorWrapper = (ListEntry)_availableListBox.SelectedItems[_availableListBox.SelectedItems.Count-1];
			if (descriptorWrapper!=null)
				columnDescriptionTextBox.Text = descriptorWrapper.Item.Description;
		}
		else
			btnAddSelected.Enabled = false;
	}

	/// <summary>
	/// Buttons that act on displayed columns are enabled only while something in the displayed list
	/// is selected.
	/// </summary>
	private void displayedListBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (refreshing) return;

		if (_displayedListBox.SelectedItems.Count>0) 
		{
			_availableListBox.ClearSelected();
			btnRemoveSelected.Enabled = true;
			ultraButton1.Enabled = true;
			ultraButton2.Enabled = true;
			btnNew.Enabled = true;

			ListEntry cdw = (ListEntry) _displayedListBox.SelectedItems[_displayedListBox.SelectedItems.Count-1];
			if (cdw!=null)
				columnDescriptionTextBox.Text = cdw.Item.Description;
		}
		else 
		{
			btnRemoveSelected.Enabled = false;
			ultraButton1.Enabled = false;
			ultraButton2.Enabled = false;
			btnNew.Enabled = false;
		}
	}
	#endregion

	 #region event handlers
	private void availableListBox_DoubleClick(object sender, System.EventArgs e)
	{ // same as the add selected button
		addSelected_Click(sender,e);
	}
	/// <summary>
	/// Double-clicking a displayed column opens the same editor as btnNew.
	/// </summary>
	private void displayedListBox_DoubleClick(object sender, System.EventArgs e)
	{
		editBtn_Click(sender,e);
	}
	/// <summary>
	/// Does nothing when the options are already default. Otherwise every displayed descriptor goes
	/// back to the available side first, so the default set replaces the current one instead of
	/// adding to it.
	/// </summary>
	private void defaults_Click(object sender, System.EventArgs e)
	{
		if (!values.IsDefault)
		{
			foreach (DocumentViewForm fx in displayedColumns)
				columns.Add(fx);

			displayedColumns.Clear();

			DocumentViewForm _avail;
			// Only default columns that pass IsDefaultByKey and have a descriptor in
			// availableByKey are displayed, in the order of DefaultColumns.
			foreach (DocumentViewForm localcolumn in values.DefaultColumns)
				if (values.IsDefaultByKey(localcolumn.ColumnKey)) 
				{
					_avail = (DocumentViewForm)availableByKey[localcolumn.ColumnKey];
					if (_avail != null)
					{
						displayedColumns.Add(_avail);
						columns.Remove(_avail);
					}
				}
			RefreshLists(true, true);
		}
	}
	/// <summary>
	/// Edits the last selected displayed descriptor in place; ApplySelection later copies these
	/// same objects into the options.
	/// </summary>
	private void editBtn_Click(object sender, System.EventArgs e)
	{
		if (_displayedListBox.SelectedItems.Count>0) 
		{
            ListEntry listedSelectedItem = (ListEntry)_displayedListBox.SelectedItems[_displayedListBox.SelectedItems.Count-1];
			DocumentViewForm descriptor = listedSelectedItem.Item;
            using (InputDialog dlg = new InputDialog())
            {
                dlg.FirstText = descriptor.Title;
                dlg.SecondText = descriptor.Description;
                dlg.FirstAmountValue = descriptor.AssumedWidth;
                dlg.SecondAmountValue = descriptor.SummaryRule;
                dlg.ThirdAmountValue = descriptor.AssumedAlignment;

                // The dialog only receives Checked or Unchecked, but an Indeterminate result is
                // still handled below.
                dlg.OptionState = descriptor.AssumeCheckColumn ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                if (SyncItemRecord.ShowDialog(dlg, null) == System.Windows.Forms.DialogResult.OK)
                {

                    descriptor.Title = dlg.FirstText;
                    descriptor.Description = dlg.SecondText;
                    descriptor.AssumedWidth = dlg.FirstAmountValue;
                    descriptor.SummaryRule = dlg.SecondAmountValue;
                    descriptor.AssumedAlignment = dlg.ThirdAmountValue;
                    // Indeterminate means no check-column choice, so CheckColumnSpecified is
                    // cleared and AssumeCheckColumn keeps its old value.
                    if (dlg.OptionState != System.Windows.Forms.CheckState.Indeterminate)
                    {
                        descriptor.CheckColumnSpecified = true;
                        descriptor.AssumeCheckColumn = dlg.OptionState == System.Windows.Forms.CheckState.Checked;
                    }
                    else
                        descriptor.CheckColumnSpecified = false;
                }
            }
		}
	}
	#endregion event handlers

}
