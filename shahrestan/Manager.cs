using System;
using System.Collections.Generic;
using System.Linq;

namespace shahrestan
{
    /// <summary>
    /// The county's view of its health houses.
    /// </summary>
    public class Manager
    {
        public Manager(List<Processor> processList)
        {
            if (processList.Count > 0)
            {
                Daneshgah = processList[0].Daneshgah;
                Shahrestan = processList[0].Shahrestan;
                Date = processList[0].Date;
            }

            // (groupId, itemId) of every item that a house scored, with the number of houses.
            Dictionary<Tuple<int, int>, int> scored = processList.SelectMany(p => p.sortedScores.Select(s => s.Item1).Distinct())
                .GroupBy(k => k).ToDictionary(g => g.Key, g => g.Count());

            // For each group, its scored items with the fraction of the houses that scored them,
            // highest first.
            result = scored.GroupBy(s => s.Key.Item1).ToDictionary(g => g.Key,
                g => g.Select(s => Tuple.Create(s.Key.Item2, (double)s.Value / processList.Count)).OrderByDescending(t => t.Item2).ToList());

            other = new Dictionary<int, Dictionary<int, Item>>();
            foreach (Item item in Data.getInstance().getItems())
            {
                if (scored.ContainsKey(Tuple.Create(item.group.id, item.id)))
                {
                    continue;
                }
                if (!other.ContainsKey(item.group.id))
                {
                    other[item.group.id] = new Dictionary<int, Item>();
                }
                other[item.group.id][item.id] = item;
            }
        }
        public string Daneshgah { get; private set; }
        public string Shahrestan { get; private set; }
        public string Date { get; private set; }
        public Dictionary<int, List<Tuple<int, double>>> result { get; private set; }

        /// <summary>
        /// For each group, its items that no house scored, by item id.
        /// </summary>
        public Dictionary<int, Dictionary<int, Item>> other { get; private set; }

        public ResultItem getResultItem(int groupId, int itemId)
        {
            return new ResultItem(Data.getInstance().getItemById(itemId).level);
        }
    }
}
