/*
 * A task-entry form tied to a main window, which closes when the owner closes. Static fields carry
 * the window bounds and the three checkbox states from one instance to the next: OnClosed writes
 * them and OnLoad restores them. Escape closes the form. Enter runs the accept handler unless
 * focus is in the multi-line body box.
 */
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

public partial class OptionsForm2 : Form
{
	private UltraButton selectButton;

	private TextBox selectionTextBox;

	private TextBox bodyTextBox;

	private UltraButton acceptButton;

	private UltraButton closeButton;

	private Infragistics.Win.UltraWinEditors.UltraCheckEditor firstCheckBox;

	private Infragistics.Win.UltraWinEditors.UltraCheckEditor thirdCheckBox;

	private Label topLabel;

	private Label firstFieldLabel;

	private TextBox firstFieldTextBox;

	private Label dateLabel;

	private DateTimeEditor2 dateEditor;

	private UltraButton lookupButton;

	private Infragistics.Win.UltraWinEditors.UltraCheckEditor secondCheckBox;

	private Label secondFieldLabel;

	private TextBox secondFieldTextBox;

	private ChartSelectorCombo lookupComboEditor;

	private UltraButton actionButton;

	private Container components = null;

	private ViewContext viewContext = null;

	private WindowBoundsTracker layoutState;

	/// <summary>
	/// Static, so these are shared by all instances; savedFirstChecked starts true to match the
	/// designer default.
	/// </summary>
	private static bool hasSavedBounds;

	private static Point savedLocation;

	private static System.Drawing.Size savedSize;

	private static bool savedFirstChecked = true;

	private static bool savedThirdChecked;

	private static bool savedSecondChecked;

	private Guid firstId = Guid.Empty;

	private Guid secondId = Guid.Empty;

	private Guid thirdId;

	private MainForm2 mainWindow;

	/// <summary>
	/// Quick task entry over the model, for the main window (which it closes with).
	/// </summary>
	public OptionsForm2(MainForm2 owner, ViewContext context)
	{
		InitializeComponent();
		layoutState = new WindowBoundsTracker(this);
		this.viewContext = context;
		this.mainWindow = owner;
		FillContexts();
		// These handlers are removed in Dispose, so the owner does not keep calling into a
		// disposed form.
		if (owner != null)
		{
			owner.Closed += OnOwnerClosed;
			owner.Closing += OnOwnerClosing;
		}
	}

	protected override void OnClosed(EventArgs e)
	{
		// Bounds are read from the tracker rather than the form, so the restored values match what
		// the tracker recorded.
		hasSavedBounds = layoutState.HasBounds;
		savedLocation = layoutState.Location;
		savedSize = layoutState.Size;
		base.OnClosed(e);
		savedFirstChecked = firstCheckBox.Checked;
		savedThirdChecked = thirdCheckBox.Checked;
		savedSecondChecked = secondCheckBox.Checked;
	}

