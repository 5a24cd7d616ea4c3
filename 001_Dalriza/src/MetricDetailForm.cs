using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;

public partial class MetricDetailForm : MetricEditorBase
{
    private IContainer components = null;
    private MetricRecordCollection trackingEntries;
    private double newEntryValue = 0d;
    private double newEntryTarget = 0d;
    private DateTime newEntryDateTime = DateTime.Now;
    private MetricTrackingEntryType newEntryType = MetricTrackingEntryType.Cumulative;

    public MetricDetailForm()
    {
        InitializeComponent();
    }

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

    protected override void LoadData(bool loadRecords)
    {
        base.LoadData(loadRecords);
        RecurringMetric metric = GetMetric();
        activeCheckBox.Checked = metric.Active;
        questionTextBox.Text = metric.Question;
        unitsTextBox.Text = metric.Units;
        typeComboEditor.SelectMatchingItem(metric.Type, 0);
        hasObjectiveTargetCheckBox.Checked = metric.HasObjectiveTarget;
        objectiveTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.ObjectiveTarget);
        contributionTargetTypeComboEditor.SelectMatchingItem(metric.ContributionTargetType, 0);
        defaultContributionTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultContributionTarget);
        mondayTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultCTMonday);
        tuesdayTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultCTTuesday);
        wednesdayTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultCTWednesday);
        thursdayTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultCTThursday);
        fridayTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultCTFriday);
        saturdayTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultCTSaturday);
        sundayTargetTextBox.Text = RecurringMetric.ToDisplayString(metric.DefaultCTSunday);
        autoIncreaseTypeComboEditor.SelectMatchingItem(metric.AutoCTIncreaseType, 0);
        autoIncreaseAmountTextBox.Text = RecurringMetric.ToDisplayString(metric.AutoCTIncreaseAmount);
        autoIncreaseFromComboEditor.SelectMatchingItem(metric.AutoCTIncreaseFrom, 0);
        autoIncreaseMaxTextBox.Text = RecurringMetric.ToDisplayString(metric.AutoCTIncreaseMax);
        autoIncreaseMinTextBox.Text = RecurringMetric.ToDisplayString(metric.AutoCTIncreaseMin);
        RefreshContributionFields();
        if (loadRecords)
        {
            ((DataSetBase)GetClonedDatabase()).GetTables().GetTrackingEntries().Fill(((DataSetBase)GetDocument().GetDatabase()).GetTables().GetTrackingEntries(), GetDetailRecordCriteria());
            RegisterRecordTable((RecordTable)((DataSetBase)GetClonedDatabase()).GetTables().GetTrackingEntries());
            trackingEntries = new MetricRecordCollection(GetClonedDatabase(), GetDetailRecordCriteria());
            trackingEntries.FilterOnMetricId(GetRecordId());
            trackingEntries.AddListChangedHandler(new ListChangedEventHandler(OnTrackingEntriesListChanged));
            trackingGrid.SetRecordCollection(trackingEntries);
            trackingGrid.SetRecordView(GetDocument().GetRecordView(10100L));
            RefreshDisplayedValue();
        }
    }

    protected override void SaveData()
    {
        base.SaveData();
        RecurringMetric metric = GetMetric();
        metric.Active = activeCheckBox.Checked;
        metric.Question = questionTextBox.Text;
        metric.Units = unitsTextBox.Text;
        if (typeComboEditor.HasSelectedItem())
        {
            metric.Type = (MetricType)typeComboEditor.GetSelectedValue();
        }
        metric.HasObjectiveTarget = hasObjectiveTargetCheckBox.Checked;
        metric.ObjectiveTarget = RecurringMetric.ParseNumber(objectiveTargetTextBox.Text);
        if (contributionTargetTypeComboEditor.HasSelectedItem())
        {
            metric.ContributionTargetType = (MetricContributionTargetType)contributionTargetTypeComboEditor.GetSelectedValue();
        }
        metric.DefaultContributionTarget = RecurringMetric.ParseNumber(defaultContributionTargetTextBox.Text);
        metric.DefaultCTMonday = RecurringMetric.ParseNumber(mondayTargetTextBox.Text);
        metric.DefaultCTTuesday = RecurringMetric.ParseNumber(tuesdayTargetTextBox.Text);
        metric.DefaultCTWednesday = RecurringMetric.ParseNumber(wednesdayTargetTextBox.Text);
        metric.DefaultCTThursday = RecurringMetric.ParseNumber(thursdayTargetTextBox.Text);
        metric.DefaultCTFriday = RecurringMetric.ParseNumber(fridayTargetTextBox.Text);
        metric.DefaultCTSaturday = RecurringMetric.ParseNumber(saturdayTargetTextBox.Text);
        metric.DefaultCTSunday = RecurringMetric.ParseNumber(sundayTargetTextBox.Text);
        if (autoIncreaseTypeComboEditor.HasSelectedItem())
        {
            metric.AutoCTIncreaseType = (MetricContributionTargetAutoIncreaseType)autoIncreaseTypeComboEditor.GetSelectedValue();
        }
        metric.AutoCTIncreaseAmount = RecurringMetric.ParseNumber(autoIncreaseAmountTextBox.Text);
        if (autoIncreaseFromComboEditor.HasSelectedItem())
        {
            metric.AutoCTIncreaseFrom = (AutoContributionTargetIncreaseFrom)autoIncreaseFromComboEditor.GetSelectedValue();
        }
        metric.AutoCTIncreaseMin = RecurringMetric.ParseNumber(autoIncreaseMinTextBox.Text);
        metric.AutoCTIncreaseMax = RecurringMetric.ParseNumber(autoIncreaseMaxTextBox.Text);
        trackingGrid.UpdateData();
    }

    protected override bool ValidateData()
    {
        if (!base.ValidateData())
        {
            return false;
        }
        string message = StringLookup.Get("");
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
        if (RecurringMetric.ParseNumber(autoIncreaseMinTextBox.Text) > RecurringMetric.ParseNumber(autoIncreaseMaxTextBox.Text))
        {
            DialogService.ShowMessage(StringLookup.Get(""), StringLookup.Get("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
            autoIncreaseMaxTextBox.Focus();
            autoIncreaseMaxTextBox.SelectAll();
            return false;
        }
        return true;
    }

    private bool ValidateNumericField(TextBoxBase textBox, string message)
    {
        if (RecurringMetric.IsNumeric(textBox.Text))
        {
            return true;
        }
        DialogService.ShowMessage(message, StringLookup.Get("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
        textBox.Focus();
        textBox.SelectAll();
        return false;
    }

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

    protected void RefreshDisplayedValue()
    {
        MetricType type = GetMetric().Type;
        if (typeComboEditor.HasSelectedItem())
        {
            type = (MetricType)typeComboEditor.GetSelectedValue();
        }
        currentValueLabel.Text = RecurringMetric.GetCurrentValue(type, GetMetric(), trackingEntries).ToString();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void OnContributionTargetTypeChanged(object sender, EventArgs e)
    {
        RefreshContributionFields();
    }

    private void OnTrackingEntryInitializing(object sender, TimeChartRecord e)
    {
        TrackingEntry entry = e.GetRecord() as TrackingEntry;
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

    private void OnTrackingEntryAdding(object sender, CancelEventArgs e)
    {
        if (!e.Cancel)
        {
            if (!ValidateData())
            {
                e.Cancel = true;
                return;
            }
            MetricType type = MetricType.Cumulative;
            if (typeComboEditor.HasSelectedItem())
            {
                type = (MetricType)typeComboEditor.GetSelectedValue();
            }
            double objectiveTarget = RecurringMetric.ParseNumber(objectiveTargetTextBox.Text);
            MetricContributionTargetType contributionTargetType = MetricContributionTargetType.None;
            if (contributionTargetTypeComboEditor.HasSelectedItem())
            {
                contributionTargetType = (MetricContributionTargetType)contributionTargetTypeComboEditor.GetSelectedValue();
            }
            double defaultTarget = RecurringMetric.ParseNumber(defaultContributionTargetTextBox.Text);
            double mondayTarget = RecurringMetric.ParseNumber(mondayTargetTextBox.Text);
            double tuesdayTarget = RecurringMetric.ParseNumber(tuesdayTargetTextBox.Text);
            double wednesdayTarget = RecurringMetric.ParseNumber(wednesdayTargetTextBox.Text);
            double thursdayTarget = RecurringMetric.ParseNumber(thursdayTargetTextBox.Text);
            double fridayTarget = RecurringMetric.ParseNumber(fridayTargetTextBox.Text);
            double saturdayTarget = RecurringMetric.ParseNumber(saturdayTargetTextBox.Text);
            double sundayTarget = RecurringMetric.ParseNumber(sundayTargetTextBox.Text);
            MetricContributionTargetAutoIncreaseType autoIncreaseType = MetricContributionTargetAutoIncreaseType.None;
            if (autoIncreaseTypeComboEditor.HasSelectedItem())
            {
                autoIncreaseType = (MetricContributionTargetAutoIncreaseType)autoIncreaseTypeComboEditor.GetSelectedValue();
            }
            double autoIncreaseAmount = RecurringMetric.ParseNumber(autoIncreaseAmountTextBox.Text);
            AutoContributionTargetIncreaseFrom autoIncreaseFrom = AutoContributionTargetIncreaseFrom.LastContributionTarget;
            if (autoIncreaseFromComboEditor.HasSelectedItem())
            {
                autoIncreaseFrom = (AutoContributionTargetIncreaseFrom)autoIncreaseFromComboEditor.GetSelectedValue();
            }
            double autoIncreaseMin = RecurringMetric.ParseNumber(autoIncreaseMinTextBox.Text);
            double autoIncreaseMax = RecurringMetric.ParseNumber(autoIncreaseMaxTextBox.Text);
            using (MetricEntryDialog dialog = new MetricEntryDialog())
            {
                dialog.Initialize(GetParentEditor().GetDatabase(), GetMetric().MetricId, DateTime.Now, type, questionTextBox.Text, hasObjectiveTargetCheckBox.Checked, objectiveTarget, contributionTargetType, defaultTarget, mondayTarget, tuesdayTarget, wednesdayTarget, thursdayTarget, fridayTarget, saturdayTarget, sundayTarget, autoIncreaseType, autoIncreaseAmount, autoIncreaseFrom, autoIncreaseMin, autoIncreaseMax, trackingEntries.Snapshot());
                if (DialogService.ShowDialog(dialog, null) == DialogResult.OK)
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

    private void OnTrackingEntriesListChanged(object sender, ListChangedEventArgs e)
    {
        if (!IsDisposed)
        {
            RefreshDisplayedValue();
        }
    }

    private void OnTypeChanged(object sender, EventArgs e)
    {
        if (!IsDetailsEnabled())
        {
            RefreshDisplayedValue();
        }
    }
}
