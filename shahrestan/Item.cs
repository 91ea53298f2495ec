/*
 * Holds one questionnaire item: its id, its title, the Group it belongs to and its ModakheleLevel,
 * all fixed once constructed.
 */
namespace shahrestan
{
    public class Item
    {
        public Item(int id, string title, Group group, ModakheleLevel level)
        {
            this.id = id;
            this.title = title;
            this.group = group;
            this.level = level;
        }
        public int id { get; private set; }
        public string title { get; private set; }
        public Group group { get; private set; }
        public ModakheleLevel level { get; private set; }
    }
}
