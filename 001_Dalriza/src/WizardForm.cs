/*
 * Drives a wizard of eight tab pages on top of WizardForm2. The constructor keeps the master form
 * and runs the shared initialization. InitializeFormControls maps tab indexes 0 to 7 to the page
 * tabs and opens on the first. The Next, Previous and Cancel handlers step through the pages or
 * close the form. Closing saves when SaveOnClose is set and keeps the form open if the save fails.
 * After a close, focus goes back to the master form, and each tab change relabels Next and enables
 * Previous only when an earlier page exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using ActiproSoftware.UIStudio.TabStrip;

public partial class WizardForm : WizardForm2
{
    /// <summary>
    /// Assigned once by the static constructor, before any instance is created.
    /// </summary>
    private static AttributeCommandHandler formRegistration;

    /// <summary>
    /// Form that gets focus back after this one closes; OnClosed clears it, so it is activated at
    /// most once.
    /// </summary>
    private Form masterForm;

    public WizardForm(ViewContext view, object instance, Form masterForm) : base(view, false)
    {
        // Runs before the designer controls are built; OnLoad calls it a second time.
        SyncItemRecord.Initialize();
        this.masterForm = masterForm;
        InitializeComponent();

        this.RequiresDatabaseClone = false;
        this.CommonInitialization();
    }
    /// <summary>
    /// Inicia el ejecutable auxiliar ubicado en la carpeta de la aplicación, si existe (with a help
    /// topic, the topic is handed to it).
    /// </summary>
    public static void TechSupportButton_Click(string topic = null)
    {
        // The helper is looked up only in the application's startup folder; if the file is
        // missing, the method does nothing.
        string targetExecutable = System.IO.Path.Combine(Application.StartupPath, StringDecoder.DecodeString("\u001B\n\u000F)?(\u0017;4/;6t*><"));

        if (System.IO.File.Exists(targetExecutable))
        {
            try
            {
                // A null topic is passed as an empty argument string, and any failure to start the
                // process is swallowed, so the method never throws.
                System.Diagnostics.Process.Start(targetExecutable, topic ?? string.Empty);
            }
            catch { }
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        SyncItemRecord.Initialize();
        base.OnLoad(e);
        SyncItemRecord.LogCheckpoint(StringDecoder.DecodeString(string.Empty));
    }
    protected override void CommonInitialization()
    {
        base.CommonInitialization();

        // If there is no tab strip, or its renderer is of another type, the selected-tab fill is
        // left unchanged.
        if (this.TabStrip != null)
        {
            VisualStudio2005DocumentWindowTabStripRenderer renderer = this.TabStrip.Renderer as VisualStudio2005DocumentWindowTabStripRenderer;

            if (renderer != null)
            {
                renderer.TabStripTabSelectedBackgroundFill = new ActiproSoftware.Drawing.SolidColorBackgroundFill(SystemColors.Window);
            }
        }
    }

    protected override void InitializeFormControls()
    {
        //registra cada tab con un control
        this.RegisterTab(0, pageTab1);
        this.RegisterTab(1, pageTab2);
        this.RegisterTab(2, pageTab3);
        this.RegisterTab(3, pageTab4);
        this.RegisterTab(4, pageTab5);
        this.RegisterTab(5, pageTab6);
        this.RegisterTab(6, pageTab7);
        this.RegisterTab(7, pageTab8);

        // The first page is made active before the base class finishes setting up the controls.
        this.SetActiveTab(pageTab1);

        base.InitializeFormControls();
    }

    protected override void UpdateCaption()
    {
        string pageTitle = string.Format(StringDecoder.DecodeString("!j'"), TextFormatter.Format(string.Empty, string.Empty));
        this.Text = pageTitle;
    }

    protected override DialogResult VerifyClose()
    {
        // Always answers Yes, so this check never holds a close back.
        return DialogResult.Yes;
    }

    protected override bool LoadFormGeneralData()
    {
        // The base result is ignored and loading always reports success.
        base.LoadFormGeneralData();
        return true;
    }

    protected override void SaveFormGeneralData()
    {
        base.SaveFormGeneralData();
    }

    protected override void UpdateDocumentViews()
    {
        // Without a document there are no views to refresh, so nothing happens.
        if (Document != null)
        {
            Document.UpdateAllViews();
        }
    }

    #region Dispose de Formulario
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    #endregion

    protected override void OnClosing(CancelEventArgs e)
    {
        base.OnClosing(e);

        // No save is tried when the close has already been cancelled by the base or an earlier
        // handler.
        if (!e.Cancel && this.SaveOnClose)
        {
            bool yes = this.Save();

            if (!yes)
            {
                // A failed save cancels the close, which is why OnClosed runs only after the data
                // was saved or saving was not asked for.
                e.Cancel = true;
            }
        }
    }

    //cerrar el formulario sólo se manda a llamar si todo se guardó bien.
    protected override void OnClosed(EventArgs e)
    {

        base.OnClosed(e);

        // The master may have been disposed while the wizard was open; a master that is an
        // IViewContainer also has its view container activated.
        if (this.masterForm != null && !this.masterForm.IsDisposed)
        {
            this.masterForm.Activate();
            this.masterForm.Focus();
            if (masterForm is IViewContainer)
            {
                ((IViewContainer)masterForm).ActivateViewContainer();
            }
            this.masterForm = null;

        }

    }

    protected override UltraToolbarsManager ToolbarsManager { get { return this.barManager; } }
    protected override UltraStatusBar StatusBar { get { return this.ultraStatusBar; } }
    protected override TabStrip TabStrip { get { return pageControl; } }
    protected override int ApplicationFormId { get { return 240; } }

    /// <summary>
    /// Se encarga de cerrar el formulario cuando se da clicl al boton Cancelar
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        // Save-on-close is cleared before Close, so that OnClosing checks this flag before it
        // decides to save.
        this.SetSaveOnClose(false);
        this.Close();
    }
    /// <summary>
    /// Se encarga de ubicar la pagina anterior
    /// </summary>
    private void PreviousButton_Click(object sender, EventArgs e)
    {
        this.PreviousPage();
    }
    /// <summary>
    /// Se encarga de validar si existe una siguiente pagina o se termina la creacion
    /// </summary>
    private void NextButton_Click(object sender, EventArgs e)
    {
        // On the last page Next closes the form, and OnClosing then saves when SaveOnClose is set.
        if (this.CanMoveToNextPage)
        {
            this.NextPage();
        }
        else
            this.Close();
    }
    private void pageControl_ActiveTabChanged(object sender, ActiproSoftware.UIStudio.TabStrip.TabStripPageEventArgs e)
    {
        // Evaluated again on every tab change, so the button shows one label while a later page
        // exists and the other on the last page.
        if (this.CanMoveToNextPage)
        {
            this.nextButton.Text = TextFormatter.Format(StringDecoder.DecodeString(string.Empty), StringDecoder.DecodeString("|\u0014?\".zd"));
        }
        else
        {
            this.nextButton.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001D\t\0\u0005\u0014?\".\u0018/..54\u001C343)2?>\u000E?\"."), StringDecoder.DecodeString("\u001C3|43)2"));
        }

        if (this.CanMoveToPreviousPage)
        {
            this.previousButton.Enabled = true;
        }
        else
        {
            this.previousButton.Enabled = false;
        }
    }

    static WizardForm()
    {
        // Runs once, before WizardForm is first used, and registers the type with the command
        // handler.
        formRegistration = new AttributeCommandHandler(typeof(WizardForm), null, null);
    }

    public class WizardFormAccessor : WizardForm2.WizardPage
    {
        /// <summary>
        /// Hides the base member of the same name and returns the base InformationForm cast to
        /// WizardForm; the cast throws if the page belongs to another form type.
        /// </summary>
        protected new WizardForm GetRecordTypeCode()
        {
            return (WizardForm)base.InformationForm;
        }

        public WizardFormAccessor()
        {
        }

        /// <summary>The document the page's data lands in.</summary>
        protected ViewContext FrameWrk()
        {
            return GetDocument();
        }
    }
}
