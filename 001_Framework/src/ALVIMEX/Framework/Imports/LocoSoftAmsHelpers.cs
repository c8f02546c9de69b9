/*
 * Loads customers from a PostgreSQL database through PostgresCustomerQuery and publishes them as
 * SettingsManager.ExternalCustomers, deduplicated, sorted by name and with an empty salutation.
 */
using System.Linq;
using System.Threading.Tasks;
using ALVIMEX.Framework.Entities;

namespace ALVIMEX.Framework.Imports
{
    public class LocoSoftAmsHelpers
    {
        public static async Task<bool> Import(string server, string databaseName, string userName, string userPassword, int port = 5432)
        {
            var repo = new PostgresCustomerQuery(server, databaseName, userName, userPassword, port);
            var rows = await repo.ExecuteAsync();
            // A null or empty result leaves ExternalCustomers as it was, yet the method still
            // returns true, so the return value does not show whether anything was imported.
            if (rows != null && rows.Count > 0)
            {
                Framework.Helpers.SettingsManager.ExternalCustomers = rows
                    .Select(c => new ExternalCustomer
                    {
                        salutation_id = "",
                        customer_name = c.customer_name,
                        customer_company_name = c.customer_company_name,
                        licence_plate = c.licence_plate,
                        description = c.description
                    })
                    .Distinct()
                    .OrderBy(c => c.customer_name)
                    .ToList();
            }

            return true;
        }
    }
}
