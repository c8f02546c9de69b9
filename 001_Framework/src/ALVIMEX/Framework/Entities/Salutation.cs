/*
 * Pairs an id with the text of one salutation option.
 */
namespace ALVIMEX.Framework.Entities
{
    public class Salutation
    {
        public int salutation_id { get; set; }
        public string salutation { get; set; }
    }
}
