/*
 * Data holder for a user's security identifier, machine name and user name.
 */
namespace ALVIMEX.Framework.Entities
{
    public class Agent
    {
        public string security_identifier { get; set; }
        public string pc_machine_name { get; set; }
        public string pc_user_name { get; set; }
    }
}
