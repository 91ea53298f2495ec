/*
 * Holds a group's id and title, fixed at construction and shared by its items.
 */
namespace shahrestan
{
    public class Group
    {
        public Group(int id, string title)
        {
            this.id = id;
            this.title = title;
        }
        public int id { get; private set; }
        public string title { get; private set; }
    }
}
