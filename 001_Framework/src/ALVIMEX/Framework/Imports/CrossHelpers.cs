/*
 * Imports customers and their vehicles from semicolon-separated Cross exports, plain or
 * gzip-compressed, and publishes the merged list as SettingsManager.ExternalCustomers. ReadFiles
 * picks the newest car export and the newest address export in a directory, preferring the .gz
 * variant. Four readers fill two static lists, which ReadFiles then left-joins on customer id. The
 * readers take columns by position, so they depend on the export's column order, not on its header
 * names. All calls share the two static lists.
 */
using CsvHelper.Configuration;
using CsvHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using ALVIMEX.Framework.Entities;

namespace ALVIMEX.Framework.Imports
{
    public class CrossHelpers
    {
        /// <summary>
        /// These lists are static and cleared at the start of each ReadFiles call, so only the rows
        /// of the current exports are merged.
        /// </summary>
        private static List<CrossImportCar> CrossCars { get; set; } = new List<CrossImportCar>();
        private static List<CrossImportCustomer> CrossCustomers { get; set; } = new List<CrossImportCustomer>();
        /// <summary>
        /// A missing directory returns before the lists are cleared and leaves ExternalCustomers as
        /// it was.
        /// </summary>
        public static void ReadFiles(string inputDirectory)
        {
            // check directory
            if (!Directory.Exists(inputDirectory))
            {
                return;
            }
            CrossCars.Clear();
            CrossCustomers.Clear();

            // read fz files (Fahrzeug: Car)
            string latestFeed;
            // GetFileByAge returns null when no name matches "*_" plus the configured name or
            // carries a valid stamp. File.Exists(null) is false, so the plain CSV is tried next,
            // and if that fails too, that kind of file is skipped.
            latestFeed = Framework.Helpers.FileHelper.GetFileByAge(inputDirectory, true, "*_" + Properties.Settings.Default.ImportCrossFileNameFzCsvGz);
            if (File.Exists(latestFeed))
            {
                ReadCarGzFile(latestFeed);
            }
            else
            {
                latestFeed = Framework.Helpers.FileHelper.GetFileByAge(inputDirectory, true, "*_" + Properties.Settings.Default.ImportCrossFileNameFzCsv);
                if (File.Exists(latestFeed))
                {
                    ReadCarCsvFile(latestFeed);
                }
            }


            // read ad files (Addresse: Customer)
            latestFeed = Framework.Helpers.FileHelper.GetFileByAge(inputDirectory, true, "*_" + Properties.Settings.Default.ImportCrossFileNameAdCsvGz);
            // Address files follow the same rule, and either kind may be missing.
            if (File.Exists(latestFeed))
            {
                ReadCustomerGzFile(latestFeed);
            }
            else
            {
                latestFeed = Framework.Helpers.FileHelper.GetFileByAge(inputDirectory, true, "*_" + Properties.Settings.Default.ImportCrossFileNameAdCsv);
                if (File.Exists(latestFeed))
                {
                    ReadCustomerCsvFile(latestFeed);
                }
            }


            // Only when both lists are empty is ExternalCustomers left untouched. The join starts
            // from customers, so a car file alone replaces the list with an empty one. GroupJoin
            // with DefaultIfEmpty is a left outer join: a customer with two cars yields two
            // entries, one without cars yields one entry with a null plate, and cars whose id
            // matches no customer are dropped. Distinct uses ExternalCustomer's equality, and the
            // result is sorted by customer_name.
            if (CrossCars.Count == 0 && CrossCustomers.Count == 0) return;
            // merge
            Framework.Helpers.SettingsManager.ExternalCustomers = CrossCustomers.GroupJoin(
                    CrossCars,
                    customer => customer.CustomerId,
                    car => car.CustomerId,
                    (customer, customerGroup) => new { customer, customerGroup }
                )
                .SelectMany(
                    b => b.customerGroup.DefaultIfEmpty(),
                    (b, car) => new ExternalCustomer
                    {
                        salutation_id = b.customer.Salutation,
                        customer_name = b.customer.Name,
                        customer_company_name = b.customer.CompanyName,
                        licence_plate = car?.LicensePlate,
                    }
                )
                .Distinct()
                .OrderBy(c => c.customer_name)
                .ToList();
        }
        /// <summary>
        /// Decompresses through GZipStream while reading, decoding UTF-8. With BadDataFound and
        /// MissingFieldFound set to null, CsvHelper does not throw on bad quoting or short rows,
        /// and GetField for an absent column yields null. A short row therefore adds a car with a
        /// null id or plate instead of stopping the import.
        /// </summary>
        private static void ReadCarGzFile(string gzFilePath)
        {
            CsvConfiguration csvConfig = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                Delimiter = ";",
                BadDataFound = null,
                MissingFieldFound = null
            };
            using (var fileStream = new FileStream(gzFilePath, FileMode.Open, FileAccess.Read))
            using (var gzipStream = new GZipStream(fileStream, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzipStream, Encoding.UTF8))
            using (var csvReader = new CsvReader(reader, csvConfig))
            {
                // The first record is consumed as the header so it is not stored as a car; fields
                // are then read by zero-based position.
                bool firstLineSkipped = false;
                while (csvReader.Read())
                {
                    if (!firstLineSkipped)
                    {
                        // Hier liest CsvHelper die Header
                        csvReader.ReadHeader();
                        firstLineSkipped = true;
                    }
                    else
                    {
                        // field 18: customer id
                        // field 14: license plate
                        CrossImportCar car = new CrossImportCar();
                        car.CustomerId = csvReader.GetField(18);
                        car.LicensePlate = csvReader.GetField(14);
                        // ToLower makes the check case-insensitive, so "Unbekannt" also becomes
                        // null; the car still joins and shows its customer without a plate.
                        if (car.LicensePlate?.ToLower() == "unbekannt") { car.LicensePlate = null;}
                        CrossCars.Add(car);
                    }
                }
            }
        }
        /// <summary>
        /// Same parsing as ReadCarGzFile without decompression, so changes to column positions or
        /// to the "unbekannt" rule belong in both.
        /// </summary>
        private static void ReadCarCsvFile(string csvFilePath)
        {
            CsvConfiguration csvConfig = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                Delimiter = ";",
                BadDataFound = null,
                MissingFieldFound = null
            };
            using (var fileStream = new FileStream(csvFilePath, FileMode.Open, FileAccess.Read))
            using (var reader = new StreamReader(fileStream, Encoding.UTF8))
            using (var csvReader = new CsvReader(reader, csvConfig))
            {
                bool firstLineSkipped = false;
                while (csvReader.Read())
                {
                    if (!firstLineSkipped)
                    {
                        // Hier liest CsvHelper die Header
                        csvReader.ReadHeader();
                        firstLineSkipped = true;
                    }
                    else
                    {
                        // field 18: customer id
                        // field 14: license plate
                        CrossImportCar car = new CrossImportCar();
                        car.CustomerId = csvReader.GetField(18);
                        car.LicensePlate = csvReader.GetField(14);
                        if (car.LicensePlate?.ToLower() == "unbekannt") { car.LicensePlate = null; }
                        CrossCars.Add(car);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the address export the way ReadCarGzFile reads the car export.
        /// </summary>
        private static void ReadCustomerGzFile(string gzFilePath )
        {
            CsvConfiguration csvConfig = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                Delimiter = ";",
                BadDataFound = null,
                MissingFieldFound = null
            };
            using (var fileStream = new FileStream(gzFilePath, FileMode.Open, FileAccess.Read))
            using (var gzipStream = new GZipStream(fileStream, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzipStream, Encoding.UTF8))
            using (var csvReader = new CsvReader(reader, csvConfig))
            {
                bool firstLineSkipped = false;
                while (csvReader.Read())
                {
                    if (!firstLineSkipped)
                    {
                        // Hier liest CsvHelper die Header
                        csvReader.ReadHeader();
                        firstLineSkipped = true;
                    }
                    else
                    {
                        // field 0: customer id
                        // field 7: salutaion
                        // field 2: lastname
                        // field 3: firstname
                        CrossImportCustomer customer = new CrossImportCustomer();
                        // The join compares this id with column 18 of the car export by ordinal
                        // string equality, so ids differing in case or blanks do not match.
                        customer.CustomerId = csvReader.GetField(0);
                        customer.Salutation = csvReader.GetField(7);
                        // Only the exact, case-sensitive salutation "Firma" marks a company;
                        // column 2 then fills CompanyName and column 3 fills Name.
                        if (customer.Salutation == "Firma")
                        {
                            customer.CompanyName = csvReader.GetField(2);
                            customer.Name = csvReader.GetField(3);
                        }
                        else
                        {
                            // Column 3, a space and column 2 are joined and trimmed, so an empty
                            // or missing part leaves no stray space: "A" and "" give "A", and two
                            // missing columns give an empty name.
                            customer.Name = (csvReader.GetField(3) + " " + csvReader.GetField(2)).Trim();
                        }
                        CrossCustomers.Add(customer);
                    }
                }
            }
        }
        /// <summary>
        /// Same as ReadCustomerGzFile for an uncompressed file, so column changes belong in both.
        /// </summary>
        private static void ReadCustomerCsvFile(string csvFilePath)
        {
            CsvConfiguration csvConfig = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                Delimiter = ";", // Setzen Sie den passenden Delimiter
                BadDataFound = null, // Optional: Ignorieren von schlechten Daten
                MissingFieldFound = null // Optional: Ignorieren von fehlenden Feldern
            };
            using (var fileStream = new FileStream(csvFilePath, FileMode.Open, FileAccess.Read))
            using (var reader = new StreamReader(fileStream, Encoding.UTF8))
            using (var csvReader = new CsvReader(reader, csvConfig))
            {
                bool firstLineSkipped = false;
                while (csvReader.Read())
                {
                    if (!firstLineSkipped)
                    {
                        // Hier liest CsvHelper die Header
                        csvReader.ReadHeader();
                        firstLineSkipped = true;
                    }
                    else
                    {
                        // field 0: customer id
                        // field 7: salutaion
                        // field 2: lastname
                        // field 3: firstname
                        CrossImportCustomer customer = new CrossImportCustomer();
                        customer.CustomerId = csvReader.GetField(0);
                        customer.Salutation = csvReader.GetField(7);
                        if (customer.Salutation == "Firma")
                        {
                            customer.CompanyName = csvReader.GetField(2);
                            customer.Name = csvReader.GetField(3);
                        }
                        else
                        {
                            customer.Name = (csvReader.GetField(3) + " " + csvReader.GetField(2)).Trim();
                        }
                        CrossCustomers.Add(customer);
                    }
                }
            }
        }
    }
}
