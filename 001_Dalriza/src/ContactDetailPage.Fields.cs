using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// The controls of the contact form's details tab that its constructor lays out: the contact's
/// name, company and keyword fields (dockLeft) over the grids of its phones (_dockView) and
/// e-mail addresses (dockOffice), which share _pnlView side by side.
/// </summary>
public partial class ContactDetailPage
{
	private IContainer components;
	private Panel dockLeft;
	private Panel _pnlView;
	private Panel _dockView;
	private Panel dockOffice;
	private UltraTextEditor _ultName;
	private UltraTextEditor _ultFirstName;
	private UltraTextEditor _ultMiddleName;
	private UltraTextEditor _ultLastName;
	private UltraTextEditor _ultInitials;
	private UltraTextEditor _ultSuffix;
	private UltraTextEditor _ultNickname;
	private UltraTextEditor _ultCompany;
	private UltraTextEditor _ultJobTitle;
	private UltraTextEditor _ultManagerName;
	private UltraTextEditor _ultAssistantName;
	private UltraTextEditor _ultKeywords;
	private UltraTextEditor _ultGroup;
	private NoteItemView _ultImports;
	private NoteItemView _ultDeletions;

	private void InitializeComponent()
	{
		dockLeft = new Panel();
		_pnlView = new Panel();
		_dockView = new Panel();
		dockOffice = new Panel();
		_ultName = new UltraTextEditor();
		_ultFirstName = new UltraTextEditor();
		_ultMiddleName = new UltraTextEditor();
		_ultLastName = new UltraTextEditor();
		_ultInitials = new UltraTextEditor();
		_ultSuffix = new UltraTextEditor();
		_ultNickname = new UltraTextEditor();
		_ultCompany = new UltraTextEditor();
		_ultJobTitle = new UltraTextEditor();
		_ultManagerName = new UltraTextEditor();
		_ultAssistantName = new UltraTextEditor();
		_ultKeywords = new UltraTextEditor();
		_ultGroup = new UltraTextEditor();
		_ultImports = new NoteItemView();
		_ultDeletions = new NoteItemView();
		((ISupportInitialize)_ultImports).BeginInit();
		((ISupportInitialize)_ultDeletions).BeginInit();
		SuspendLayout();

		// The name fields in a row, then company, job and people, then keywords and group, each
		// under its label.
		UltraTextEditor[] fields = { _ultName, _ultFirstName, _ultMiddleName, _ultLastName, _ultInitials, _ultSuffix, _ultNickname, _ultCompany, _ultJobTitle, _ultManagerName, _ultAssistantName, _ultKeywords, _ultGroup };
		string[] captions = { "Title", "First name", "Middle name", "Last name", "Initials", "Suffix", "Nickname", "Company", "Job title", "Manager", "Assistant", "Keywords", "Group" };
		for (int i = 0; i < fields.Length; i++)
		{
			Label caption = new Label();
			caption.Text = captions[i];
			caption.Location = new Point(8 + (i % 4) * 166, 8 + (i / 4) * 44);
			caption.Size = new Size(160, 16);
			dockLeft.Controls.Add(caption);
			fields[i].Location = new Point(8 + (i % 4) * 166, 24 + (i / 4) * 44);
			fields[i].Size = new Size(160, 21);
			fields[i].TabIndex = i;
			dockLeft.Controls.Add(fields[i]);
		}
		dockLeft.Dock = DockStyle.Top;
		dockLeft.Size = new Size(680, 184);
		dockLeft.TabIndex = 0;

		_ultImports.Dock = DockStyle.Fill;
		_ultImports.TabIndex = 0;
		_dockView.Controls.Add(_ultImports);
		_dockView.Size = new Size(336, 264);
		_dockView.TabIndex = 0;
		_ultDeletions.Dock = DockStyle.Fill;
		_ultDeletions.TabIndex = 0;
		dockOffice.Controls.Add(_ultDeletions);
		dockOffice.Location = new Point(344, 0);
		dockOffice.Size = new Size(336, 264);
		dockOffice.TabIndex = 1;
		_pnlView.Controls.Add(_dockView);
		_pnlView.Controls.Add(dockOffice);
		_pnlView.Dock = DockStyle.Fill;
		_pnlView.TabIndex = 1;

		Controls.Add(_pnlView);
		Controls.Add(dockLeft);
		Size = new Size(680, 392);
		((ISupportInitialize)_ultImports).EndInit();
		((ISupportInitialize)_ultDeletions).EndInit();
		ResumeLayout(false);
	}
}
