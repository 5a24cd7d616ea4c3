using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The paging part of the wizard form: moving between its tabs, the page shown, and the form-level
/// data the wizards load, save and confirm on closing.
/// </summary>
public partial class WizardForm2
{
    /// <summary>The page of the selected tab (the registered page that sits on it).</summary>
    protected DetailInformationFormBase ActiveFormPage
    {
        get
        {
            ActiproSoftware.UIStudio.TabStrip.TabStrip strip = TabStrip;
            if (strip == null || strip.SelectedTab == null)
                return null;
            foreach (DetailInformationFormBase page in GetTabs())
            {
                for (Control parent = page.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent == strip.SelectedTab)
                        return page;
                }
            }
            return null;
        }
    }

    /// <summary>Selects the next tab; with wrap, the first one after the last.</summary>
    protected void NextTab(bool wrap)
    {
        ActiproSoftware.UIStudio.TabStrip.TabStrip strip = TabStrip;
        if (strip == null || strip.TabPages.Count == 0)
            return;
        if (strip.SelectedIndex < strip.TabPages.Count - 1)
            strip.SelectedIndex = strip.SelectedIndex + 1;
        else if (wrap)
            strip.SelectedIndex = 0;
    }

    /// <summary>Selects the previous tab; with wrap, the last one before the first.</summary>
    protected void PreviousTab(bool wrap)
    {
        ActiproSoftware.UIStudio.TabStrip.TabStrip strip = TabStrip;
        if (strip == null || strip.TabPages.Count == 0)
            return;
        if (strip.SelectedIndex > 0)
            strip.SelectedIndex = strip.SelectedIndex - 1;
        else if (wrap)
            strip.SelectedIndex = strip.TabPages.Count - 1;
    }

    /// <summary>Asked before the form closes: Yes saves and closes, No closes without saving, Cancel stays open.</summary>
    protected virtual DialogResult VerifyClose()
    {
        return DialogResult.Yes;
    }

    /// <summary>Loads the data the form keeps beside its pages; false stops the form from opening.</summary>
    protected virtual bool LoadFormGeneralData()
    {
        return true;
    }

    /// <summary>Saves the data the form keeps beside its pages (after the pages have saved).</summary>
    protected virtual void SaveFormGeneralData()
    {
    }

    /// <summary>Saves the pages, then the form's own data. False when a page refused.</summary>
    public bool Save()
    {
        if (!SaveRecord())
            return false;
        SaveFormGeneralData();
        return true;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (!LoadFormGeneralData())
            Close();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        base.OnClosing(e);
        if (e.Cancel)
            return;
        DialogResult answer = VerifyClose();
        if (answer == DialogResult.Cancel)
            e.Cancel = true;
        else if (answer == DialogResult.Yes && SaveOnClose && !Save())
            e.Cancel = true;
    }
}
