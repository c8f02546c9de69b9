/*
 * Carries one imported customer row: a customer identifier and a company name, both nullable.
 */
namespace ALVIMEX.Framework.Imports;

public class VaudisClassicImportCustomer
{
    public string? CustomerId { get; set; }
    public string? CompanyName { get; set; }
}
