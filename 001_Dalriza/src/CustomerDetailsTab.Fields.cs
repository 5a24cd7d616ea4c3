using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// The controls of the contact form's customer details tab that its constructor lays out: the
/// contact's customer fields and notes (detailsPanel) over the grid of its important dates
/// (sourcesPanel).
/// </summary>
public partial class CustomerDetailsTab
{
	private Panel mainPanel;
	private Panel sourcesPanel;
	private Panel detailsPanel;
	private NoteItemView grid2;
	private UltraTextEditor txtCustomerId;
	private UltraTextEditor txtLanguagePrimary;
	private UltraTextEditor hobbies;
	private UltraTextEditor txtReferredBy;
	private UltraTextEditor txtSpouse;
	private UltraTextEditor children;
	private UltraTextEditor department;
	private UltraTextEditor profession;
	private RecordTextEditor notes;

	private void InitializeComponent()
	{
		mainPanel = new Panel();
		sourcesPanel = new Panel();
		detailsPanel = new Panel();
		grid2 = new NoteItemView();
		txtCustomerId = new UltraTextEditor();
		txtLanguagePrimary = new UltraTextEditor();
		hobbies = new UltraTextEditor();
		txtReferredBy = new UltraTextEditor();
		txtSpouse = new UltraTextEditor();
		children = new UltraTextEditor();
		department = new UltraTextEditor();
		profession = new UltraTextEditor();
		notes = new RecordTextEditor();
		((ISupportInitialize)grid2).BeginInit();
		SuspendLayout();

		// Two columns of fields, the notes under them.
		UltraTextEditor[] fields = { txtCustomerId, txtLanguagePrimary, hobbies, txtReferredBy, txtSpouse, children, department, profession };
		for (int i = 0; i < fields.Length; i++)
		{
			fields[i].Location = new Point(8 + (i % 2) * 336, 8 + (i / 2) * 28);
			fields[i].Size = new Size(328, 21);
			fields[i].TabIndex = i;
			detailsPanel.Controls.Add(fields[i]);
		}
		notes.Location = new Point(8, 120);
		notes.Size = new Size(664, 64);
		notes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		notes.TabIndex = fields.Length;
		detailsPanel.Controls.Add(notes);
		detailsPanel.Location = new Point(0, 0);
		detailsPanel.Size = new Size(680, 192);
		detailsPanel.TabIndex = 0;

		grid2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		grid2.Location = new Point(8, 8);
		grid2.Size = new Size(664, 176);
		grid2.TabIndex = 0;
		sourcesPanel.Controls.Add(grid2);
		sourcesPanel.Location = new Point(0, 200);
		sourcesPanel.Size = new Size(680, 192);
		sourcesPanel.TabIndex = 1;

		mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		mainPanel.Controls.Add(detailsPanel);
		mainPanel.Controls.Add(sourcesPanel);
		mainPanel.Location = new Point(0, 0);
		mainPanel.Size = new Size(680, 392);
		Controls.Add(mainPanel);
		Size = new Size(680, 392);
		((ISupportInitialize)grid2).EndInit();
		ResumeLayout(false);
	}
}
