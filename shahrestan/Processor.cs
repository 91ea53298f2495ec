using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace shahrestan
{
    /// <summary>
    /// One health house, read from its file: a first line of daneshgah, shahrestan, markaz,
    /// khaneBehdasht and date, then a line groupId, itemId, score for each scored item, all
    /// separated by tabs.
    /// </summary>
    public class Processor
    {
        public Processor(string fileAddress)
        {
            string[] lines = File.ReadAllLines(fileAddress, Encoding.UTF8);
            string[] head = lines[0].Split('\t');
            Daneshgah = head[0];
            Shahrestan = head[1];
            Markaz = head[2];
            KhaneBehdasht = head[3];
            Date = head[4];

            // ((groupId, itemId), score), highest score first.
            sortedScores = lines.Skip(1).Select(l => l.Split('\t'))
                .Select(f => Tuple.Create(Tuple.Create(int.Parse(f[0]), int.Parse(f[1])), double.Parse(f[2], CultureInfo.InvariantCulture)))
                .OrderByDescending(s => s.Item2).ToList();
        }
        public string Daneshgah { get; private set; }
        public string Shahrestan { get; private set; }
        public string Markaz { get; private set; }
        public string KhaneBehdasht { get; private set; }
        public string Date { get; private set; }
        public List<Tuple<Tuple<int, int>, double>> sortedScores { get; private set; }
    }
}
