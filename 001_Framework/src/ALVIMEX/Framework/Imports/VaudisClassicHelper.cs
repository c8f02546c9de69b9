using ALVIMEX.Framework.Entities;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ALVIMEX.Framework.Imports
{
    /// <summary>
    /// Reads two fixed-width exports and merges them with a left outer join like CrossHelpers,
    /// carrying only company names and plates.
    /// </summary>
    public class VaudisClassicHelper
    {
        /// <summary>
        /// These lists are static and cleared at the start of each ReadFiles call, so only the
        /// lines of the current files are merged.
        /// </summary>
        private static List<VaudisClassicImportCar> VaudisCars { get; set; } = new List<VaudisClassicImportCar>();
        private static List<VaudisClassicImportCustomer> VaudisCustomers { get; set; } = new List<VaudisClassicImportCustomer>();
        public static void ReadFiles(string inputDirectory)
        {
            // check directory
            if (!Directory.Exists(inputDirectory)) return;
            VaudisCars.Clear();
            VaudisCustomers.Clear();

            // check and parse files
            //  Adresse, Company Name 1: 10-40, Company Name 2: 40-70 -> Customer Id: 0-10
            var adPath = Path.Combine(inputDirectory, Properties.Settings.Default.ImportVaudisClassicAd);
            if (File.Exists(adPath))
            {
                ReadW01ad(adPath);
            }
            //  Fahrzeug, License Plate: 40-50 -> Customer Id: 0-10
            var fzPath = Path.Combine(inputDirectory, Properties.Settings.Default.ImportVaudisClassicFz);
            if (File.Exists(fzPath))
            {
                ReadW01fz(fzPath);
            }
            // merge & create external customers
            if (VaudisCars.Count == 0 && VaudisCustomers.Count == 0) return;
            // Joins on the trimmed customer id, and customers without cars keep a null plate.
            // customer_name is always empty, so the stable OrderBy keeps the join order.
            Framework.Helpers.SettingsManager.ExternalCustomers = VaudisCustomers.GroupJoin(
                    VaudisCars,
                    customer => customer.CustomerId,
                    car => car.CustomerId,
                    (customer, customerGroup) => new { customer, customerGroup }
                )
                .SelectMany(
                    b => b.customerGroup.DefaultIfEmpty(),
                    (b, car) => new ExternalCustomer
                    {
                        salutation_id = "",
                        customer_name = "",
                        customer_company_name = b.customer.CompanyName,
                        licence_plate = car?.LicensePlate,
                    }
                )
                .Distinct()
                .OrderBy(c => c.customer_name)
                .ToList();
        }
        private static void ReadW01ad(string sourceFile)
        {
            // File.ReadLines streams line by line, so a large export is not loaded at once.
            foreach (var line in File.ReadLines(sourceFile))
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue; // Leerzeilen überspringen
                }

                VaudisCustomers.Add(ParseCustomerLine(line));
            }
        }
        /// <summary>
        /// A line shorter than 70 characters, as when trailing blanks were trimmed, is padded with
        /// blanks. Name parts 10-40 and 40-70 are joined with a space, which the outer Trim
        /// removes when one part is blank.
        /// </summary>
        private static VaudisClassicImportCustomer ParseCustomerLine(string line)
        {
            line = line.PadRight(70);
            return new VaudisClassicImportCustomer {
                CustomerId = line.Substring(0, 10).Trim(),
                CompanyName = (line.Substring(10, 30).Trim() + " " + line.Substring(40, 30).Trim()).Trim() }; 
        }

        private static void ReadW01fz(string sourceFile)
        {
            foreach (var line in File.ReadLines(sourceFile))
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue; // Leerzeilen überspringen
                }

                VaudisCars.Add(ParseCarLine(line));
            }
        }
        /// <summary>
        /// A line shorter than 50 characters is padded with blanks; the plate is columns 40 to 49.
        /// </summary>
        private static VaudisClassicImportCar ParseCarLine(string line)
        {
            line = line.PadRight(50);
            return new VaudisClassicImportCar
            {
                CustomerId = line.Substring(0, 10).Trim(),
                LicensePlate = line.Substring(40, 10).Trim()
            };
        }
    }
}
