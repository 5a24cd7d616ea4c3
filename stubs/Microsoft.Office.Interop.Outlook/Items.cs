// Stand-in for Microsoft.Office.Interop.Outlook.Items (mail client interop, not in the tree): the items of a folder,
// with Add, Restrict (filters such as "[Start] > '1/2/2024 3:00 PM'", joined by AND / OR) and Sort by a property name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public class Items : IEnumerable
    {
        private readonly MAPIFolder folder;
        private readonly List<OutlookItem> source;
        private PropertyInfo sortProperty;
        private bool sortDescending;

        internal Items(MAPIFolder folder, List<OutlookItem> source)
        {
            this.folder = folder;
            this.source = source;
        }

        /// <summary>Creates an item of the given type for the folder; it enters the folder when saved.</summary>
        public object Add(object Type)
        {
            OlItemType type = Type is OlItemType ? (OlItemType)Type : folder.DefaultItemType;
            switch (type)
            {
                case OlItemType.olAppointmentItem: return new AppointmentItem(folder);
                case OlItemType.olContactItem: return new ContactItem(folder);
                case OlItemType.olTaskItem: return new TaskItem(folder);
                default: return new MailItem(folder);
            }
        }

        /// <summary>A separate collection of the items that meet the filter.</summary>
        public Items Restrict(string Filter)
        {
            List<OutlookItem> result = new List<OutlookItem>();
            foreach (OutlookItem item in Snapshot())
            {
                if (Matches(item, Filter)) result.Add(item);
            }
            Items items = new Items(folder, result);
            items.sortProperty = sortProperty;
            items.sortDescending = sortDescending;
            return items;
        }

        /// <summary>Orders this collection by the named property ("Start" or "[Start]").</summary>
        public void Sort(string Property, object Descending)
        {
            sortProperty = FindProperty(Property);
            sortDescending = Descending is bool && (bool)Descending;
        }

        public IEnumerator GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }

        private List<OutlookItem> Snapshot()
        {
            List<OutlookItem> items = new List<OutlookItem>(source);
            if (sortProperty != null)
            {
                PropertyInfo p = sortProperty;
                // stable order: items lacking the property keep their place at the end
                List<KeyValuePair<int, OutlookItem>> keyed = new List<KeyValuePair<int, OutlookItem>>();
                for (int i = 0; i < items.Count; i++) keyed.Add(new KeyValuePair<int, OutlookItem>(i, items[i]));
                keyed.Sort((a, b) =>
                {
                    bool ha = p.DeclaringType.IsInstanceOfType(a.Value), hb = p.DeclaringType.IsInstanceOfType(b.Value);
                    int c;
                    if (ha && hb)
                    {
                        c = Comparer.Default.Compare(p.GetValue(a.Value, null), p.GetValue(b.Value, null));
                        if (sortDescending) c = -c;
                    }
                    else
                    {
                        c = ha == hb ? 0 : (ha ? -1 : 1);
                    }
                    return c != 0 ? c : a.Key.CompareTo(b.Key);
                });
                items.Clear();
                foreach (KeyValuePair<int, OutlookItem> k in keyed) items.Add(k.Value);
            }
            return items;
        }

        private static PropertyInfo FindProperty(string name)
        {
            string n = name.Trim().TrimStart('[').TrimEnd(']');
            foreach (Type t in new[] { typeof(AppointmentItem), typeof(TaskItem), typeof(ContactItem), typeof(MailItem) })
            {
                PropertyInfo p = t.GetProperty(n, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null) return p;
            }
            throw new COMException("Unknown property: " + name);
        }

        private static readonly Regex Condition = new Regex(
            @"^\s*\[(?<name>[^\]]+)\]\s*(?<op><>|<=|>=|=|<|>)\s*(?:'(?<value>[^']*)'|""(?<value>[^""]*)""|(?<value>\S+))\s*$");

        private static bool Matches(OutlookItem item, string filter)
        {
            foreach (string any in Regex.Split(filter, @"\s+OR\s+", RegexOptions.IgnoreCase))
            {
                bool all = true;
                foreach (string part in Regex.Split(any, @"\s+AND\s+", RegexOptions.IgnoreCase))
                {
                    if (!Test(item, part)) { all = false; break; }
                }
                if (all) return true;
            }
            return false;
        }

        private static bool Test(OutlookItem item, string condition)
        {
            Match m = Condition.Match(condition);
            if (!m.Success)
            {
                throw new COMException("Cannot parse condition: " + condition);
            }
            PropertyInfo p = FindProperty(m.Groups["name"].Value);
            if (!p.DeclaringType.IsInstanceOfType(item))
            {
                return false;
            }
            object actual = p.GetValue(item, null);
            string text = m.Groups["value"].Value;
            object wanted;
            Type t = p.PropertyType;
            if (t == typeof(DateTime)) wanted = DateTime.Parse(text, CultureInfo.InvariantCulture);
            else if (t == typeof(bool)) wanted = bool.Parse(text);
            else if (t.IsEnum) wanted = Enum.ToObject(t, int.Parse(text, CultureInfo.InvariantCulture));
            else wanted = Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
            int c = actual is string
                ? string.Compare((string)actual, (string)wanted, StringComparison.OrdinalIgnoreCase)
                : Comparer.Default.Compare(actual, wanted);
            switch (m.Groups["op"].Value)
            {
                case "=": return c == 0;
                case "<>": return c != 0;
                case "<": return c < 0;
                case ">": return c > 0;
                case "<=": return c <= 0;
                default: return c >= 0;
            }
        }
    }
}
