/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace ALVIMEX.Framework.Entities
{
    public class Customer
    {
    }
}
