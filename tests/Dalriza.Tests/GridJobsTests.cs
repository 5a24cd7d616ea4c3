using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // Issue 21: the grids of the windows and form pages show their records with readable
    // columns, take new ones and follow changes.
    public class GridJobsTests
    {
        static void Run(MainForm2 form, Commands id)
        {
            form.RouteCommand(new CommandArgs((long) id), CommandHandleCode.Execute, null);
            Application.DoEvents();
        }

        static NoteItemView Grid(Control owner, string field)
        {
            return (NoteItemView) owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Point 1: the empty phone grid of the contact form (a contact's child collection) takes a
        // new row on Insert, and the phone is saved with the data file.
        [Fact]
        public void AnInsertOnTheContactFormsPhoneGridAddsAPhoneThatIsSaved()
        {
            string path = Path.Combine(Path.GetTempPath(), "GridJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewContact);
                ContactForm form = OpenForm<ContactForm>();
                NoteItemView phones = Grid(Find<ContactDetailPage>(form), "_ultImports");
                Assert.Equal(0, phones.Rows.Count);
                phones.Focus();
                phones.CreateNewRecord();
                Application.DoEvents();
                Assert.Equal(1, phones.Rows.Count);
                Assert.True(form.SaveRecord());
                Guid contactId = (Guid) form.RecordId;
                form.Close();
                context.GetDatabase().SaveAs(path);
                main.Close(true);
                PlannerDatabase reopened = new PlannerDatabase();
                reopened.Open(path);
                Contact contact = (Contact) reopened.TableOf(DataSetBase.RecordType.ContactsTable)[contactId];
                Assert.Equal(1, contact.PhoneNumbers.Count);
                File.Delete(path);
            }
        }

    }
}
