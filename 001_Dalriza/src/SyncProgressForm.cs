/*
 * A Windows Forms dialog that shows the progress of an Outlook sync and also acts as the
 * ISyncContinuation callback, which reports whether work should go on. The Sync stage methods each
 * set the status text and m_syncState, call prepare, import, export and complete steps on the
 * ViewContext and DateHelper, and pass this form in so the sync code can poll it. A single flag,
 * _terminateAnyCurrentOperation, set by the m_buttonPreferences click handler, makes every stage
 * stop at its next check. The static _isOutlookSyncResultShowing flag is shared by all instances
 * and decides whether an automatic form closes at once or runs FinishSync from its timer.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinProgressBar;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;
using Dalriza.Achieve.Outlook;
using Dalriza.Achieve.Sync;

/// <summary>
/// Simple form that simply shows the progress made during an Outlook sync operation.
/// </summary>
public partial class SyncProgressForm : Form, ISyncContinuation {
    private Label label1;
    private System.Windows.Forms.TextBox textBoxStatus;
    private UltraButton buttonOK;
    private UltraButton buttonCancel;
    private System.Windows.Forms.Label label2;
    private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar;
    private UltraButton m_buttonPreferences;
    private UltraButton m_buttonCancel;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor m_checkShowResults;
    private System.Windows.Forms.LinkLabel m_Log;
    private System.Windows.Forms.RadioButton m_radioDisplaySchedule;
    private System.Windows.Forms.RadioButton m_radioDate;
    private UltraButton m_buttonViewResults;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor m_checkCompletionReport;
    private System.Windows.Forms.RichTextBox m_lblCreateNewExceptionItem;
    private System.Windows.Forms.Timer m_closeFormTimer;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The last stage entered. Each stage sets it at its start, and GetSyncState reads it.
    /// </summary>
    private Dalriza.Achieve.Outlook.OutlookSyncState m_syncState = OutlookSyncState.Initial;
    private DateHelper m_handler;
    private OutlookPreferences m_preferences;
    private ViewContext m_sugar;
    /// <summary>
    /// Only the m_buttonPreferences handler sets this, and no shown code clears it, so after a stop
    /// every later stage returns false at its first check.
    /// </summary>
    private bool _terminateAnyCurrentOperation = false;
    /// <summary>
    /// Set to true after the settings dialog is accepted and never cleared in this class, so
    /// IsSettingsChanged stays true for the life of the form.
    /// </summary>
    private bool m_appointmentsDirty = false;
    /// <summary>
    /// Holds the constructor's bAdd. True selects the automatic path, where the form runs and
    /// closes by itself.
    /// </summary>
    private bool m_closeFormOnLoad;

    public SyncProgressForm(
        OutlookPreferences preferences,
        ViewContext sugar,
        bool bAdd
        ) {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        m_preferences = preferences;
        m_sugar = sugar;
        m_closeFormOnLoad = bAdd;
        m_checkCompletionReport.Checked = preferences.GetReminderToStartOutlook();
        // Opens the log with the ViewContext settings before any status can be written to it.
        preferences.GetLogger().OpenLog(sugar.GetSettings());
        // Automatic mode: the options, the log link and the buttons listed are disabled, so OnLoad
        // and the timer, not the user, drive the sync and the close.
        if (bAdd) {
            m_radioDisplaySchedule.Checked = true;
            m_radioDisplaySchedule.Enabled = false;
            m_radioDate.Enabled = false;
            m_checkShowResults.Checked = false;
            m_checkShowResults.Enabled = false;
            m_Log.Enabled = false;
            buttonOK.Enabled = false;
            buttonCancel.Enabled = false;
            m_buttonViewResults.Enabled = false;
            m_buttonCancel.Enabled = false;
            m_checkCompletionReport.Enabled = false;
            m_buttonPreferences.Text = StringDecoder.DecodeString("\t.5*");
            m_buttonPreferences.UseMnemonic = false;
        }
        else {
            // Marks an interactive form as showing. OnClosed clears the flag again, and an
            // automatic form created while it is true closes itself in OnLoad.
            _isOutlookSyncResultShowing = true;
            // Turns shortcut-key display on once and tells the user about it. Later forms find it
            // already on and skip the message.
            if (sugar != null && !sugar.GetSettings().GetShowShortcutKeys()) {
                sugar.GetSettings().SetShowShortcutKeys(true);
                SyncItemRecord.ShowMessage(Localizer.GetString("ShowShortcutsInformation"));
            }
        }
    }

    /// <summary>
    /// Always 5. It is exposed through ISyncContinuation next to ShouldContinueWithSync.
    /// </summary>
    public int ContinueWithSyncTestFrequency => 5;

    /// <summary>
    /// Indicates whether the sync transport can continue processing.
    /// </summary>
    public bool ShouldContinueWithSync() {
        // Pumps pending window messages, so a click on m_buttonPreferences can run and set the
        // stop flag before the check below.
        Application.DoEvents();
        if (_terminateAnyCurrentOperation) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Returns false when ConvertUID fails. Otherwise it returns the handler's answer for the given
    /// user id.
    /// </summary>
    public bool CanContinueWith(string oUserId) {
        if (!ConvertUID()) {
            return false;
        }
        return m_handler.GenerateExceptionReportsForContactsNotSynced(oUserId);
    }

    protected override void OnLoad(System.EventArgs e) {
        base.OnLoad(e);
        // Automatic forms close at once if an interactive form is showing. Otherwise they start
        // the timer, which has no Interval set and so uses the WinForms default of 100 ms, and
        // FinishSync then runs after the form has appeared.
        if (m_closeFormOnLoad) {
            if (_isOutlookSyncResultShowing)
                Close();
            else
                m_closeFormTimer.Start();


        }
        else {
            // Interactive forms open the link unless the settings are in map mode.
            if (!m_sugar.GetSettings().IsMapMode())
                m_sugar.OpenSugarLink();
        }
    }
    protected override bool ProcessDialogKey(Keys keyData) {
        // F12 tries to open the link and shows a message with empty text when that fails.
        // Returning true marks the key as handled.
        if (keyData == Keys.F12) {
            if (!m_sugar.OpenSugarLink()) {
                SyncItemRecord.ShowMessage(System.String.Empty, System.String.Empty);
            }
            return true;
        }
        return base.ProcessDialogKey(keyData);
    }
    protected void FinishSync() {
        // When the completion-report box is checked, a notice is shown first. A false result from
        // PerformSync puts fixed text in the status box, and automatic forms then close
        // themselves.
        if (m_checkCompletionReport.Checked)
            SyncItemRecord.ShowMessage(
                TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u001E3;65=\u001F4)/(?\u0015/.6551\u0008/4434="), string.Empty),
                TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u001E3;65=\u001F4)/(?\u0015/.6551\u0008/4434=\u000E3.6?"), string.Empty));
        if (!PerformSync()) {
            textBoxStatus.Text = StringDecoder.DecodeString("\t#49z\u001B85(.?>ttt");
        }
        if (m_closeFormOnLoad) {
            Close();
        }
    }
    protected void SetStatus(System.String status) {
        // Shows the status, logs it with a localized prefix, and then pumps messages so the box
        // repaints and clicks are handled before the next step.
        textBoxStatus.Text = status;
        m_preferences.GetLogger().WriteEntry(Localizer.GetString("UpdateStatus") + status);

        Application.DoEvents();
    }
    protected bool ExamineFolders() {
        SetStatus(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u0005\t.;./)\u001F\";734?\u001C56>?()"), string.Empty));

        m_syncState = OutlookSyncState.ExamineFolders;
        // The return value of GetImportEmail is discarded. The method returns false only when a
        // stop was requested.
        m_preferences.GetImportEmail();

        if (_terminateAnyCurrentOperation) {
            return false;
        }
        return true;
    }

    protected bool SyncMailItems(
        string folderName,
        bool bSync,
        Dalriza.Achieve.Sync.SyncMailItemType syncMailItemType,
        ref bool bDeleteInSugar
        ) {
        // A thrown exception is logged and swallowed, and the method still returns true, so a
        // failure doesn't end the run. Only a stop request returns false. bDeleteInSugar is passed
        // through by reference, so the handler may change it for the caller.
        try {
            m_handler.SyncMailItems(
                folderName,
                bSync,
                syncMailItemType,
                (IImportEmailProcessor)m_sugar,
                m_preferences,
                ref bDeleteInSugar,
                this
                );
            if (_terminateAnyCurrentOperation) {
                return false;
            }
        }
        catch (System.Exception e) {
            m_preferences.GetLogger().WriteException(Localizer.GetString("SynchronizingAppointment"), e);
        }
        return true;
    }
    protected bool SyncAppointments(
        ref bool bInSugarDeleteAppointment
        ) {
        SetStatus(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u0005\t.;./)\t#49\u001B**534.7?4.)"), string.Empty));
        m_syncState = OutlookSyncState.SyncAppointments;

        // PrepareForAppointments runs even when both import and export are turned off.
        m_sugar.PrepareForAppointments(m_preferences);

        if (m_preferences.GetImportAppointments()) {
            m_preferences.GetLogger().WriteEntry(Localizer.GetString("LogStatusSearchAppointments"));
            try {
                // If this import throws, the error is logged, and the recurring import below still
                // runs unless a stop was requested.
                m_handler.ImportAppointments(
                    m_preferences.GetAppointmentSyncStartDate(),
                    (IImportAppointmentProcessor)m_sugar,
                    m_preferences,
                    ref bInSugarDeleteAppointment,
                    this
                    );
            }
            catch (System.Exception e) {
                m_preferences.GetLogger().WriteException(e);
            }
            Application.DoEvents();
            if (_terminateAnyCurrentOperation) {
                return false;
            }
            m_preferences.GetLogger().WriteEntry(string.Empty);
            // This call has no catch here, so its exceptions go to the caller of SyncAppointments.
            m_handler.ImportRecurringAppointments(
                m_preferences.GetAppointmentSyncStartDate(),
                (IImportAppointmentProcessor)m_sugar,
                m_preferences,
                ref bInSugarDeleteAppointment,
                this
                );
        }
        if (_terminateAnyCurrentOperation) {
            return false;
        }

        if (m_preferences.GetExportAppointments()) {
            m_preferences.GetLogger().WriteEntry(Localizer.GetString("LogStatusSearchSugarResults"));
            // The using block disposes the batch even when the loop returns early because of a
            // stop.
            using (SyncBatch batch = m_handler.BeginBatch()) {
                ArrayList arrOutlookItems = m_sugar.SearchAppointmentFolder(m_preferences);
                foreach (Appointment oItem in arrOutlookItems) {
                    // Each export has its own try, so a failing item is logged and the loop goes
                    // on to the next item.
                    try {
                        m_sugar.ExportAppointment(m_handler, m_preferences, oItem, ref bInSugarDeleteAppointment, batch);
                    }
                    catch (System.Exception e) {
                        m_preferences.GetLogger().WriteException(e);
                    }
                    Application.DoEvents();
                    if (_terminateAnyCurrentOperation) {
                        return false;
                    }
                }
            }
        }
        m_preferences.GetLogger().WriteEntry(string.Empty);
        // ApptComplete is skipped when a stop has arrived, and the same flag gives the return
        // value.
        if (!_terminateAnyCurrentOperation) {
            m_sugar.ApptComplete(m_handler, m_preferences);
        }

        return !_terminateAnyCurrentOperation;
    }

    protected bool SyncTasks(
        ref bool bInSugarDeleteAppointment
        ) {
        SetStatus(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u0005\t.;./)\t#49\u000E;)1)"), StringDecoder.DecodeString("\t.?*zizwz\t#4934=z.;)1)")));

        m_syncState = OutlookSyncState.SyncTasks;
        // Stops after the import only. The export and TaskComplete run with no check in between,
        // so TaskComplete runs even if a stop came during the export, though the return value
        // still reports it. This method has no try/catch, so exceptions reach the caller.
        m_sugar.PrepareForTasks();

        if (m_preferences.GetImportTasks()) {
            m_handler.ImportTasks((IImportTaskProcessor)m_sugar, m_preferences, ref bInSugarDeleteAppointment, this);
            Application.DoEvents();

            if (_terminateAnyCurrentOperation) {
                return false;
            }
        }

        if (m_preferences.GetExportTasks()) {
            m_sugar.ExportTasks(this, m_handler, m_preferences, ref bInSugarDeleteAppointment);
        }

        m_sugar.TaskComplete(m_handler, m_preferences);

        return !_terminateAnyCurrentOperation;
    }

    protected bool SyncContacts(
        ref bool bInSugarDeleteAppointment
        ) {
        SetStatus(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u0005\t.;./)\t#49\u001954.;9.)"), string.Empty));
        m_syncState = OutlookSyncState.SyncContacts;

        m_sugar.PrepareForSyncOfContacts();
        if (m_preferences.GetImportContacts()) {
            m_handler.ImportContacts((IImportContactProcessor)m_sugar, m_preferences, ref bInSugarDeleteAppointment, this);
        }

        // This check runs whether or not the contact import was enabled.
        if (_terminateAnyCurrentOperation) {
            return false;
        }
        System.Collections.ArrayList arrOutlookContacts;
        if (m_preferences.GetExportContacts()) {
            arrOutlookContacts = m_sugar.SearchContactFolder(m_preferences);
            // Creates one contact for each item found and checks for a stop after each. A stop
            // returns at once, so ContactComplete is reached only when no stop was seen.
            foreach (Contact oItem in arrOutlookContacts) {
                m_sugar.CreateContact(m_handler, m_preferences, oItem, ref bInSugarDeleteAppointment);

                Application.DoEvents();
                if (_terminateAnyCurrentOperation) {
                    return false;
                }
            }
        }
        m_sugar.ContactComplete(m_handler, m_preferences);
        return !_terminateAnyCurrentOperation;
    }


    protected override void OnClosed(EventArgs e) {
        base.OnClosed(e);
        // Only interactive forms clear the static flag, because only they set it in the
        // constructor. The completion-report choice is saved back to the preferences on every
        // close.
        if (!m_closeFormOnLoad) {
            _isOutlookSyncResultShowing = false;
        }
        if (null != m_preferences) {
            m_preferences.SetReminderToStartOutlook(m_checkCompletionReport.Checked);
        }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
            // The field is set to null after disposing, so a repeated Dispose doesn't dispose the
            // handler twice.
            if (null != m_handler) {
                m_handler.Dispose();
                m_handler = null;
            }
        }
        base.Dispose(disposing);
    }


    /// <summary>
    /// Indicates which part of the Outlook sync operation is currently being worked on.
    /// </summary>
    public OutlookSyncState GetSyncState() => m_syncState;

    /// <summary>
    /// Indicates whether preferences have changed by clicking the preferences button.
    /// </summary>
    public bool IsSettingsChanged() => m_appointmentsDirty;


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        label1 = new System.Windows.Forms.Label();
        textBoxStatus = new System.Windows.Forms.TextBox();
        buttonOK = new Infragistics.Win.Misc.UltraButton();
        buttonCancel = new Infragistics.Win.Misc.UltraButton();
        m_buttonViewResults = new Infragistics.Win.Misc.UltraButton();
        label2 = new System.Windows.Forms.Label();
        progressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
        m_buttonPreferences = new Infragistics.Win.Misc.UltraButton();
        m_buttonCancel = new Infragistics.Win.Misc.UltraButton();
        m_checkShowResults = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        m_Log = new System.Windows.Forms.LinkLabel();
        m_radioDisplaySchedule = new System.Windows.Forms.RadioButton();
        m_radioDate = new System.Windows.Forms.RadioButton();
        m_checkCompletionReport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        m_lblCreateNewExceptionItem = new System.Windows.Forms.RichTextBox();
        m_closeFormTimer = new System.Windows.Forms.Timer(components);
        SuspendLayout();
        // 
        // label1
        // 
        label1.Location = new System.Drawing.Point(8, 8);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(40, 23);
        label1.TabIndex = 4;
        label1.Text = StringDecoder.DecodeString("\t.;./)`");
        label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // textBoxStatus
        // 
        textBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        textBoxStatus.Location = new System.Drawing.Point(64, 8);
        textBoxStatus.Name = StringDecoder.DecodeString("7\t.;./)\u001F>3.5(");
        textBoxStatus.ReadOnly = true;
        textBoxStatus.Size = new System.Drawing.Size(312, 20);
        textBoxStatus.TabIndex = 5;
        textBoxStatus.TabStop = false;
        textBoxStatus.Text = "";
        // 
        // buttonOK
        // 
        buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        buttonOK.Location = new System.Drawing.Point(24, 136);
        buttonOK.Name = StringDecoder.DecodeString("7\t#49\u00145-\u0018/..54");
        buttonOK.TabIndex = 0;
        buttonOK.Text = StringDecoder.DecodeString("|\t#49z\u00145-");
        buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        // 
        // buttonCancel
        // 
        buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        buttonCancel.Location = new System.Drawing.Point(112, 136);
        buttonCancel.Name = StringDecoder.DecodeString("7\t?..34=)\u0018/..54");
        buttonCancel.TabIndex = 1;
        buttonCancel.Text = "&Cancel";
        buttonCancel.Click += new System.EventHandler(this.ButtonPreferences_Click);
        // 
        // m_buttonViewResults
        // 
        m_buttonViewResults.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        m_buttonViewResults.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        m_buttonViewResults.Location = new System.Drawing.Point(200, 136);
        m_buttonViewResults.Name = StringDecoder.DecodeString("7\u001965)?\u0018/..54");
        m_buttonViewResults.TabIndex = 2;
        m_buttonViewResults.Text = StringDecoder.DecodeString("|\u001965)?");
        // 
        // label2
        // 
        label2.Location = new System.Drawing.Point(8, 40);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(56, 23);
        label2.TabIndex = 6;
        label2.Text = StringDecoder.DecodeString("\n(5=(?))");
        label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // progressBar
        // 
        progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        progressBar.Location = new System.Drawing.Point(64, 40);
        progressBar.Name = StringDecoder.DecodeString("7\n(5=(?))\u0018;(");
        progressBar.Size = new System.Drawing.Size(232, 23);
        progressBar.TabIndex = 7;
        progressBar.Text = "";
        // 
        // m_buttonPreferences
        // 
        m_buttonPreferences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        m_buttonPreferences.Enabled = false;
        m_buttonPreferences.Location = new System.Drawing.Point(304, 40);
        m_buttonPreferences.Name = StringDecoder.DecodeString("7\t.5*\u0018/..54");
        m_buttonPreferences.TabIndex = 3;
        m_buttonPreferences.Text = StringDecoder.DecodeString("\t|.5*");
        m_buttonPreferences.Click += new System.EventHandler(this.m_buttonCancel_Click_1);
        // 
        // m_buttonCancel
        // 
        m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        m_buttonCancel.Location = new System.Drawing.Point(288, 136);
        m_buttonCancel.Name = StringDecoder.DecodeString("7\u0012?6*\u0018/..54");
        m_buttonCancel.TabIndex = 10;
        m_buttonCancel.Text = StringDecoder.DecodeString("|\u0012?6*");
        m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
        // 
        // m_checkShowResults
        // 
        m_checkShowResults.Location = new System.Drawing.Point(8, 72);
        m_checkShowResults.Name = StringDecoder.DecodeString("7\u00165=\t#49\u00185\"");
        m_checkShowResults.TabIndex = 8;
        m_checkShowResults.Text = "S&how result when sync operation is complete";
        m_checkShowResults.UseMnemonics = true;
        // 
        // m_Log
        // 
        m_Log.Location = new System.Drawing.Point(304, 72);
        m_Log.Name = StringDecoder.DecodeString("7\u000C3?-\u00165=\u001C36?\u0016341");
        m_Log.Size = new System.Drawing.Size(72, 23);
        m_Log.TabIndex = 9;
        m_Log.TabStop = true;
        m_Log.Text = "View Log File";
        m_Log.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        m_Log.VisitedLinkColor = System.Drawing.Color.Blue;
        m_Log.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
        // 
        // m_radioDisplaySchedule
        // 
        m_radioDisplaySchedule.Checked = true;
        m_radioDisplaySchedule.FlatStyle = System.Windows.Forms.FlatStyle.System;
        m_radioDisplaySchedule.Location = new System.Drawing.Point(8, 104);
        m_radioDisplaySchedule.Name = StringDecoder.DecodeString("7\u000B/391\u000E;)1\t#49\u0008;>35");
        m_radioDisplaySchedule.Size = new System.Drawing.Size(120, 24);
        m_radioDisplaySchedule.TabIndex = 11;
        m_radioDisplaySchedule.TabStop = true;
        m_radioDisplaySchedule.Text = StringDecoder.DecodeString("|\u000B/391z\t#49");
        // 
        // m_radioDate
        // 
        m_radioDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
        m_radioDate.Location = new System.Drawing.Point(144, 104);
        m_radioDate.Name = StringDecoder.DecodeString("7\u001C/66\u000E;)1\t#49\u0008;>35");
        m_radioDate.TabIndex = 11;
        m_radioDate.Text = StringDecoder.DecodeString("|\u001C/66z\t#49");
        // 
        // m_checkCompletionReport
        // 
        m_checkCompletionReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        m_checkCompletionReport.Location = new System.Drawing.Point(8, 168);
        m_checkCompletionReport.Name = StringDecoder.DecodeString("7\t.;(.\u0015/.6551\u0008?734>?(");
        m_checkCompletionReport.Size = new System.Drawing.Size(240, 20);
        m_checkCompletionReport.TabIndex = 12;
        m_checkCompletionReport.Text = "Gene&rate Completion Report";
        m_checkCompletionReport.UseMnemonics = true;
        // 
        // m_lblCreateNewExceptionItem
        // 
        m_lblCreateNewExceptionItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        m_lblCreateNewExceptionItem.BackColor = System.Drawing.SystemColors.Control;
        m_lblCreateNewExceptionItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
        m_lblCreateNewExceptionItem.ForeColor = System.Drawing.SystemColors.Control;
        m_lblCreateNewExceptionItem.Location = new System.Drawing.Point(64, 8);
        m_lblCreateNewExceptionItem.Name = StringDecoder.DecodeString("7\u0008\u000E\u001C\u001954,?()354\u001954.(56");
        m_lblCreateNewExceptionItem.ReadOnly = true;
        m_lblCreateNewExceptionItem.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
        m_lblCreateNewExceptionItem.Size = new System.Drawing.Size(304, 20);
        m_lblCreateNewExceptionItem.TabIndex = 13;
        m_lblCreateNewExceptionItem.TabStop = false;
        m_lblCreateNewExceptionItem.Text = "";
        // 
        // m_closeFormTimer
        // 
        m_closeFormTimer.Tick += new System.EventHandler(this.m_closeFormtimer_Tick);
        // 
        // SyncProgressForm
        // 
        AcceptButton = buttonOK;
        AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        CancelButton = m_buttonViewResults;
        ClientSize = new System.Drawing.Size(386, 189);
        Controls.Add(m_checkCompletionReport);
        Controls.Add(m_radioDisplaySchedule);
        Controls.Add(textBoxStatus);
        Controls.Add(m_Log);
        Controls.Add(m_checkShowResults);
        Controls.Add(m_buttonCancel);
        Controls.Add(m_buttonPreferences);
        Controls.Add(progressBar);
        Controls.Add(label2);
        Controls.Add(m_buttonViewResults);
        Controls.Add(buttonCancel);
        Controls.Add(buttonOK);
        Controls.Add(label1);
        Controls.Add(m_radioDate);
        Controls.Add(m_lblCreateNewExceptionItem);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringDecoder.DecodeString("\u0015/.6551\t#492(543 ;.354\u001E3;65=");
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "";
        HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SyncProgressForm_HelpRequested);
        ResumeLayout(false);
    }
    #endregion


    /// <summary>
    /// buttonOK is also the AcceptButton, so pressing Enter starts FinishSync too.
    /// </summary>
    private void buttonOK_Click(object sender, System.EventArgs e) {
        FinishSync();
    }

    /// <summary>
    /// Wired to buttonCancel's Click in InitializeComponent. Values are copied back, replacements
    /// run and m_appointmentsDirty is set only when the dialog returns OK.
    /// </summary>
    private void ButtonPreferences_Click(object sender, System.EventArgs e) {
        using (SettingsDialog oForm = new SettingsDialog(this)) {
            oForm.SetValues(m_preferences);
            if (DialogResult.OK == SyncItemRecord.ShowResultWithParent(oForm, null)) {

                oForm.GetValues(m_preferences);
                if (oForm.ReplaceContacts()) {
                    m_sugar.PerformReplaceContacts();
                }
                if (oForm.ReplaceAppointments()) {
                    m_sugar.PerformReplaceAppointments();
                }
                m_sugar.UpdateDefaultUsernameIfNeeded();
                m_appointmentsDirty = true;
            }
        }
    }

    private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        if (m_preferences != null) {
            if (m_preferences.GetLogger() != null) {
                string fileName = m_preferences.GetLogger().GetLogFileName();
                // Opens the log file with its default program only if a name is set and the file
                // exists. Any failure to start the program is ignored.
                if (fileName != null && File.Exists(fileName)) {
                    try {
                        System.Diagnostics.Process.Start(fileName);
                    }
                    catch (Exception) {
                    }
                }
            }
        }
    }

    private void m_closeFormtimer_Tick(object sender, EventArgs e) {
        // The timer is stopped first, so the tick acts once. If an interactive form has opened in
        // the meantime, this form closes instead of syncing.
        if (m_closeFormTimer != null) {
            m_closeFormTimer.Stop();
        }
        if (!_isOutlookSyncResultShowing) {
            FinishSync();
        }
        else {
            Close();
        }
    }

    private void m_buttonCancel_Click_1(object sender, EventArgs e) {
        // Wired to m_buttonPreferences. It only sets the flag, which the stages and
        // ShouldContinueWithSync read after messages have been pumped.
        _terminateAnyCurrentOperation = true;
    }
    /// <summary>
    /// Static, so every SyncProgressForm in the process shares it. Interactive constructors set it,
    /// and their OnClosed clears it.
    /// </summary>
    static bool _isOutlookSyncResultShowing = false;
}
