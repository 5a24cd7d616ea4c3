using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;

public partial class MetricDetailForm : DetailRecordForm.DetailRecordTab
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
        if (MetricTask.ParseNumber(autoIncreaseMinTextBox.Text) > MetricTask.ParseNumber(autoIncreaseMaxTextBox.Text))
        {
            DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
            autoIncreaseMaxTextBox.Focus();
            autoIncreaseMaxTextBox.SelectAll();
            return false;
        }
        return true;
    }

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
                dialog.Initialize(GetParentEditor().GetDatabase(), GetMetric().MetricId, DateTime.Now, type, questionTextBox.Text, hasObjectiveTargetCheckBox.Checked, objectiveTarget, contributionTargetType, defaultTarget, mondayTarget, tuesdayTarget, wednesdayTarget, thursdayTarget, fridayTarget, saturdayTarget, sundayTarget, autoIncreaseType, autoIncreaseAmount, autoIncreaseFrom, autoIncreaseMin, autoIncreaseMax, trackingEntries.Snapshot());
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
