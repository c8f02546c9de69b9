/*
 * Declares an empty class with no members or behaviour.
 */
namespace ALVIMEX.Framework.Entities
{
    public class AgentState
    {
    }
}
