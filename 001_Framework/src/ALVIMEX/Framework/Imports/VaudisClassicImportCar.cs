/*
 * Carries one imported car row: a customer identifier and a licence plate, both nullable.
 */
namespace ALVIMEX.Framework.Imports;

public class VaudisClassicImportCar
{
    public string? CustomerId { get; set; }
    public string? LicensePlate { get; set; }
}
