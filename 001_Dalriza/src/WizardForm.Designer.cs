using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The designer part of the getting started wizard: its toolbars manager, status bar, the tab strip
/// with the eight pages, and the Back, Next and Cancel buttons below it.
/// </summary>
public partial class WizardForm
{
    private System.ComponentModel.IContainer components;
    private UltraToolbarsManager barManager;
    private UltraStatusBar ultraStatusBar;
    private TabStrip pageControl;
    private UltraButton previousButton;
    private UltraButton nextButton;
    private UltraButton cancelButton;
    private LogoLinkForm pageTab1;
    private OneLinkForm pageTab2;
    private TwoLinksForm pageTab3;
    private ResultAreasForm pageTab4;
    private FeatureListPanel pageTab5;
    private FormattedLinkForm pageTab6;
    private LinkLabelClickHandler pageTab7;
    private ManagedResourceHolder pageTab8;

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        barManager = new UltraToolbarsManager(components);
        ultraStatusBar = new UltraStatusBar();
        pageControl = new TabStrip();
        previousButton = new UltraButton();
        nextButton = new UltraButton();
        cancelButton = new UltraButton();
        pageTab1 = new LogoLinkForm();
        pageTab2 = new OneLinkForm();
        pageTab3 = new TwoLinksForm();
        pageTab4 = new ResultAreasForm();
        pageTab5 = new FeatureListPanel();
        pageTab6 = new FormattedLinkForm();
        pageTab7 = new LinkLabelClickHandler();
        pageTab8 = new ManagedResourceHolder();
        ((System.ComponentModel.ISupportInitialize) barManager).BeginInit();
        SuspendLayout();

        barManager.DockWithinContainer = this;

        pageControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        pageControl.Location = new Point(0, 0);
        pageControl.Size = new Size(800, 500);
        pageControl.TabIndex = 0;
        Control[] pages = new Control[] { pageTab1, pageTab2, pageTab3, pageTab4, pageTab5, pageTab6, pageTab7, pageTab8 };
        foreach (Control page in pages)
        {
            TabStripPage tab = new TabStripPage();
            tab.Text = page.Text;
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            pageControl.TabPages.Add(tab);
        }
        pageControl.SelectedIndexChanged += new EventHandler(OnPageChanged);

        previousButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        previousButton.Location = new Point(536, 508);
        previousButton.Size = new Size(80, 24);
        previousButton.TabIndex = 1;
        previousButton.Text = "< &Back";
        previousButton.Click += new EventHandler(PreviousButton_Click);

        nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        nextButton.Location = new Point(620, 508);
        nextButton.Size = new Size(80, 24);
        nextButton.TabIndex = 2;
        nextButton.Text = "&Next >";
        nextButton.Click += new EventHandler(NextButton_Click);

        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.Location = new Point(712, 508);
        cancelButton.Size = new Size(80, 24);
        cancelButton.TabIndex = 3;
        cancelButton.Text = "Cancel";
        cancelButton.Click += new EventHandler(CancelButton_Click);

        ultraStatusBar.Dock = DockStyle.Bottom;

        ClientSize = new Size(800, 564);
        Controls.Add(pageControl);
        Controls.Add(previousButton);
        Controls.Add(nextButton);
        Controls.Add(cancelButton);
        Controls.Add(ultraStatusBar);
        MinimumSize = new Size(640, 480);
        StartPosition = FormStartPosition.CenterScreen;
        ((System.ComponentModel.ISupportInitialize) barManager).EndInit();
        ResumeLayout(false);
    }

    private void OnPageChanged(object sender, EventArgs e)
    {
        pageControl_ActiveTabChanged(sender, new TabStripPageEventArgs());
    }
}
