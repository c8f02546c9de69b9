/*
 * Carries one imported car row: a customer identifier and a licence plate, both nullable.
 */
namespace ALVIMEX.Framework.Imports;

public class CrossImportCar
{
    public string? CustomerId { get; set; }
    public string? LicensePlate { get; set; }
}
