// Stand-in for Microsoft.Office.Interop.Outlook.Application, NameSpace, Explorer and Selection (mail client interop, not in the tree):
// the mail client is a host program; here it is an in-memory store of folders and items, one per process, that every
// Application created by the program opens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public Application() { }

        public NameSpace Session { get { return NameSpace.Store; } }

        public string Version { get { return typeof(Application).Assembly.GetName().Version.ToString(); } }

        /// <summary>The explorer of the folder window opened by MAPIFolder.Display, or null when none is open.</summary>
        public Explorer ActiveExplorer()
        {
            return FolderWindow.Open != null ? new Explorer(FolderWindow.Open) : null;
        }
    }

    public class NameSpace
    {
        internal static readonly NameSpace Store = new NameSpace();

        private readonly MAPIFolder root;
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> defaults = new Dictionary<OlDefaultFolders, MAPIFolder>();

        private NameSpace()
        {
            string storeId = Guid.NewGuid().ToString("N");
            root = new MAPIFolder("Personal Folders", OlItemType.olMailItem, storeId, this);
            Folders = new Folders(this, new List<MAPIFolder> { root });
            defaults[OlDefaultFolders.olFolderInbox] = root.Folders.Add("Inbox", OlDefaultFolders.olFolderInbox);
            defaults[OlDefaultFolders.olFolderCalendar] = root.Folders.Add("Calendar", OlDefaultFolders.olFolderCalendar);
            defaults[OlDefaultFolders.olFolderContacts] = root.Folders.Add("Contacts", OlDefaultFolders.olFolderContacts);
            defaults[OlDefaultFolders.olFolderTasks] = root.Folders.Add("Tasks", OlItemType.olTaskItem);
        }

        /// <summary>The top folders of the stores (one store here).</summary>
        public Folders Folders { get; private set; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            return defaults[folderType];
        }

        /// <summary>Finds a saved item by its entry id in any folder; throws like the host when there is none.</summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            OutlookItem found = Find(root, EntryIDItem);
            if (found == null)
            {
                throw new COMException("The item could not be found: " + EntryIDItem);
            }
            return found;
        }

        private static OutlookItem Find(MAPIFolder folder, string entryId)
        {
            foreach (OutlookItem item in folder.Contents)
            {
                if (item.EntryID == entryId) return item;
            }
            foreach (MAPIFolder sub in folder.Folders.List)
            {
                OutlookItem found = Find(sub, entryId);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Lets the user choose a folder; null when the dialog is cancelled.</summary>
        public MAPIFolder PickFolder()
        {
            return FolderWindow.Pick(root);
        }
    }

    public class Explorer
    {
        private readonly FolderWindow window;

        internal Explorer(FolderWindow window) { this.window = window; }

        /// <summary>The items selected in the folder window.</summary>
        public Selection Selection { get { return new Selection(window.SelectedItems()); } }
    }

    public class Selection : IEnumerable
    {
        private readonly List<OutlookItem> items;

        internal Selection(List<OutlookItem> items) { this.items = items; }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
