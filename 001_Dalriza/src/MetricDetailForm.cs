/*
 * Edits one metric task as a detail tab. LoadData copies the metric into the controls and, when
 * asked, copies its tracking rows into a cloned database bound to the grid; SaveData writes the
 * controls back and flushes the grid. Adding a tracking row takes two grid events that share the
 * newEntry fields: OnTrackingEntryAdding validates, shows an entry dialog fed with the unsaved
 * control values and stores its result, and OnTrackingEntryInitializing copies that result into
 * the new record. The current-value label is recomputed when the type or the entry list changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;

public partial class MetricDetailForm : DetailRecordForm.DetailRecordTab
{
    private IContainer components = null;
    /// <summary>
    /// Tracking rows of this metric, read from the cloned database; it stays null until LoadData
    /// runs with loadRecords true.
    /// </summary>
    private MetricRecordCollection trackingEntries;
    /// <summary>
    /// The newEntry fields carry the last accepted dialog result from OnTrackingEntryAdding to
    /// OnTrackingEntryInitializing; until a dialog is accepted they hold 0, the form's creation
    /// time and Cumulative.
    /// </summary>
    private double newEntryValue = 0d;
    private double newEntryTarget = 0d;
    private DateTime newEntryDateTime = DateTime.Now;
    private MetricTrackingEntryType newEntryType = MetricTrackingEntryType.Cumulative;

    public MetricDetailForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Clears each combo before filling it from its enum, so a repeated call does not add the items
    /// twice.
    /// </summary>
    protected override void InitializeControls()
    {
        base.InitializeControls();
        RegisterRecordGrid(trackingGrid);
        typeComboEditor.Items.Clear();
        EnumBinder.FillItems(typeComboEditor, typeof(MetricType));
        contributionTargetTypeComboEditor.Items.Clear();
        EnumBinder.FillItems(contributionTargetTypeComboEditor, typeof(MetricContributionTargetType));
        autoIncreaseTypeComboEditor.Items.Clear();
        EnumBinder.FillItems(autoIncreaseTypeComboEditor, typeof(MetricContributionTargetAutoIncreaseType));
        autoIncreaseFromComboEditor.Items.Clear();
        EnumBinder.FillItems(autoIncreaseFromComboEditor, typeof(AutoContributionTargetIncreaseFrom));
    }

    /// <summary>
    /// Each combo falls back to its first item when the stored value has no match. Field refresh
    /// runs after every control is set, so the enabled state follows the loaded contribution target
    /// type.
    /// </summary>
    protected override void LoadData(bool loadRecords)
    {
        base.LoadData(loadRecords);
        MetricTask metric = GetMetric();
        activeCheckBox.Checked = metric.Active;
        questionTextBox.Text = metric.Question;
        unitsTextBox.Text = metric.Units;
        typeComboEditor.SelectMatchingItem(metric.Type, 0);
        hasObjectiveTargetCheckBox.Checked = metric.HasObjectiveTarget;
        objectiveTargetTextBox.Text = MetricTask.ToDisplayString(metric.ObjectiveTarget);
        contributionTargetTypeComboEditor.SelectMatchingItem(metric.ContributionTargetType, 0);
        defaultContributionTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultContributionTarget);
        mondayTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultCTMonday);
        tuesdayTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultCTTuesday);
        wednesdayTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultCTWednesday);
        thursdayTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultCTThursday);
        fridayTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultCTFriday);
        saturdayTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultCTSaturday);
        sundayTargetTextBox.Text = MetricTask.ToDisplayString(metric.DefaultCTSunday);
        autoIncreaseTypeComboEditor.SelectMatchingItem(metric.AutoCTIncreaseType, 0);
        autoIncreaseAmountTextBox.Text = MetricTask.ToDisplayString(metric.AutoCTIncreaseAmount);
        autoIncreaseFromComboEditor.SelectMatchingItem(metric.AutoCTIncreaseFrom, 0);
        autoIncreaseMaxTextBox.Text = MetricTask.ToDisplayString(metric.AutoCTIncreaseMax);
        autoIncreaseMinTextBox.Text = MetricTask.ToDisplayString(metric.AutoCTIncreaseMin);
        RefreshContributionFields();
        // Tracking rows are loaded only on request: matching rows are copied into the cloned
        // table, the table is registered with the base tab, and the collection is narrowed to this
        // metric's id and bound to the grid. The list-changed handler keeps the current-value
        // label in step with later edits.
        if (loadRecords)
        {
            GetClonedDatabase().TableOf(DataSetBase.RecordType.MetricTrackingTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.MetricTrackingTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.MetricTrackingTable));
            trackingEntries = new MetricRecordCollection(GetClonedDatabase(), GetDetailRecordCriteria());
            trackingEntries.FilterOnMetricId(GetRecordId());
            trackingEntries.AddListChangedHandler(new ListChangedEventHandler(OnTrackingEntriesListChanged));
            trackingGrid.SetRecordCollection(trackingEntries);
            trackingGrid.SetRecordView(GetDocument().GetRecordView(10100L));
            RefreshDisplayedValue();
        }
    }

    /// <summary>
    /// A combo without a selection leaves its metric property unchanged, while every numeric box is
    /// parsed and written whether or not its box is enabled.
    /// </summary>
    protected override void SaveData()
    {
        base.SaveData();
        MetricTask metric = GetMetric();
        metric.Active = activeCheckBox.Checked;
        metric.Question = questionTextBox.Text;
        metric.Units = unitsTextBox.Text;
        if (typeComboEditor.HasSelectedItem())
        {
            metric.Type = (MetricType)typeComboEditor.GetSelectedValue();
        }
        metric.HasObjectiveTarget = hasObjectiveTargetCheckBox.Checked;
        metric.ObjectiveTarget = MetricTask.ParseNumber(objectiveTargetTextBox.Text);
        if (contributionTargetTypeComboEditor.HasSelectedItem())
        {
            metric.ContributionTargetType = (MetricContributionTargetType)contributionTargetTypeComboEditor.GetSelectedValue();
        }
        metric.DefaultContributionTarget = MetricTask.ParseNumber(defaultContributionTargetTextBox.Text);
        metric.DefaultCTMonday = MetricTask.ParseNumber(mondayTargetTextBox.Text);
        metric.DefaultCTTuesday = MetricTask.ParseNumber(tuesdayTargetTextBox.Text);
        metric.DefaultCTWednesday = MetricTask.ParseNumber(wednesdayTargetTextBox.Text);
        metric.DefaultCTThursday = MetricTask.ParseNumber(thursdayTargetTextBox.Text);
        metric.DefaultCTFriday = MetricTask.ParseNumber(fridayTargetTextBox.Text);
        metric.DefaultCTSaturday = MetricTask.ParseNumber(saturdayTargetTextBox.Text);
        metric.DefaultCTSunday = MetricTask.ParseNumber(sundayTargetTextBox.Text);
        if (autoIncreaseTypeComboEditor.HasSelectedItem())
        {
            metric.AutoCTIncreaseType = (MetricContributionTargetAutoIncreaseType)autoIncreaseTypeComboEditor.GetSelectedValue();
        }
        metric.AutoCTIncreaseAmount = MetricTask.ParseNumber(autoIncreaseAmountTextBox.Text);
        if (autoIncreaseFromComboEditor.HasSelectedItem())
        {
            metric.AutoCTIncreaseFrom = (AutoContributionTargetIncreaseFrom)autoIncreaseFromComboEditor.GetSelectedValue();
        }
        metric.AutoCTIncreaseMin = MetricTask.ParseNumber(autoIncreaseMinTextBox.Text);
        metric.AutoCTIncreaseMax = MetricTask.ParseNumber(autoIncreaseMaxTextBox.Text);
        trackingGrid.UpdateData();
    }

    /// <summary>
    /// The numeric checks run in order and stop at the first box that fails, which gets focus with
    /// its text selected. Only after all twelve boxes parse is the range rule applied.
    /// </summary>
    protected override bool ValidateData()
    {
        if (!base.ValidateData())
        {
            return false;
        }
        string message = StringDecoder.DecodeString("");
        if (!ValidateNumericField(objectiveTargetTextBox, message)
            || !ValidateNumericField(defaultContributionTargetTextBox, message)
            || !ValidateNumericField(mondayTargetTextBox, message)
            || !ValidateNumericField(tuesdayTargetTextBox, message)
            || !ValidateNumericField(wednesdayTargetTextBox, message)
            || !ValidateNumericField(thursdayTargetTextBox, message)
            || !ValidateNumericField(fridayTargetTextBox, message)
            || !ValidateNumericField(saturdayTargetTextBox, message)
            || !ValidateNumericField(sundayTargetTextBox, message)
            || !ValidateNumericField(autoIncreaseAmountTextBox, message)
            || !ValidateNumericField(autoIncreaseMinTextBox, message)
            || !ValidateNumericField(autoIncreaseMaxTextBox, message))
        {
            return false;
        }
        // Equal values pass; a minimum of 5 with a maximum of 3 fails, and focus moves to the
        // maximum box.
        if (MetricTask.ParseNumber(autoIncreaseMinTextBox.Text) > MetricTask.ParseNumber(autoIncreaseMaxTextBox.Text))
        {
            DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
            autoIncreaseMaxTextBox.Focus();
            autoIncreaseMaxTextBox.SelectAll();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true without showing anything when the text is numeric; otherwise shows the error,
    /// focuses and selects the box, and returns false.
    /// </summary>
    private bool ValidateNumericField(TextBoxBase textBox, string message)
    {
        if (MetricTask.IsNumeric(textBox.Text))
        {
            return true;
        }
        DialogHelper.ShowMessage(message, StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
        textBox.Focus();
        textBox.SelectAll();
        return false;
    }

    /// <summary>
    /// Enables only the inputs that the chosen contribution target type uses: Default enables the
    /// default box, ByWeekday the seven weekday boxes, and Automatic the default box plus every
    /// auto-increase control. Any other type disables them all, and with no selection nothing
    /// changes. Disabled boxes are still validated and saved.
    /// </summary>
    protected void RefreshContributionFields()
    {
        if (contributionTargetTypeComboEditor.HasSelectedItem())
        {
            MetricContributionTargetType targetType = (MetricContributionTargetType)contributionTargetTypeComboEditor.GetSelectedValue();
            bool isDefault = false;
            bool isByWeekday = false;
            bool isAutomatic = false;
            switch (targetType)
            {
                case MetricContributionTargetType.Default:
                    isDefault = true;
                    break;
                case MetricContributionTargetType.ByWeekday:
                    isByWeekday = true;
                    break;
                case MetricContributionTargetType.Automatic:
                    isAutomatic = true;
                    break;
            }
            defaultContributionTargetTextBox.Enabled = isDefault || isAutomatic;
            mondayTargetTextBox.Enabled = isByWeekday;
            tuesdayTargetTextBox.Enabled = isByWeekday;
            wednesdayTargetTextBox.Enabled = isByWeekday;
            thursdayTargetTextBox.Enabled = isByWeekday;
            fridayTargetTextBox.Enabled = isByWeekday;
            saturdayTargetTextBox.Enabled = isByWeekday;
            sundayTargetTextBox.Enabled = isByWeekday;
            autoIncreaseAmountTextBox.Enabled = isAutomatic;
            autoIncreaseFromComboEditor.Enabled = isAutomatic;
            autoIncreaseTypeComboEditor.Enabled = isAutomatic;
            autoIncreaseMinTextBox.Enabled = isAutomatic;
            autoIncreaseMaxTextBox.Enabled = isAutomatic;
        }
    }

    /// <summary>
    /// Prefers the type selected in the combo over the stored one, so the label previews a type
    /// change before it is saved.
    /// </summary>
    protected void RefreshDisplayedValue()
    {
        MetricType type = GetMetric().Type;
        if (typeComboEditor.HasSelectedItem())
        {
            type = (MetricType)typeComboEditor.GetSelectedValue();
        }
        currentValueLabel.Text = MetricTask.GetCurrentValue(type, GetMetric(), trackingEntries).ToString();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Raised when the contribution target type combo changes selection.
    /// </summary>
    private void OnContributionTargetTypeChanged(object sender, EventArgs e)
    {
        RefreshContributionFields();
    }

    /// <summary>
    /// Fills a new grid record with the values the last accepted entry dialog left in the newEntry
    /// fields. The edits are grouped between BeginEdit and EndEdit, and the event is marked handled
    /// only when the record is a MetricTrackingEntry.
    /// </summary>
    private void OnTrackingEntryInitializing(object sender, BindingInfo e)
    {
        MetricTrackingEntry entry = e.GetRecord() as MetricTrackingEntry;
        if (entry != null)
        {
            entry.BeginEdit();
            entry.EntryDateTime = newEntryDateTime;
            entry.Type = newEntryType;
            entry.Target = newEntryTarget;
            entry.Value = newEntryValue;
            entry.EndEdit(true);
            e.SetHandled(true);
        }
    }

    /// <summary>
    /// Does nothing if an earlier handler already cancelled. Otherwise it validates the whole page
    /// first, so the dialog never receives values that fail to parse.
    /// </summary>
    private void OnTrackingEntryAdding(object sender, CancelEventArgs e)
    {
        if (!e.Cancel)
        {
            if (!ValidateData())
            {
                e.Cancel = true;
                return;
            }
            // Reads the current, possibly unsaved, control values; a combo without a selection
            // falls back to Cumulative, None, None or LastContributionTarget.
            MetricType type = MetricType.Cumulative;
            if (typeComboEditor.HasSelectedItem())
            {
                type = (MetricType)typeComboEditor.GetSelectedValue();
            }
            double objectiveTarget = MetricTask.ParseNumber(objectiveTargetTextBox.Text);
            MetricContributionTargetType contributionTargetType = MetricContributionTargetType.None;
            if (contributionTargetTypeComboEditor.HasSelectedItem())
            {
                contributionTargetType = (MetricContributionTargetType)contributionTargetTypeComboEditor.GetSelectedValue();
            }
            double defaultTarget = MetricTask.ParseNumber(defaultContributionTargetTextBox.Text);
            double mondayTarget = MetricTask.ParseNumber(mondayTargetTextBox.Text);
            double tuesdayTarget = MetricTask.ParseNumber(tuesdayTargetTextBox.Text);
            double wednesdayTarget = MetricTask.ParseNumber(wednesdayTargetTextBox.Text);
            double thursdayTarget = MetricTask.ParseNumber(thursdayTargetTextBox.Text);
            double fridayTarget = MetricTask.ParseNumber(fridayTargetTextBox.Text);
            double saturdayTarget = MetricTask.ParseNumber(saturdayTargetTextBox.Text);
            double sundayTarget = MetricTask.ParseNumber(sundayTargetTextBox.Text);
            MetricContributionTargetAutoIncreaseType autoIncreaseType = MetricContributionTargetAutoIncreaseType.None;
            if (autoIncreaseTypeComboEditor.HasSelectedItem())
            {
                autoIncreaseType = (MetricContributionTargetAutoIncreaseType)autoIncreaseTypeComboEditor.GetSelectedValue();
            }
            double autoIncreaseAmount = MetricTask.ParseNumber(autoIncreaseAmountTextBox.Text);
            AutoContributionTargetIncreaseFrom autoIncreaseFrom = AutoContributionTargetIncreaseFrom.LastContributionTarget;
            if (autoIncreaseFromComboEditor.HasSelectedItem())
            {
                autoIncreaseFrom = (AutoContributionTargetIncreaseFrom)autoIncreaseFromComboEditor.GetSelectedValue();
            }
            double autoIncreaseMin = MetricTask.ParseNumber(autoIncreaseMinTextBox.Text);
            double autoIncreaseMax = MetricTask.ParseNumber(autoIncreaseMaxTextBox.Text);
            using (MetricEntryDialog dialog = new MetricEntryDialog())
            {
                // The dialog gets the parent editor's database rather than the cloned one, and a
                // snapshot of the tracking entries.
                dialog.Initialize(GetParentEditor().GetDatabase(), GetMetric().MetricId, DateTime.Now, type, questionTextBox.Text, hasObjectiveTargetCheckBox.Checked, objectiveTarget, contributionTargetType, defaultTarget, mondayTarget, tuesdayTarget, wednesdayTarget, thursdayTarget, fridayTarget, saturdayTarget, sundayTarget, autoIncreaseType, autoIncreaseAmount, autoIncreaseFrom, autoIncreaseMin, autoIncreaseMax, trackingEntries.Snapshot());
                // OK stores the dialog's entry for the record that is about to be initialized; any
                // other result cancels the add, and the newEntry fields keep their earlier values.
                if (DialogHelper.ShowDialog(dialog, null) == DialogResult.OK)
                {
                    newEntryDateTime = dialog.GetEntryDateTime();
                    newEntryType = dialog.GetEntryType();
                    newEntryTarget = dialog.GetTarget();
                    newEntryValue = dialog.GetValue();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }

    /// <summary>
    /// Skipped once the form is disposed, since the collection can still raise events after the
    /// controls are gone.
    /// </summary>
    private void OnTrackingEntriesListChanged(object sender, ListChangedEventArgs e)
    {
        if (!IsDisposed)
        {
            RefreshDisplayedValue();
        }
    }

    /// <summary>
    /// Raised when the type combo changes selection.
    /// </summary>
    private void OnTypeChanged(object sender, EventArgs e)
    {
        if (!IsDisposed)
        {
            RefreshDisplayedValue();
        }
    }
}

// The designer part of the page: the controls its code uses.
public partial class MetricDetailForm
{
    private CheckBox activeCheckBox;
    private TextBox questionTextBox;
    private TextBox unitsTextBox;
    private ChartSelectorCombo typeComboEditor;
    private CheckBox hasObjectiveTargetCheckBox;
    private TextBox objectiveTargetTextBox;
    private ChartSelectorCombo contributionTargetTypeComboEditor;
    private TextBox defaultContributionTargetTextBox;
    private TextBox mondayTargetTextBox;
    private TextBox tuesdayTargetTextBox;
    private TextBox wednesdayTargetTextBox;
    private TextBox thursdayTargetTextBox;
    private TextBox fridayTargetTextBox;
    private TextBox saturdayTargetTextBox;
    private TextBox sundayTargetTextBox;
    private ChartSelectorCombo autoIncreaseTypeComboEditor;
    private TextBox autoIncreaseAmountTextBox;
    private ChartSelectorCombo autoIncreaseFromComboEditor;
    private TextBox autoIncreaseMinTextBox;
    private TextBox autoIncreaseMaxTextBox;
    private Label currentValueLabel;
    /// <summary>
    /// Grid that shows trackingEntries; its add events drive the two-step entry flow above.
    /// </summary>
    private NoteItemView trackingGrid;

    // A caption above a field.
    private void AddFieldLabel(string text, int x, int y, int width)
    {
        Label label = new Label();
        label.Location = new System.Drawing.Point(x, y);
        label.Size = new System.Drawing.Size(width, 14);
        label.Text = text;
        Controls.Add(label);
    }

    /// <summary>
    /// Lays out the controls and wires the events: the type and contribution target combos call
    /// OnTypeChanged and OnContributionTargetTypeChanged, and the grid's add events call
    /// OnTrackingEntryAdding and OnTrackingEntryInitializing. The weekday boxes sit 64 pixels
    /// apart, and each is captioned with AbbreviatedDayNames[(i + 1) % 7]: i = 0 gives index 1
    /// (Monday), and i = 6 gives 7 % 7 = 0 (Sunday), matching the Monday-first box order.
    /// </summary>
    private void InitializeComponent()
    {
        activeCheckBox = new CheckBox();
        questionTextBox = new TextBox();
        unitsTextBox = new TextBox();
        typeComboEditor = new ChartSelectorCombo();
        hasObjectiveTargetCheckBox = new CheckBox();
        objectiveTargetTextBox = new TextBox();
        contributionTargetTypeComboEditor = new ChartSelectorCombo();
        defaultContributionTargetTextBox = new TextBox();
        mondayTargetTextBox = new TextBox();
        tuesdayTargetTextBox = new TextBox();
        wednesdayTargetTextBox = new TextBox();
        thursdayTargetTextBox = new TextBox();
        fridayTargetTextBox = new TextBox();
        saturdayTargetTextBox = new TextBox();
        sundayTargetTextBox = new TextBox();
        autoIncreaseTypeComboEditor = new ChartSelectorCombo();
        autoIncreaseAmountTextBox = new TextBox();
        autoIncreaseFromComboEditor = new ChartSelectorCombo();
        autoIncreaseMinTextBox = new TextBox();
        autoIncreaseMaxTextBox = new TextBox();
        currentValueLabel = new Label();
        trackingGrid = new NoteItemView();
        SuspendLayout();

        activeCheckBox.Location = new System.Drawing.Point(8, 18);
        activeCheckBox.Name = "activeCheckBox";
        activeCheckBox.Size = new System.Drawing.Size(60, 20);
        activeCheckBox.Text = "Active";
        activeCheckBox.TabIndex = 0;

        questionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        questionTextBox.Location = new System.Drawing.Point(72, 18);
        questionTextBox.Name = "questionTextBox";
        questionTextBox.Size = new System.Drawing.Size(384, 20);
        questionTextBox.TabIndex = 1;

        unitsTextBox.Location = new System.Drawing.Point(8, 58);
        unitsTextBox.Name = "unitsTextBox";
        unitsTextBox.Size = new System.Drawing.Size(120, 20);
        unitsTextBox.TabIndex = 2;

        typeComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        typeComboEditor.Location = new System.Drawing.Point(136, 58);
        typeComboEditor.Name = "typeComboEditor";
        typeComboEditor.Size = new System.Drawing.Size(160, 21);
        typeComboEditor.TabIndex = 3;
        typeComboEditor.SelectionChanged += new EventHandler(OnTypeChanged);

        currentValueLabel.Location = new System.Drawing.Point(304, 58);
        currentValueLabel.Name = "currentValueLabel";
        currentValueLabel.Size = new System.Drawing.Size(152, 21);
        currentValueLabel.TabIndex = 4;

        hasObjectiveTargetCheckBox.Location = new System.Drawing.Point(8, 98);
        hasObjectiveTargetCheckBox.Name = "hasObjectiveTargetCheckBox";
        hasObjectiveTargetCheckBox.Size = new System.Drawing.Size(20, 20);
        hasObjectiveTargetCheckBox.TabIndex = 5;

        objectiveTargetTextBox.Location = new System.Drawing.Point(36, 98);
        objectiveTargetTextBox.Name = "objectiveTargetTextBox";
        objectiveTargetTextBox.Size = new System.Drawing.Size(92, 20);
        objectiveTargetTextBox.TabIndex = 6;

        contributionTargetTypeComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        contributionTargetTypeComboEditor.Location = new System.Drawing.Point(136, 98);
        contributionTargetTypeComboEditor.Name = "contributionTargetTypeComboEditor";
        contributionTargetTypeComboEditor.Size = new System.Drawing.Size(160, 21);
        contributionTargetTypeComboEditor.TabIndex = 7;
        contributionTargetTypeComboEditor.SelectionChanged += new EventHandler(OnContributionTargetTypeChanged);

        defaultContributionTargetTextBox.Location = new System.Drawing.Point(304, 98);
        defaultContributionTargetTextBox.Name = "defaultContributionTargetTextBox";
        defaultContributionTargetTextBox.Size = new System.Drawing.Size(92, 20);
        defaultContributionTargetTextBox.TabIndex = 8;

        TextBox[] weekdayTextBoxes = { mondayTargetTextBox, tuesdayTargetTextBox, wednesdayTargetTextBox, thursdayTargetTextBox, fridayTargetTextBox, saturdayTargetTextBox, sundayTargetTextBox };
        for (int i = 0; i < weekdayTextBoxes.Length; i++)
        {
            weekdayTextBoxes[i].Location = new System.Drawing.Point(8 + i * 64, 138);
            AddFieldLabel(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[(i + 1) % 7], 8 + i * 64, 124, 56);
            weekdayTextBoxes[i].Size = new System.Drawing.Size(56, 20);
            weekdayTextBoxes[i].TabIndex = 9 + i;
        }

        autoIncreaseTypeComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        autoIncreaseTypeComboEditor.Location = new System.Drawing.Point(8, 178);
        autoIncreaseTypeComboEditor.Name = "autoIncreaseTypeComboEditor";
        autoIncreaseTypeComboEditor.Size = new System.Drawing.Size(120, 21);
        autoIncreaseTypeComboEditor.TabIndex = 16;

        autoIncreaseAmountTextBox.Location = new System.Drawing.Point(136, 178);
        autoIncreaseAmountTextBox.Name = "autoIncreaseAmountTextBox";
        autoIncreaseAmountTextBox.Size = new System.Drawing.Size(64, 20);
        autoIncreaseAmountTextBox.TabIndex = 17;

        autoIncreaseFromComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        autoIncreaseFromComboEditor.Location = new System.Drawing.Point(208, 178);
        autoIncreaseFromComboEditor.Name = "autoIncreaseFromComboEditor";
        autoIncreaseFromComboEditor.Size = new System.Drawing.Size(120, 21);
        autoIncreaseFromComboEditor.TabIndex = 18;

        autoIncreaseMinTextBox.Location = new System.Drawing.Point(336, 178);
        autoIncreaseMinTextBox.Name = "autoIncreaseMinTextBox";
        autoIncreaseMinTextBox.Size = new System.Drawing.Size(56, 20);
        autoIncreaseMinTextBox.TabIndex = 19;

        autoIncreaseMaxTextBox.Location = new System.Drawing.Point(400, 178);
        autoIncreaseMaxTextBox.Name = "autoIncreaseMaxTextBox";
        autoIncreaseMaxTextBox.Size = new System.Drawing.Size(56, 20);
        autoIncreaseMaxTextBox.TabIndex = 20;

        trackingGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        trackingGrid.Location = new System.Drawing.Point(8, 208);
        trackingGrid.Name = "trackingGrid";
        trackingGrid.Size = new System.Drawing.Size(448, 200);
        trackingGrid.TabIndex = 21;
        trackingGrid.AddRecordClosing(new CancelEventHandler(OnTrackingEntryAdding));
        trackingGrid.AddRecordState(new ModelEventHandler(OnTrackingEntryInitializing));

        Controls.Add(trackingGrid);
        Controls.AddRange(weekdayTextBoxes);
        Controls.Add(autoIncreaseMaxTextBox);
        Controls.Add(autoIncreaseMinTextBox);
        Controls.Add(autoIncreaseFromComboEditor);
        Controls.Add(autoIncreaseAmountTextBox);
        Controls.Add(autoIncreaseTypeComboEditor);
        Controls.Add(defaultContributionTargetTextBox);
        Controls.Add(contributionTargetTypeComboEditor);
        Controls.Add(objectiveTargetTextBox);
        Controls.Add(hasObjectiveTargetCheckBox);
        Controls.Add(currentValueLabel);
        Controls.Add(typeComboEditor);
        Controls.Add(unitsTextBox);
        Controls.Add(questionTextBox);
        Controls.Add(activeCheckBox);
        AddFieldLabel("Question:", 72, 4, 384);
        AddFieldLabel("Units:", 8, 44, 120);
        AddFieldLabel("Type:", 136, 44, 160);
        AddFieldLabel("Current value:", 304, 44, 152);
        AddFieldLabel("Target:", 8, 84, 120);
        AddFieldLabel("Contribution target:", 136, 84, 160);
        AddFieldLabel("Default:", 304, 84, 92);
        AddFieldLabel("Auto increase:", 8, 164, 120);
        AddFieldLabel("Amount:", 136, 164, 64);
        AddFieldLabel("From:", 208, 164, 120);
        AddFieldLabel("Min:", 336, 164, 56);
        AddFieldLabel("Max:", 400, 164, 56);
        Name = "MetricDetailForm";
        Size = new System.Drawing.Size(464, 416);
        ResumeLayout(false);
    }
}
