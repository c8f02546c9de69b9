namespace ALVIMEX.Framework.Imports;

/// <summary>
/// CompanyName is only set for the salutation "Firma"; nothing is validated here.
/// </summary>
public class CrossImportCustomer
{
    public string? CustomerId { get; set; }
    public string? Salutation { get; set; }
    public string? Name { get; set; }
    public string? CompanyName { get; set; }
}
