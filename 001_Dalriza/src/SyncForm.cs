/*
 * Runs the desktop side of a handheld sync session. StartSync opens a log, creates the sync server
 * once and posts a message to the main window. Each incoming request is dispatched by sequence
 * number to a Process method that answers with a copy of the request carrying a new payload. A 60
 * second watchdog is restarted after each request, and sequence 1000 calls CompleteSync. While a
 * session runs, m_canClose blocks closing, and OnClosed and Dispose undo suspended context
 * updates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Dialog that answers the requests of the handheld synchronization service.
/// </summary>
public partial class SyncForm : System.Windows.Forms.Form
{
	private Infragistics.Win.Misc.UltraButton m_btnStart;
	private Infragistics.Win.Misc.UltraButton m_btnClose;
	private System.Windows.Forms.TextBox m_txtStatus;
	private System.Windows.Forms.Timer m_tmrWatchDog;
	private System.Windows.Forms.CheckBox m_chkLogging;
	private System.Windows.Forms.CheckBox m_chkDeleteRecords;
	private Infragistics.Win.Misc.UltraButton m_btnReset;
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Disabled while a session starts and re-enabled in OnClosed.
	/// </summary>
	private Form m_frmCallingForm		= null;

	private ViewContext	m_context   		= null;
	private ActiveSyncServer m_server       = null;

	/// <summary>
	/// Read by OnClosing; false from a successful StartSync until SetSyncing(true).
	/// </summary>
	private bool m_canClose = true;
	private LogWriter m_log = null;

	public SyncForm(Form dad, ViewContext context)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		m_frmCallingForm  = dad;
		m_context	      = context;

		// Loaded from settings here and written back in OnClosed.
		m_chkDeleteRecords.Checked = m_context.GetDatabase().GetSettings().GetDeleteSyncedRecords();

		if (SyncItemRecord.IsDebugMode())
		{
			this.Text = StringDecoder.DecodeString("");
		}
	}

	public void ShowForm()
	{
		base.Show();
	}

	/// <summary>
	/// Starts listening for the sync service and asks the main window to begin
	/// </summary>
	public void StartSync()
	{
		// A fresh LogWriter for each start, enabled by the logging checkbox, with its prompt off
		// so ConfirmContinue will not ask.
		m_log = new LogWriter();
		m_log.Configure(m_context.GetDatabase());
		m_log.SetEnabled(m_chkLogging.Checked);
		m_log.SetPromptEnabled(false);
		m_log.WriteEntry(StringDecoder.DecodeString(""));

		// Created and subscribed once, so pressing Start again reuses the same server and handler.
		if (m_server == null)
		{
			m_server = new ActiveSyncServer(StringDecoder.DecodeString("\u001B923?,?\n6;44?(\u001B9.3,?\t#49\u001B**639;.354\u0019577/439;.5("), ActiveSyncServer.SyncServiceId);
			m_server.ActiveSyncMessageReceived(new ObjectEventHandler(OnActiveSyncMessage));
		}

		// On success the calling form, Start, Close and closing are all blocked, context updates
		// are suspended and the watchdog runs; on failure only the status text changes.
		if (TryActivateMainWindow())
		{
			m_log.WriteEntry(StringDecoder.DecodeString(""));
			m_frmCallingForm.Enabled = false;
			m_context.SuspendUpdates();
			m_btnStart.Enabled = false;
			m_btnClose.Enabled = false;
			SetCanClose(false);
			m_tmrWatchDog.Start();
			SetStatus(StringDecoder.DecodeString(""));
			return;
		}

		SetStatus(StringDecoder.DecodeString(""));
	}

	/// <summary>
	/// Passing true leaves the form idle: it stops the watchdog, enables Close and allows closing.
	/// Passing false, done at the start of every request, disables Close and blocks closing.
	/// </summary>
	public void SetSyncing(bool on)
	{
		if (on)
		{
			m_tmrWatchDog.Stop();
		}

		m_btnClose.Enabled = on;
		SetCanClose(on);
	}

	public void CompleteSync()
	{
		SetStatus(StringDecoder.DecodeString(""));
		SetSyncing(true);
		// Matches the SuspendUpdates call made in StartSync.
		m_context.ResumeUpdates(true);
		m_btnClose.Focus();

		if (m_log != null)
		{
			m_log.WriteEntry(StringDecoder.DecodeString("\u001F4>\t#49"));
			// Disabling first means any later WriteEntry on this log writes nothing.
			m_log.SetEnabled(false);
			m_log.CloseWriter();
		}
	}

	protected void SetStatus(string text)
	{
		m_txtStatus.Text = text;
	}

	/// <summary>
	/// Returns false if the user cancels, if the target window is not found, or if sending the
	/// message throws. The server is enabled before the message is sent and disabled again when
	/// sending fails.
	/// </summary>
	protected bool TryActivateMainWindow()
	{
		DialogResult result = SyncItemRecord.ShowMessage(this, TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u001B9.3,?\t#49\n(5,3>?(\t.;(.\u000E?\"."), StringDecoder.DecodeString("")), TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u001B9.3,?\t#49\n(5,3>?(\t.;(.\u0019;*.354"), StringDecoder.DecodeString("")), MessageBoxButtons.OKCancel);

		if (result == DialogResult.Cancel)
		{
			return false;
		}

		IntPtr window = Dalriza.Common.Win32.User32.FindWindow(null, StringDecoder.DecodeString(""));

		if (window == IntPtr.Zero)
		{
			if (m_log != null)
			{
				m_log.WriteEntry(StringDecoder.DecodeString(""));
			}

			SyncItemRecord.ShowError(StringDecoder.DecodeString(""));
			return false;
		}

		m_server.Enabled = true;

		try
		{
			Dalriza.Common.Win32.User32.SendMessage(window, 32769, IntPtr.Zero, IntPtr.Zero);
		}
		catch (Exception ex)
		{
			if (m_log != null)
			{
				m_log.WriteException(ex);
			}

			SyncItemRecord.ShowError(string.Format(StringDecoder.DecodeString(""), ex.Message));
			m_server.Enabled = false;
			return false;
		}

		return true;
	}

	protected ActiveSyncMessage ProcessFullSync(ActiveSyncMessage request)
	{
		// Every response starts as a copy of the request; only its payload is replaced.
		ActiveSyncMessage response = ActiveSyncMessage.CopyMessage(request);

		SetStatus(StringDecoder.DecodeString(""));

		ArrayList records = new ArrayList();
		// The list is filled first, then serialized together with the logging checkbox state.
		ActiveSyncHelper.CollectUnparentedRecords(m_context, records);

		string xml = ActiveSyncHelper.BuildSyncXml(m_context, records, m_chkLogging.Checked);
		response.Payload = xml;

		return response;
	}

	protected ActiveSyncMessage ProcessQueryRequest(ActiveSyncMessage request)
	{
		ActiveSyncMessage response = ActiveSyncMessage.CopyMessage(request);
		Guid syncId = ActiveSyncHelper.ParseSyncGuid(request.Payload);

		SetStatus(string.Format(StringDecoder.DecodeString(""), syncId.ToString()));

		string xml = ActiveSyncHelper.BuildRecordXml(m_context, syncId);
		response.Payload = xml;

		return response;
	}

	/// <summary>
	/// An invalid record id leaves the copied request as the whole response. With Delete Real Files
	/// checked, tasks are searched first, then projects, then result areas; a task or project is
	/// deleted, while a result area is only marked. Unchecked, the record is only marked.
	/// </summary>
	protected ActiveSyncMessage ProcessDeleteRequest(ActiveSyncMessage request)
	{
		ActiveSyncMessage response = ActiveSyncMessage.CopyMessage(request);
		Guid syncId = ActiveSyncHelper.ParseSyncGuid(request.Payload);

		bool isProject;
		Guid recordId = ActiveSyncHelper.GetRecordIdForSyncId(m_context, syncId, out isProject);

		if (RecordBase.IsValidId(recordId))
		{
			if (m_chkDeleteRecords.Checked)
			{
				TaskRecord task = ((DataSetBase)m_context.GetDatabase()).GetCache().GetTasks().Find(recordId);

				if (task != null)
				{
					task.DeleteRecord(false, true);
				}
				else
				{
					Project3 project = ((DataSetBase)m_context.GetDatabase()).GetCache().GetProjects().Find(recordId);

					if (project != null)
					{
						project.DeleteRecord(false, true);
					}
					else
					{
						ResultArea area = ((DataSetBase)m_context.GetDatabase()).GetCache().GetResultAreas().Find(recordId);

						if (area != null)
						{
							ActiveSyncHelper.MarkDeletedInPi(m_context, syncId);
						}
					}
				}
			}
			else
			{
				ActiveSyncHelper.MarkDeletedInPi(m_context, syncId);
			}
		}

		return response;
	}

	/// <summary>
	/// Creates a new project or task, chosen by a flag in the payload, stamps both date setters
	/// with the same time and replies with the new record id.
	/// </summary>
	protected ActiveSyncMessage ProcessEditRequest(ActiveSyncMessage request)
	{
		ActiveSyncMessage response = ActiveSyncMessage.CopyMessage(request);
		bool isProject = ActiveSyncHelper.ParseSyncFlag(request.Payload);
		string xml = string.Empty;
		DateTime now = DateTime.Now;

		if (isProject)
		{
			Project3 project = new Project3(m_context.GetDatabase());
			project.BeginEdit();
			project.SetModifiedDate(now);
			project.DateModified = now;
			project.EndEdit(true);

			xml = ActiveSyncHelper.BuildIdResponseXml(m_context, project.ProjectId, true, true);
		}
		else
		{
			TaskRecord task = new TaskRecord(m_context.GetDatabase());
			task.BeginEdit();
			task.SetModifiedDate(now);
			task.DateModified = now;
			task.EndEdit(true);

			xml = ActiveSyncHelper.BuildIdResponseXml(m_context, task.TaskId, true, false);
		}

		response.Payload = xml;
		return response;
	}

	protected ActiveSyncMessage ProcessUpdateRequest(ActiveSyncMessage request)
	{
		ActiveSyncMessage response = ActiveSyncMessage.CopyMessage(request);

		bool isProject;
		Guid recordId = ActiveSyncHelper.GetRecordIdForSyncId(m_context, ActiveSyncHelper.ParseResponseGuid(request.Payload), out isProject);

		SetStatus(string.Concat(StringDecoder.DecodeString("\t?..34=z>;.;z<5(z"), recordId.ToString()));

		// The root id and invalid ids are skipped; otherwise the first match among tasks, projects
		// and result areas, searched in that order, is updated.
		if (RecordBase.IsValidId(recordId) && !ActiveSyncHelper.RootId.Equals(recordId))
		{
			TaskRecord task = ((DataSetBase)m_context.GetDatabase()).GetCache().GetTasks().Find(recordId);

			if (task != null)
			{
				ActiveSyncHelper.UpdateTask(m_context, task, request.Payload);
			}
			else
			{
				Project3 project = ((DataSetBase)m_context.GetDatabase()).GetCache().GetProjects().Find(recordId);

				if (project != null)
				{
					ActiveSyncHelper.UpdateProject(m_context, project, request.Payload, isProject);
				}
				else
				{
					ResultArea area = ((DataSetBase)m_context.GetDatabase()).GetCache().GetResultAreas().Find(recordId);

					if (area != null)
					{
						ActiveSyncHelper.UpdateResultArea(m_context, area, request.Payload, isProject);
					}
				}
			}
		}

		return response;
	}

	/// <summary>
	/// If we're still running, don't allow them to quit
	/// </summary>
	protected override void OnClosing(CancelEventArgs e)
	{
		// Cancels closing while a session is running.
		if (!CanClose())
		{
			e.Cancel = true;
		}

		base.OnClosing(e);
	}

	protected override void OnClosed(EventArgs e)
	{
		m_frmCallingForm.Enabled = true;

		if (m_log != null)
		{
			m_log.CloseWriter();
			m_log = null;
		}

		if (m_context != null)
		{
			// Calls ResumeUpdates until the context no longer reports suspension, so every
			// outstanding suspend is undone.
			while (m_context.IsUpdateSuspended())
			{
				m_context.ResumeUpdates(false);
			}

			m_context.GetDatabase().GetSettings().SetDeleteSyncedRecords(m_chkDeleteRecords.Checked);
		}

		base.OnClosed(e);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (m_server != null)
			{
				// Detaches the request handler and disables the server so no further requests
				// reach a disposed form.
				m_server.ActiveSyncMessageReceived2(new ObjectEventHandler(OnActiveSyncMessage));
				m_server.Enabled = false;
				m_server = null;
			}

			if (m_context != null)
			{
				while (m_context.IsUpdateSuspended())
				{
					m_context.ResumeUpdates(false);
				}

				m_context = null;
			}

			if (m_log != null)
			{
				m_log.CloseWriter();
				m_log = null;
			}

			m_frmCallingForm = null;

			if(components != null)
			{
				components.Dispose();
			}
		}

		base.Dispose( disposing );
	}

	protected override void WndProc(ref Message m)
	{
		// On message 0x0011 the close block is lifted before default processing, so the form can
		// then be closed.
		if (m.Msg == 0x0011)
		{
			SetSyncing(true);
		}

		base.WndProc(ref m);
	}

	public bool CanClose()
	{
		return m_canClose;
	}

	public void SetCanClose(bool value)
	{
		m_canClose = value;
	}

} // class SyncForm
