/*
 * Tests the three dealer-system imports using files in fresh temporary folders and a PostgreSQL
 * database, then checks the rows left in the static SettingsManager.ExternalCustomers. The tests
 * show that each import replaces the list instead of adding to it, that Cross takes the right
 * export among several, and that imports that cannot run leave the list as it was. Because the
 * list is shared, each check follows its import directly.
 */
using ALVIMEX.Framework.Entities;
using ALVIMEX.Framework.Helpers;
using ALVIMEX.Framework.Imports;
using Npgsql;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class ImportTests
{
    /// <summary>
    /// Each call makes a new folder named by a GUID, so tests do not share files.
    /// </summary>
    private static string NewDirectory()
    {
        var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(directory);
        return directory;
    }

    /// <summary>
    /// Projects the first four fields into tuples for the assertions; description is left out.
    /// </summary>
    private static IEnumerable<(string, string, string, string)> Rows()
    {
        return SettingsManager.ExternalCustomers
            .Select(customer => (customer.salutation_id, customer.customer_name, customer.customer_company_name, customer.licence_plate));
    }

    /// <summary>
    /// A car row: field 14 is the plate, field 18 the customer id.
    /// </summary>
    private static string Car(string customerId, string plate)
    {
        // Example: Car("1", "B-AB 1") gives fourteen empty fields, the plate at index 14, empty
        // fields 15 to 17 and the id at index 18.
        return string.Join(";", Enumerable.Repeat("", 14)) + ";" + plate + ";;;;" + customerId;
    }

    private static void WriteGzip(string path, params string[] lines)
    {
        using (var gzip = new GZipStream(File.Create(path), CompressionMode.Compress))
        using (var writer = new StreamWriter(gzip))
        {
            // Disposing the writer before the gzip stream flushes all text into the compressed
            // file.
            writer.Write(string.Join("\n", lines) + "\n");
        }
    }

    [Fact]
    public void CrossJoinsTheNewestCarAndCustomerExports()
    {
        var directory = NewDirectory();
        // The header has the same car layout, so the file begins with a header row.
        var carHeader = Car("Kundennummer", "Kennzeichen");
        WriteGzip(Path.Combine(directory, "20250530165238_de_psd_fz.csv.gz"), carHeader,
            Car("1", "B-AB 1"), Car("1", "B-AB 2"), Car("2", "M-MU 5"), Car("4", "Unbekannt"), Car("9", "X-Y 9"));
        WriteGzip(Path.Combine(directory, "20240101000000_de_psd_fz.csv.gz"), carHeader, Car("3", "ALT 1"));
        // The expected rows contain neither ALT 1 nor CSV 1. So the 20250530165238 gzip export
        // wins over the older gzip and also over this newer plain csv.
        File.WriteAllLines(Path.Combine(directory, "20250601000000_de_psd_fz.csv"), new[] { carHeader, Car("3", "CSV 1") });
        // customer fields: 0 id, 2 last name or company, 3 first name, 7 salutation
        File.WriteAllLines(Path.Combine(directory, "20250530165238_de_psd_ad.csv"), new[]
        {
            "id;;name;vorname;;;;anrede",
            "1;;Berg;Anna;;;;Frau",
            "1;;Berg;Anna;;;;Frau",
            "2;;Muster GmbH;Service;;;;Firma",
            "3;;Dorn;Carl;;;;Herr",
            "4;;Fink;;;;;Herr"
        });

        CrossHelpers.ReadFiles(directory);

        // Customer 1 appears twice but gives one row per car, so duplicates are dropped. For
        // Firma, the first name becomes customer_name and the name field becomes the company.
        // Customers without a car get a null plate, and so does customer 4, whose plate Unbekannt
        // is not kept. The car of unknown customer 9 gives no row.
        Assert.Equal(new[]
        {
            ("Frau", "Anna Berg", (string)null, "B-AB 1"),
            ("Frau", "Anna Berg", null, "B-AB 2"),
            ("Herr", "Carl Dorn", null, null),
            ("Herr", "Fink", null, null),
            ("Firma", "Service", "Muster GmbH", "M-MU 5")
        }, Rows());

        // A second import shows only the rows of its own exports.
        var next = NewDirectory();
        File.WriteAllLines(Path.Combine(next, "20250701000000_de_psd_fz.csv"), new[] { carHeader, Car("5", "N-EU 5") });
        File.WriteAllLines(Path.Combine(next, "20250701000000_de_psd_ad.csv"), new[] { "id;;name;vorname;;;;anrede", "5;;Neu;Nina;;;;Frau" });
        CrossHelpers.ReadFiles(next);
        // Only Nina Neu remains, so ReadFiles replaced the list. The plain csv is read when no
        // gzip export exists.
        Assert.Equal(new[] { ("Frau", "Nina Neu", (string)null, "N-EU 5") }, Rows());
    }

    [Fact]
    public void VaudisJoinsCompanyNamesAndPlatesByCustomerId()
    {
        var directory = NewDirectory();
        // Fixed-width lines: the id takes columns 0 to 9, followed by two 30-character name parts.
        // The parts are joined with one space and trimmed, for example Autohaus Berg GmbH.
        File.WriteAllLines(Path.Combine(directory, "W01AD.TXT"), new[]
        {
            "1".PadRight(10) + "Autohaus Berg".PadRight(30) + "GmbH".PadRight(30),
            "",
            "2".PadRight(10) + "Meier".PadRight(30) + "".PadRight(30),
            // trailing blanks trimmed
            "3".PadRight(10) + "Fink"
        });
        // Car lines hold the customer id in the first 40 columns and the plate in the next 10.
        File.WriteAllLines(Path.Combine(directory, "W01FZ.TXT"), new[]
        {
            "1".PadRight(40) + "B-AB 1".PadRight(10),
            "1".PadRight(40) + "B-AB 2".PadRight(10),
            "3".PadRight(40) + "F-X 3"
        });

        VaudisClassicHelper.ReadFiles(directory);

        // Salutation and name stay empty strings, and only the company and plate are filled. The
        // blank line adds no row, and Meier has no car line, so his plate is null.
        Assert.Equal(new[]
        {
            ("", "", "Autohaus Berg GmbH", "B-AB 1"),
            ("", "", "Autohaus Berg GmbH", "B-AB 2"),
            ("", "", "Meier", (string)null),
            ("", "", "Fink", "F-X 3")
        }, Rows());

        // A second import shows only the lines of its own files.
        var next = NewDirectory();
        File.WriteAllLines(Path.Combine(next, "W01AD.TXT"), new[] { "7".PadRight(10) + "Neu AG" });
        VaudisClassicHelper.ReadFiles(next);
        // With no W01FZ.TXT file the import still runs and gives a null plate.
        Assert.Equal(new[] { ("", "", "Neu AG", (string)null) }, Rows());
    }

    [Fact]
    public async Task LocoSoftImportsCustomersWithTheirVehicles()
    {
        // Connection values come from the standard PG environment variables, falling back to local
        // defaults.
        var server = Environment.GetEnvironmentVariable("PGHOST") ?? "localhost";
        var port = int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "5432");
        var user = Environment.GetEnvironmentVariable("PGUSER") ?? "postgres";
        var password = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "";
        var database = Environment.GetEnvironmentVariable("PGDATABASE") ?? "locosoft";
        var connectionString = new NpgsqlConnectionStringBuilder { Host = server, Port = port, Username = user, Password = password, Database = database };
        using (var connection = new NpgsqlConnection(connectionString.ConnectionString))
        {
            connection.Open();
            void Execute(string sql, params object[] values)
            {
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.Parameters.AddRange(values.Select(value => new NpgsqlParameter { Value = value }).ToArray());
                    command.ExecuteNonQuery();
                }
            }
            // Dropping the tables and recreating them from locosoft_schema.sql gives each run the
            // same empty tables.
            Execute("DROP TABLE IF EXISTS dealer_vehicles, vehicles, customers_suppliers");
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "locosoft_schema.sql")));
            // Fields are number, person flag, first name, family name and postfix. A person gives
            // customer_name, a non-person gives the company Muster GmbH & Co. KG, and " Carl " is
            // trimmed.
            foreach (var (number, person, first, family, postfix) in new[] { (1, true, "Anna", "Berg", ""), (2, false, "Muster", "GmbH", "& Co. KG"), (3, true, " Carl ", "", "") })
            {
                Execute("INSERT INTO customers_suppliers VALUES ($1, $2, $3, $4, $5)", number, person, first, family, postfix);
            }
            foreach (var (vehicle, plate, buyer) in new[] { (10, "B-AB 1", 1), (11, "B-AB 2", 1), (12, "M-MU 5", 2) })
            {
                Execute("INSERT INTO vehicles VALUES ($1, $2)", vehicle, plate);
                Execute("INSERT INTO dealer_vehicles VALUES ($1, $2)", vehicle, buyer);
            }
        }

        Assert.True(await LocoSoftAmsHelpers.Import(server, database, user, password, port));

        // Unlike the file imports, an empty company or plate is an empty string here, not null.
        // Sorting by name and then plate makes the check independent of row order.
        Assert.Equal(new[]
        {
            ("", "", "Muster GmbH & Co. KG", "M-MU 5"),
            ("", "Anna Berg", "", "B-AB 1"),
            ("", "Anna Berg", "", "B-AB 2"),
            ("", "Carl", "", "")
        }, Rows().OrderBy(row => row.Item2).ThenBy(row => row.Item4));
    }

    [Fact]
    public async Task ImportsThatCannotRunKeepTheCustomers()
    {
        var customers = new List<ExternalCustomer> { new ExternalCustomer { customer_name = "Bestand" } };
        SettingsManager.ExternalCustomers = customers;
        var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        // The folder does not exist, and the host is blank. The file imports return without
        // touching the list, and LocoSoft throws ArgumentException.
        CrossHelpers.ReadFiles(missing);
        VaudisClassicHelper.ReadFiles(missing);
        await Assert.ThrowsAsync<ArgumentException>(() => LocoSoftAmsHelpers.Import(" ", "locosoft", "postgres", ""));

        // Same checks that the very list instance survives, not just equal contents.
        Assert.Same(customers, SettingsManager.ExternalCustomers);
    }
}
