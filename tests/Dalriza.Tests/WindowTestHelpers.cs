using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Commands = Dalriza.Achieve.Commands;

namespace Dalriza.Tests
{
    // What the job tests share: the main window shown over a model, a command run from it, the open
    // form of a type, the first control of a type inside a control, a private field of an object, a key
    // pressed on a control, and the answer to a message box.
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

        public static void Run(MainForm2 form, Commands id)
        {
            form.RouteCommand(new CommandArgs((long) id), CommandHandleCode.Execute, null);
            Application.DoEvents();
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

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T) Field(owner, name);
        }

        // Raises the control's KeyDown for the key, as a key pressed on it does.
        public static void KeyDown(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        // Runs the action and answers the first message box it shows; the box's caption, null when none showed.
        public static string Answer(DialogResult answer, System.Action action)
        {
            string asked = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                        if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                        {
                            timer.Stop();
                            asked = open.Text;
                            open.DialogResult = answer;
                            return;
                        }
                };
                timer.Start();
                action();
            }
            return asked;
        }
    }
}
