/*
 * Chooses an action from the first argument. The cross and vaudis cases read a directory, locosoft
 * reads a PostgreSQL database on an optional port, and encrypt or decrypt change one string.
 * Import cases fall through to the print loop, and the other cases return first.
 */
using System;
using System.Linq;
using ALVIMEX.Framework.Helpers;
using ALVIMEX.Framework.Imports;

// Runs one library call and prints its result; an import prints SettingsManager.ExternalCustomers,
// one customer per line.
switch (args.FirstOrDefault())
{
    case "cross":
        CrossHelpers.ReadFiles(args[1]);
        break;
    case "vaudis":
        VaudisClassicHelper.ReadFiles(args[1]);
        break;
    case "locosoft":
        // Wait() blocks until the asynchronous import ends, so the list is filled before the loop
        // reads it. Without a sixth argument the port is 5432.
        LocoSoftAmsHelpers.Import(args[1], args[2], args[3], args[4], args.Length > 5 ? int.Parse(args[5]) : 5432).Wait();
        break;
    case "encrypt":
        Console.WriteLine(CryptographyManager.EncryptString(args[1]));
        return 0;
    case "decrypt":
        Console.WriteLine(CryptographyManager.DecryptString(args[1]));
        return 0;
    default:
        // Both an empty argument list (FirstOrDefault gives null) and an unknown word end here
        // with exit code 1.
        Console.Error.WriteLine("usage: Example cross DIR | vaudis DIR | locosoft HOST DATABASE USER PASSWORD [PORT] | encrypt TEXT | decrypt HEX");
        return 1;
}

foreach (var customer in SettingsManager.ExternalCustomers)
{
    Console.WriteLine($"{customer.salutation_id};{customer.customer_name};{customer.customer_company_name};{customer.licence_plate};{customer.description}");
}
return 0;
