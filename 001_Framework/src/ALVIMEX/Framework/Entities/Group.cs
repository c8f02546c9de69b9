/*
 * Plain data holder for one group row: its id, name and description, plus integer flags that mark
 * which roles the group has.
 */
namespace ALVIMEX.Framework.Entities
{
    public class Group
    {
        public int group_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public int is_kdmonitor_group { get; set; }
        public int is_collector_group { get; set; }
        public int is_editor_group { get; set; }
        public int is_kdnotes_group { get; set; }
        public int is_master_group { get; set; }
    }
}
