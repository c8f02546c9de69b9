/*
 * Flat record of one agent with their group's name, id and notes flag, plus a short display name.
 */
namespace ALVIMEX.Framework.Entities
{
    public class NoteUser
    {
        public int agent_id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string group_name { get; set; }
        public int group_id { get; set; }
        public int is_kdnotes_group { get; set; }
        public string short_name { get; set; }
    }
}