	protected override void OnClosing(CancelEventArgs e)
	{
		base.OnClosing(e);
		// Focus returns to the main window only when the third box is checked, the close was not
		// cancelled, and the window still exists.
		if (thirdCheckBox.Checked && !e.Cancel && this.mainWindow != null && !this.mainWindow.IsDisposed)
		{
			Dalriza.Common.Win32.User32.SetForegroundWindow(this.mainWindow.Handle);
		}
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		if (hasSavedBounds)
		{
			base.Location = savedLocation;
			base.Size = savedSize;
		}
		firstCheckBox.Checked = savedFirstChecked;
		thirdCheckBox.Checked = savedThirdChecked;
		secondCheckBox.Checked = savedSecondChecked;
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		Keys? obj = keyData;
		Keys? nullable = (obj == Keys.Escape) ? obj : null;
		if (nullable.GetValueOrDefault() == Keys.Escape && nullable.HasValue)
		{
			this.Close();
		}
		else
		{
			obj = keyData;
			nullable = ((obj == Keys.Return) ? obj : null);
			// The body box accepts Return for new lines, so it is excluded here. Returning true
			// stops the base class from also clicking AcceptButton, which would run b a second
			// time.
			if (nullable.GetValueOrDefault() == Keys.Return && nullable.HasValue && !((object)this.ActiveControl == this.bodyTextBox))
			{
				b(this.acceptButton, EventArgs.Empty);
				return true;
			}
		}
		return base.ProcessDialogKey(keyData);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Unhooking before dropping the reference keeps the owner's events from reaching this
			// form after disposal.
			if (this.mainWindow != null)
			{
				this.mainWindow.Closed -= OnOwnerClosed;
				this.mainWindow.Closing -= OnOwnerClosing;
				this.mainWindow = null;
			}
			this.viewContext = null;
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ResourceManager resources = new ResourceManager(typeof(OptionsForm2));
		this.selectButton = new UltraButton();
		this.selectionTextBox = new TextBox();
		this.bodyTextBox = new TextBox();
		this.acceptButton = new UltraButton();
		this.closeButton = new UltraButton();
		this.firstCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.thirdCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.topLabel = new Label();
		this.firstFieldLabel = new Label();
		this.firstFieldTextBox = new TextBox();
		this.dateLabel = new Label();
		this.dateEditor = new DateTimeEditor2();
		this.lookupButton = new UltraButton();
		this.secondCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.secondFieldLabel = new Label();
		this.secondFieldTextBox = new TextBox();
		this.lookupComboEditor = new ChartSelectorCombo();
		this.actionButton = new UltraButton();
		((System.ComponentModel.ISupportInitialize)(dateEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(lookupComboEditor)).BeginInit();
		this.SuspendLayout();
		this.selectButton.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.selectButton.Location = new Point(8, 264);
		this.selectButton.Name = StringDecoder.DecodeString("7\n;(?4.\u0018/..54");
		this.selectButton.TabIndex = 10;
		this.selectButton.Text = StringDecoder.DecodeString("|\n(50?9.ttt");
		this.selectButton.Click += d;
		this.selectionTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
		this.selectionTextBox.Location = new Point(88, 264);
		this.selectionTextBox.Name = StringDecoder.DecodeString("7\n;(?4.\n;.2");
		this.selectionTextBox.ReadOnly = true;
		this.selectionTextBox.Size = new System.Drawing.Size(472, 20);
		this.selectionTextBox.TabIndex = 11;
		this.selectionTextBox.TabStop = false;
		this.selectionTextBox.Text = StringDecoder.DecodeString("");
		this.bodyTextBox.AcceptsReturn = true;
		this.bodyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
		this.bodyTextBox.Font = new Font(StringDecoder.DecodeString("\u00195/(3?(z\u0014?-"), 8.150944f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.bodyTextBox.Location = new Point(8, 24);
		this.bodyTextBox.Multiline = true;
		this.bodyTextBox.Name = StringDecoder.DecodeString("7\u000E;)1)\u001F>3.5(");
		this.bodyTextBox.ScrollBars = ScrollBars.Both;
		this.bodyTextBox.Size = new System.Drawing.Size(552, 168);
		this.bodyTextBox.TabIndex = 1;
		this.bodyTextBox.Text = StringDecoder.DecodeString("");
		this.acceptButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
		this.acceptButton.Location = new Point(400, 363);
		this.acceptButton.Name = StringDecoder.DecodeString("7\u001B>>\u0018/..54");
		this.acceptButton.TabIndex = 15;
		this.acceptButton.Text = StringDecoder.DecodeString("|\u001B>>");
		this.acceptButton.Click += b;
		this.closeButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
		this.closeButton.Location = new Point(488, 363);
		this.closeButton.Name = StringDecoder.DecodeString("7\u001965)?\u0018/..54");
		this.closeButton.TabIndex = 16;
		this.closeButton.Text = StringDecoder.DecodeString("\u001965)?");
		this.closeButton.Click += OnCloseButtonClick;
		this.firstCheckBox.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.firstCheckBox.Checked = true;
		this.firstCheckBox.CheckState = CheckState.Checked;
		this.firstCheckBox.Location = new Point(8, 296);
		this.firstCheckBox.Name = StringDecoder.DecodeString("7\u0017/6.3\u000E;)1\u001F4.(#\u00185\"");
		this.firstCheckBox.Size = new System.Drawing.Size(352, 20);
		this.firstCheckBox.TabIndex = 12;
		this.firstCheckBox.Text = StringDecoder.DecodeString("");
		this.firstCheckBox.UseMnemonics = true;
		this.thirdCheckBox.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.thirdCheckBox.Location = new Point(8, 343);
		this.thirdCheckBox.Name = StringDecoder.DecodeString("7\u001B9.3,;.?\u001B\n\u00185\"");
		this.thirdCheckBox.Size = new System.Drawing.Size(352, 20);
		this.thirdCheckBox.TabIndex = 14;
		this.thirdCheckBox.Text = StringDecoder.DecodeString("");
		this.thirdCheckBox.UseMnemonics = true;
		this.topLabel.Location = new Point(8, 8);
		this.topLabel.Name = StringDecoder.DecodeString("");
		this.topLabel.TabIndex = 0;
		this.topLabel.Text = StringDecoder.DecodeString("");
		this.firstFieldLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.firstFieldLabel.Location = new Point(40, 200);
		this.firstFieldLabel.Name = StringDecoder.DecodeString("");
		this.firstFieldLabel.Size = new System.Drawing.Size(56, 23);
		this.firstFieldLabel.TabIndex = 2;
		this.firstFieldLabel.Text = StringDecoder.DecodeString("\n|(35(3.#`");
		this.firstFieldLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.firstFieldTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.firstFieldTextBox.Location = new Point(88, 200);
		this.firstFieldTextBox.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
		this.firstFieldTextBox.Size = new System.Drawing.Size(56, 20);
		this.firstFieldTextBox.TabIndex = 3;
		this.firstFieldTextBox.Text = StringDecoder.DecodeString("");
		this.dateLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.dateLabel.Location = new Point(344, 200);
		this.dateLabel.Name = StringDecoder.DecodeString("");
		this.dateLabel.Size = new System.Drawing.Size(56, 23);
		this.dateLabel.TabIndex = 6;
		this.dateLabel.Text = StringDecoder.DecodeString("|\u001E?;>634?`");
		this.dateLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.dateEditor.ShowCheckBox = true;
		this.dateEditor.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.dateEditor.DateTime = new DateTime(2001, 1, 1, 0, 0, 0, 0);
		this.dateEditor.Value = null;
		this.dateEditor.Location = new Point(400, 200);
		this.dateEditor.Name = StringDecoder.DecodeString("7\u001E?;>634?\u001F>3.5(");
		this.dateEditor.NullText = StringDecoder.DecodeString("\u001454?");
		this.dateEditor.Size = new System.Drawing.Size(160, 21);
		this.dateEditor.TabIndex = 7;
		this.lookupButton.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.lookupButton.Location = new Point(8, 232);
		this.lookupButton.Name = StringDecoder.DecodeString("7\u001954.?\".\u0018/..54");
		this.lookupButton.TabIndex = 8;
		this.lookupButton.TabStop = false;
		this.lookupButton.Text = StringDecoder.DecodeString("|\u001954.?\".ttt");
		this.lookupButton.Click += OnLookupButtonClick;
		this.secondCheckBox.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.secondCheckBox.Location = new Point(8, 320);
		this.secondCheckBox.Name = StringDecoder.DecodeString("7\u0015*?4\u00134<5(7;.354\u001C5(7\u00185\"");
		this.secondCheckBox.Size = new System.Drawing.Size(352, 20);
		this.secondCheckBox.TabIndex = 13;
		this.secondCheckBox.Text = StringDecoder.DecodeString("");
		this.secondCheckBox.UseMnemonics = true;
		this.secondFieldLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.secondFieldLabel.Location = new Point(152, 200);
		this.secondFieldLabel.Name = StringDecoder.DecodeString("");
		this.secondFieldLabel.Size = new System.Drawing.Size(40, 23);
		this.secondFieldLabel.TabIndex = 4;
		this.secondFieldLabel.Text = StringDecoder.DecodeString("|\u001F<<5(.`");
		this.secondFieldLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.secondFieldTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
		this.secondFieldTextBox.Location = new Point(192, 200);
		this.secondFieldTextBox.Name = StringDecoder.DecodeString("7\u001F<<5(.\u001F>3.5(");
		this.secondFieldTextBox.Size = new System.Drawing.Size(144, 20);
		this.secondFieldTextBox.TabIndex = 5;
		this.secondFieldTextBox.Text = StringDecoder.DecodeString("");
		this.lookupComboEditor.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);
		this.lookupComboEditor.AutoCompleteList = true;
		this.lookupComboEditor.SetAutoSuggest(true);
		this.lookupComboEditor.Location = new Point(88, 232);
		this.lookupComboEditor.MaxDropDownItems = 16;
		this.lookupComboEditor.Name = StringDecoder.DecodeString("7\u001954.?\".\u001F>3.5(");
		this.lookupComboEditor.Size = new System.Drawing.Size(472, 21);
		this.lookupComboEditor.TabIndex = 9;
		this.actionButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
		this.actionButton.Location = new Point(456, 296);
		this.actionButton.Name = StringDecoder.DecodeString("7\u0019(?;.?\n(50?9.\u0018/..54");
		this.actionButton.Size = new System.Drawing.Size(104, 23);
		this.actionButton.TabIndex = 17;
		this.actionButton.Text = StringDecoder.DecodeString("");
		this.actionButton.Click += OnActionButtonClick;
		base.AcceptButton = this.acceptButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(568, 394);
		this.Controls.Add(this.actionButton);
		this.Controls.Add(this.lookupComboEditor);
		this.Controls.Add(this.secondFieldTextBox);
		this.Controls.Add(this.secondFieldLabel);
		this.Controls.Add(this.lookupButton);
		this.Controls.Add(this.dateEditor);
		this.Controls.Add(this.dateLabel);
		this.Controls.Add(this.firstFieldTextBox);
		this.Controls.Add(this.firstFieldLabel);
		this.Controls.Add(this.thirdCheckBox);
		this.Controls.Add(this.firstCheckBox);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.acceptButton);
		this.Controls.Add(this.bodyTextBox);
		this.Controls.Add(this.selectionTextBox);
		this.Controls.Add(this.selectButton);
		this.Controls.Add(this.topLabel);
		this.Controls.Add(this.secondCheckBox);
		this.Icon = (Icon)resources.GetObject(StringDecoder.DecodeString("~.23)t\u0013954"));
		this.Name = StringDecoder.DecodeString("\u000B/391\u000E;)1\u001F4.(#\u001C5(7");
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringDecoder.DecodeString("");
		((System.ComponentModel.ISupportInitialize)(dateEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(lookupComboEditor)).EndInit();
		this.ResumeLayout(false);
	}

	private void OnOwnerClosed(object sender, EventArgs e)
	{
		this.Close();
	}

	private void OnCloseButtonClick(object sender, EventArgs e)
	{
		this.Close();
	}

	private void OnLookupButtonClick(object sender, EventArgs e)
	{
		// Replaces the combo's text with whatever FindMasterContext returns for the current text.
		this.lookupComboEditor.Text = this.viewContext.FindMasterContext(this.lookupComboEditor.Text);
	}

	private void OnActionButtonClick(object sender, EventArgs e)
	{
		// Each click opens a separate modeless form; none are tracked or reused.
		new CloneDatabaseForm(this.viewContext, null).Show();
	}

	private void OnOwnerClosing(object sender, CancelEventArgs e)
	{
		// The default button is No, so pressing Enter cancels the owner's close.
		DialogResult dialogResult = MessageBox.Show(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
		if (dialogResult == DialogResult.No)
		{
			e.Cancel = true;
		}
	}
}
