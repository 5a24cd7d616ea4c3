using System;
using System.Windows.Forms;

partial class SyncForm
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Code généré par le Concepteur Windows Form
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.m_btnStart = new Infragistics.Win.Misc.UltraButton();
        this.m_btnClose = new Infragistics.Win.Misc.UltraButton();
        this.m_txtStatus = new System.Windows.Forms.TextBox();
        this.m_tmrWatchDog = new System.Windows.Forms.Timer(this.components);
        this.m_chkLogging = new System.Windows.Forms.CheckBox();
        this.m_chkDeleteRecords = new System.Windows.Forms.CheckBox();
        this.m_btnReset = new Infragistics.Win.Misc.UltraButton();
        this.SuspendLayout();
        // 
        // m_btnStart
        // 
        this.m_btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.m_btnStart.Location = new System.Drawing.Point(8, 72);
        this.m_btnStart.Name = StringDecoder.DecodeString("7\t.;(.\u0018/..54");
        this.m_btnStart.TabIndex = 0;
        this.m_btnStart.Text = StringDecoder.DecodeString("|\t.;(.");
        this.m_btnStart.Click += new System.EventHandler(this.OnStartClicked);
        // 
        // m_btnClose
        // 
        this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.m_btnClose.Location = new System.Drawing.Point(280, 72);
        this.m_btnClose.Name = StringDecoder.DecodeString("7\u001F\"3.");
        this.m_btnClose.TabIndex = 3;
        this.m_btnClose.Text = StringDecoder.DecodeString("\u001F|\"3.");
        this.m_btnClose.Click += new System.EventHandler(this.OnCloseClicked);
        // 
        // m_txtStatus
        // 
        this.m_txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_txtStatus.Location = new System.Drawing.Point(8, 8);
        this.m_txtStatus.Name = StringDecoder.DecodeString("7\t.;./)\u001F>3.5(");
        this.m_txtStatus.ReadOnly = true;
        this.m_txtStatus.Size = new System.Drawing.Size(344, 20);
        this.m_txtStatus.TabIndex = 5;
        this.m_txtStatus.TabStop = false;
        this.m_txtStatus.Text = StringDecoder.DecodeString("\u0008?;>#z.5z\t.;(.z\t#49");
        // 
        // m_tmrWatchDog
        // 
        this.m_tmrWatchDog.Interval = 60000;
        this.m_tmrWatchDog.Tick += new System.EventHandler(this.OnWatchDogTimeout);
        // 
        // m_chkLogging
        // 
        this.m_chkLogging.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.m_chkLogging.Location = new System.Drawing.Point(8, 40);
        this.m_chkLogging.Name = StringDecoder.DecodeString("7\u00165=\u001B9.3,?\t#49\u00185\"");
        this.m_chkLogging.TabIndex = 1;
        this.m_chkLogging.Text = "Rename in windows index";
        // 
        // m_chkDeleteRecords
        // 
        this.m_chkDeleteRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.m_chkDeleteRecords.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.m_chkDeleteRecords.Location = new System.Drawing.Point(216, 40);
        this.m_chkDeleteRecords.Name = StringDecoder.DecodeString("7\n(5*;=;.?\n\u0013\u001E?6?.354)\u00185\"");
        this.m_chkDeleteRecords.Size = new System.Drawing.Size(136, 24);
        this.m_chkDeleteRecords.TabIndex = 2;
        this.m_chkDeleteRecords.Text = "Delete Real Files";
        // 
        // m_btnReset
        // 
        this.m_btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.m_btnReset.Location = new System.Drawing.Point(120, 72);
        this.m_btnReset.Name = StringDecoder.DecodeString("7\u00196?;(\t#49\u00123).5(#\u0018/..54");
        this.m_btnReset.Size = new System.Drawing.Size(120, 23);
        this.m_btnReset.TabIndex = 4;
        this.m_btnReset.Text = "Reset Locations";
        this.m_btnReset.Click += new System.EventHandler(this.OnReset);
        // 
        // SyncForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(362, 101);
        this.Controls.Add(this.m_btnReset);
        this.Controls.Add(this.m_chkLogging);
        this.Controls.Add(this.m_txtStatus);
        this.Controls.Add(this.m_btnClose);
        this.Controls.Add(this.m_btnStart);
        this.Controls.Add(this.m_chkDeleteRecords);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.DecodeString("\u001B9.3,?\t#49\u001E3;65=");
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Switching Tool";
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Programmatic end of the application
    /// </summary>
    private void OnCloseClicked(object Sender, System.EventArgs e)
    {
        // Close the form
        //
        Close();
    }

    /// <summary>
    /// Do the processing
    /// </summary>
    /// <param name="Sender"></param>
    /// <param name="e"></param>
    private void OnStartClicked(Object Sender, System.EventArgs e)
    {
        StartSync();
    }

    /// <summary>
    /// Nothing was heard from the sync service in time
    /// </summary>
    /// <param name="Sender"></param>
    /// <param name="e"></param>
    private void OnWatchDogTimeout(Object Sender, System.EventArgs e)
    {
        // stop the WatchDog
        //
        m_tmrWatchDog.Stop();

        m_txtStatus.Text = "   PLEASE CONTACT YOUR WCM   ";

        // Stop Working
        //
        SetSyncing(true);

    } // OnWatchDogTimeout

    /// <summary>
    /// Answers a request of the sync service
    /// </summary>
    private void OnActiveSyncMessage(Object Sender, ActiveSyncMessageEventArgs e)
    {
        m_tmrWatchDog.Stop();
        SetSyncing(false);

        bool finished = false;

        try
        {
            if (e.Request != null)
            {
                if (m_log != null)
                {
                    m_log.WriteEntry(string.Format(StringDecoder.DecodeString(""), e.Request.ToString()));
                }

                switch (e.Request.Sequence)
                {
                    case 100:
                        e.Response = ProcessFullSync(e.Request);
                        break;

                    case 110:
                        e.Response = ProcessQueryRequest(e.Request);
                        break;

                    case 120:
                        e.Response = ProcessDeleteRequest(e.Request);
                        break;

                    case 130:
                        e.Response = ProcessEditRequest(e.Request);
                        break;

                    case 140:
                        e.Response = ProcessUpdateRequest(e.Request);
                        break;

                    case 1000:
                        CompleteSync();
                        finished = true;
                        break;
                }

                if (m_log != null)
                {
                    if (e.Response != null)
                    {
                        m_log.WriteEntry(string.Format(StringDecoder.DecodeString(""), e.Response.ToString()));
                    }
                    else
                    {
                        m_log.WriteEntry(StringDecoder.DecodeString(""));
                    }
                }
            }
            else if (m_log != null)
            {
                m_log.WriteEntry(StringDecoder.DecodeString(""));
            }
        }
        catch (Exception ex)
        {
            if (m_log != null)
            {
                m_log.WriteException(ex);
            }

            e.Response = ActiveSyncMessage.CopyMessage(e.Request);
        }
        finally
        {
            if (!finished)
            {
                m_tmrWatchDog.Start();
            }
        }
    }

    private void OnReset(object Sender, System.EventArgs e)
    {
        DialogResult result = SyncItemRecord.ShowMessage("Make sure you are not having problems writing to the drive you are in, or accessing the physical file!\r\nContinue?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (result == DialogResult.Yes)
        {
            DialogResult redo_result = SyncItemRecord.ShowMessage("Reset file locations?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (redo_result == DialogResult.Yes)
            {
                ActiveSyncHelper.ResetSyncState(m_context);
                m_chkDeleteRecords.Checked = m_context.GetDatabase().GetSettings().GetDeleteSyncedRecords();
            }
            else if (redo_result == DialogResult.No)
            {
                ActiveSyncHelper.ClearDeletedFlags(m_context);
            }
        }
    }

} // class SyncForm
