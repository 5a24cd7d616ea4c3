using System.Windows.Forms;

namespace Dalriza.Tests
{
    // What the job tests share: the main window shown over a model, the open form of a type, and
    // the first control of a type inside a control.
    static class WindowTestHelpers
    {
        public static MainForm2 Show(ViewContext context)
        {
            MainForm2 form = new MainForm2(context);
            form.WindowState = FormWindowState.Normal;
            form.Show();
            Application.DoEvents();
            return form;
        }

        // The form of the type opened last (a form an earlier test left open is not taken).
        public static T OpenForm<T>() where T : Form
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i] is T)
                    return (T) Application.OpenForms[i];
            }
            return null;
        }

        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = control as T ?? Find<T>(control);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
