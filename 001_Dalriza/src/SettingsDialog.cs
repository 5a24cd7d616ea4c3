using System;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.Outlook;

/// <summary>
/// The preferences of the mail client synchronization (the sync dialog's Preferences button):
/// what goes which way, the mail folder to import, whether to pair contacts and appointments
/// anew, and the task settings (OutlookSettingsForm).
/// </summary>
public class SettingsDialog : Form
{
	private readonly SyncProgressForm owner;
	private OutlookPreferences preferences;
	private readonly CheckBox importAppointments = Box("Import appointments");
	private readonly CheckBox exportAppointments = Box("Export appointments");
	private readonly CheckBox reimportAppointmentChanges = Box("Take appointment changes made in the mail client");
	private readonly CheckBox importTasks = Box("Import tasks");
	private readonly CheckBox exportTasks = Box("Export tasks");
	private readonly CheckBox importContacts = Box("Import contacts");
	private readonly CheckBox exportContacts = Box("Export contacts");
	private readonly CheckBox importEmail = Box("Import mails of the folder as tasks:");
	private readonly TextBox emailFolder = new TextBox();
	private readonly CheckBox confirmDeletion = Box("Confirm deletions in the mail client");
	private readonly CheckBox replaceAppointments = Box("Pair appointments anew");
	private readonly CheckBox replaceContacts = Box("Pair contacts anew");

	public SettingsDialog(SyncProgressForm owner)
	{
		this.owner = owner;
		Text = "Synchronization Preferences";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;

		FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, Padding = new Padding(8) };
		emailFolder.Width = 300;
		panel.Controls.AddRange(new Control[] { importAppointments, exportAppointments, reimportAppointmentChanges, importTasks, exportTasks,
			importContacts, exportContacts, importEmail, emailFolder, confirmDeletion, replaceAppointments, replaceContacts });

		Button taskSettings = new Button { Text = "&Task Settings...", AutoSize = true };
		taskSettings.Click += delegate
		{
			using (OutlookSettingsForm form = new OutlookSettingsForm(preferences, this.owner))
				form.ShowDialog(this);
		};
		Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
		Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
		FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
		buttons.Controls.AddRange(new Control[] { cancel, ok, taskSettings });
		Controls.Add(panel);
		Controls.Add(buttons);
		AcceptButton = ok;
		CancelButton = cancel;
		ClientSize = new Size(380, 400);
	}

	private static CheckBox Box(string text)
	{
		return new CheckBox { Text = text, AutoSize = true };
	}

	/// <summary>Shows the preferences.</summary>
	public void SetValues(OutlookPreferences op)
	{
		preferences = op;
		importAppointments.Checked = op.GetImportAppointments();
		exportAppointments.Checked = op.GetExportAppointments();
		reimportAppointmentChanges.Checked = op.GetReimportAppointmentChanges();
		importTasks.Checked = op.GetImportTasks();
		exportTasks.Checked = op.GetExportTasks();
		importContacts.Checked = op.GetImportContacts();
		exportContacts.Checked = op.GetExportContacts();
		importEmail.Checked = op.GetImportEmail();
		emailFolder.Text = op.GetOutlookEmailSyncFolder();
		confirmDeletion.Checked = op.GetConfirmOutlookDataDeletion();
	}

	/// <summary>Stores the shown values into the preferences.</summary>
	public void GetValues(OutlookPreferences op)
	{
		op.SetImportAppointments(importAppointments.Checked);
		op.SetExportAppointments(exportAppointments.Checked);
		op.SetReimportAppointmentChanges(reimportAppointmentChanges.Checked);
		op.SetImportTasks(importTasks.Checked);
		op.SetExportTasks(exportTasks.Checked);
		op.SetImportContacts(importContacts.Checked);
		op.SetExportContacts(exportContacts.Checked);
		op.SetImportEmail(importEmail.Checked);
		op.SetOutlookEmailSyncFolder(emailFolder.Text);
		op.SetConfirmOutlookDataDeletion(confirmDeletion.Checked);
	}

	public bool ReplaceContacts()
	{
		return replaceContacts.Checked;
	}

	public bool ReplaceAppointments()
	{
		return replaceAppointments.Checked;
	}
}
