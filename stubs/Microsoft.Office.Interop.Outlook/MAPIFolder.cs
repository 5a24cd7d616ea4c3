// Stand-in for Microsoft.Office.Interop.Outlook.MAPIFolder and Folders (mail client interop, not in the tree):
// folders of the in-memory store, each holding its items and sub-folders.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class MAPIFolder
    {
        internal readonly string Name;
        internal readonly List<OutlookItem> Contents = new List<OutlookItem>();

        internal MAPIFolder(string name, OlItemType defaultItemType, string storeId, object parent)
        {
            Name = name;
            DefaultItemType = defaultItemType;
            StoreID = storeId;
            Parent = parent;
            EntryID = Guid.NewGuid().ToString("N");
            Folders = new Folders(this, new List<MAPIFolder>());
        }

        public string EntryID { get; private set; }

        public string StoreID { get; private set; }

        /// <summary>The folder above, or the NameSpace for a store's top folder.</summary>
        public object Parent { get; private set; }

        public OlItemType DefaultItemType { get; private set; }

        /// <summary>The full path of the folder: two backslashes, then the names from the store's top folder down, backslash separated.</summary>
        public string FolderPath
        {
            get
            {
                MAPIFolder up = Parent as MAPIFolder;
                return up != null ? up.FolderPath + "\\" + Name : "\\\\" + Name;
            }
        }

        public Folders Folders { get; private set; }

        /// <summary>All items saved in the folder.</summary>
        public Items Items { get { return new Items(this, Contents); } }

        /// <summary>Opens a window listing the folder's items; it becomes the application's active explorer.</summary>
        public void Display()
        {
            FolderWindow.Show(this);
        }
    }

    public class Folders
    {
        private readonly object owner;
        internal readonly List<MAPIFolder> List;

        internal Folders(object owner, List<MAPIFolder> list)
        {
            this.owner = owner;
            List = list;
        }

        /// <summary>Creates a sub-folder; the type (a default folder kind or an item type) sets the kind of items it holds.</summary>
        public MAPIFolder Add(string Name, object Type)
        {
            MAPIFolder parent = owner as MAPIFolder;
            if (parent == null)
            {
                throw new COMException("Cannot add a store here.");
            }
            foreach (MAPIFolder f in List)
            {
                if (string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase))
                {
                    throw new COMException("A folder named " + Name + " already exists.");
                }
            }
            OlItemType itemType = parent.DefaultItemType;
            if (Type is OlItemType)
            {
                itemType = (OlItemType)Type;
            }
            else if (Type is OlDefaultFolders)
            {
                switch ((OlDefaultFolders)Type)
                {
                    case OlDefaultFolders.olFolderCalendar: itemType = OlItemType.olAppointmentItem; break;
                    case OlDefaultFolders.olFolderContacts: itemType = OlItemType.olContactItem; break;
                    default: itemType = OlItemType.olMailItem; break;
                }
            }
            MAPIFolder folder = new MAPIFolder(Name, itemType, parent.StoreID, parent);
            List.Add(folder);
            return folder;
        }

        /// <summary>A folder by 1-based position or by name; throws like the host when there is none.</summary>
        public MAPIFolder this[object Index]
        {
            get
            {
                if (Index is int)
                {
                    int i = (int)Index;
                    if (i >= 1 && i <= List.Count) return List[i - 1];
                }
                else
                {
                    string name = Convert.ToString(Index);
                    foreach (MAPIFolder f in List)
                    {
                        if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
                    }
                }
                throw new COMException("The folder " + Index + " could not be found.");
            }
        }
    }
}
