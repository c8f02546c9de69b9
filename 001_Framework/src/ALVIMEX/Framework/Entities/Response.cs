/*
 * Envelope types for service replies. Each pairs a status string with a message payload whose type
 * depends on the reply: a plain string for agent replies and a list of entities for the rest.
 */
using System.Collections.Generic;

namespace ALVIMEX.Framework.Entities
{
    public class ResponseAgent
    {
        public string status { get; set; } 
        public string message { get; set; }
        /// <summary>
        /// Only the agent reply has an extra field, and its id arrives as a string, not an int.
        /// </summary>
        public string agent_id { get; set; }
    }
    public class ResponseAgentStates
    {
        public string status { get; set; }
        public List<AgentState> message { get; set; }
    }
    public class ResponseCustomers
    {
        public string status { get; set; }
        public List<Customer> message { get; set; }
    }
    public class ResponseGroups
    {
        public string status { get; set; }
        public List<Group> message { get; set; }
    }
    public class ResponseNoteUsers
    {
        public string status { get; set; }
        public List<NoteUser> message { get; set; }
    }
    public class ResponseNotes
    {
        public string status { get; set; }
        public List<Note> message { get; set; }
    }
    public class ResponseSalutations
    {
        public string status { get; set; }
        public List<Salutation> message { get; set; }
    }
}
