/*
 * Reads the item list once, on first request, from Data.txt in the program's base directory, and
 * keeps it for the rest of the process. Each line yields one Item that is linked to a Group object
 * shared by all items of that group. Lookups by id and the full item list are served from two
 * dictionaries that the constructor fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace shahrestan
{
    /// <summary>
    /// The questionnaire's groups and items, read once from Data.txt beside the program: one line
    /// an item, groupId, groupTitle, itemId, itemTitle and level, separated by tabs.
    /// </summary>
    public class Data
    {
        private static Data instance;
        private Dictionary<int, Group> groups = new Dictionary<int, Group>();
        private Dictionary<int, Item> items = new Dictionary<int, Item>();

        private Data(string fileAddress)
        {
            foreach (string line in File.ReadAllLines(fileAddress, Encoding.UTF8))
            {
                string[] f = line.Split('\t');
                int groupId = int.Parse(f[0]);
                // A group is built from the first line that names its id, and titles on later
                // lines of that group are ignored.
                if (!groups.ContainsKey(groupId))
                {
                    groups[groupId] = new Group(groupId, f[1]);
                }
                int itemId = int.Parse(f[2]);
                // A repeated item id replaces the earlier item. A non-numeric id, or a level text
                // that Enum.Parse cannot read, throws and stops loading.
                items[itemId] = new Item(itemId, f[3], groups[groupId], (ModakheleLevel)Enum.Parse(typeof(ModakheleLevel), f[4]));
            }
        }

        public static Data getInstance()
        {
            if (instance == null)
            {
                instance = new Data(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data.txt"));
            }
            return instance;
        }

        public Group getGroupById(int id)
        {
            return groups[id];
        }

        public Item getItemById(int id)
        {
            return items[id];
        }

        public IEnumerable<Item> getItems()
        {
            return items.Values;
        }
    }
}
